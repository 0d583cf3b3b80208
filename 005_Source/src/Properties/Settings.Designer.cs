namespace Sage.CRE300.AccountingUI.Properties {
    
    
    /// <summary>
    ///   The user settings of the screens: each grid column's width and display index, "Auto" until the user moves or sizes it.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARAmountCol {
            get { return ((string)(this["ARAmountCol"])); }
            set { this["ARAmountCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARAmountDisplayIndex {
            get { return ((string)(this["ARAmountDisplayIndex"])); }
            set { this["ARAmountDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCashReceiptIdCustCol {
            get { return ((string)(this["ARCashReceiptIdCustCol"])); }
            set { this["ARCashReceiptIdCustCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCashReceiptIdCustDisplayIndex {
            get { return ((string)(this["ARCashReceiptIdCustDisplayIndex"])); }
            set { this["ARCashReceiptIdCustDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustCashReceiptDateCustCol {
            get { return ((string)(this["ARCustCashReceiptDateCustCol"])); }
            set { this["ARCustCashReceiptDateCustCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustCashReceiptDateCustDisplayIndex {
            get { return ((string)(this["ARCustCashReceiptDateCustDisplayIndex"])); }
            set { this["ARCustCashReceiptDateCustDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustDesc {
            get { return ((string)(this["ARCustDesc"])); }
            set { this["ARCustDesc"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustDescDisplayIndex {
            get { return ((string)(this["ARCustDescDisplayIndex"])); }
            set { this["ARCustDescDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustomerBankAccountCodeCustCol {
            get { return ((string)(this["ARCustomerBankAccountCodeCustCol"])); }
            set { this["ARCustomerBankAccountCodeCustCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustomerBankAcctDisplayIndex {
            get { return ((string)(this["ARCustomerBankAcctDisplayIndex"])); }
            set { this["ARCustomerBankAcctDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepItemTypeCol {
            get { return ((string)(this["ARDepItemTypeCol"])); }
            set { this["ARDepItemTypeCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositDateCol {
            get { return ((string)(this["ARDepositDateCol"])); }
            set { this["ARDepositDateCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositDateDisplayIndex {
            get { return ((string)(this["ARDepositDateDisplayIndex"])); }
            set { this["ARDepositDateDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositIdCol {
            get { return ((string)(this["ARDepositIdCol"])); }
            set { this["ARDepositIdCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositIdDisplayIndex {
            get { return ((string)(this["ARDepositIdDisplayIndex"])); }
            set { this["ARDepositIdDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositItemCol {
            get { return ((string)(this["ARDepositItemCol"])); }
            set { this["ARDepositItemCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositItemDisplayIndex {
            get { return ((string)(this["ARDepositItemDisplayIndex"])); }
            set { this["ARDepositItemDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositTypeDisplayIndex {
            get { return ((string)(this["ARDepositTypeDisplayIndex"])); }
            set { this["ARDepositTypeDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDescCol {
            get { return ((string)(this["ARDescCol"])); }
            set { this["ARDescCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDescDisplayIndex {
            get { return ((string)(this["ARDescDisplayIndex"])); }
            set { this["ARDescDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARLinkedCol {
            get { return ((string)(this["ARLinkedCol"])); }
            set { this["ARLinkedCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARLinkedDisplayIndex {
            get { return ((string)(this["ARLinkedDisplayIndex"])); }
            set { this["ARLinkedDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPAmountCol {
            get { return ((string)(this["ARREPAmountCol"])); }
            set { this["ARREPAmountCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPAmountDisplayIndex {
            get { return ((string)(this["ARREPAmountDisplayIndex"])); }
            set { this["ARREPAmountDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPBankAccountCol {
            get { return ((string)(this["ARREPBankAccountCol"])); }
            set { this["ARREPBankAccountCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPBankAccountDisplayIndex {
            get { return ((string)(this["ARREPBankAccountDisplayIndex"])); }
            set { this["ARREPBankAccountDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPCustomerCol {
            get { return ((string)(this["ARREPCustomerCol"])); }
            set { this["ARREPCustomerCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPCustomerDisplayIndex {
            get { return ((string)(this["ARREPCustomerDisplayIndex"])); }
            set { this["ARREPCustomerDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPayerCol {
            get { return ((string)(this["ARREPPayerCol"])); }
            set { this["ARREPPayerCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPayerDisplayIndex {
            get { return ((string)(this["ARREPPayerDisplayIndex"])); }
            set { this["ARREPPayerDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPaymentDateCol {
            get { return ((string)(this["ARREPPaymentDateCol"])); }
            set { this["ARREPPaymentDateCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPaymentDateDisplayIndex {
            get { return ((string)(this["ARREPPaymentDateDisplayIndex"])); }
            set { this["ARREPPaymentDateDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPaymentTypeCol {
            get { return ((string)(this["ARREPPaymentTypeCol"])); }
            set { this["ARREPPaymentTypeCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPaymentTypeDisplayIndex {
            get { return ((string)(this["ARREPPaymentTypeDisplayIndex"])); }
            set { this["ARREPPaymentTypeDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPRef1Col {
            get { return ((string)(this["ARREPRef1Col"])); }
            set { this["ARREPRef1Col"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPRef1DisplayIndex {
            get { return ((string)(this["ARREPRef1DisplayIndex"])); }
            set { this["ARREPRef1DisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPVoidedCol {
            get { return ((string)(this["ARREPVoidedCol"])); }
            set { this["ARREPVoidedCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPVoidedDisplayIndex {
            get { return ((string)(this["ARREPVoidedDisplayIndex"])); }
            set { this["ARREPVoidedDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARRefCol {
            get { return ((string)(this["ARRefCol"])); }
            set { this["ARRefCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARRefDisplayIndex {
            get { return ((string)(this["ARRefDisplayIndex"])); }
            set { this["ARRefDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedAmountDisplayIndex {
            get { return ((string)(this["UnLinkedAmountDisplayIndex"])); }
            set { this["UnLinkedAmountDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedBankAccountDisplayIndex {
            get { return ((string)(this["UnLinkedBankAccountDisplayIndex"])); }
            set { this["UnLinkedBankAccountDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedCustomerDisplayIndex {
            get { return ((string)(this["UnLinkedCustomerDisplayIndex"])); }
            set { this["UnLinkedCustomerDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedPayerDisplayIndex {
            get { return ((string)(this["UnLinkedPayerDisplayIndex"])); }
            set { this["UnLinkedPayerDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedPaymentDateDisplayIndex {
            get { return ((string)(this["UnLinkedPaymentDateDisplayIndex"])); }
            set { this["UnLinkedPaymentDateDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedRef1DisplayIndex {
            get { return ((string)(this["UnLinkedRef1DisplayIndex"])); }
            set { this["UnLinkedRef1DisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedVoidedDisplayIndex {
            get { return ((string)(this["UnLinkedVoidedDisplayIndex"])); }
            set { this["UnLinkedVoidedDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkAmountCol {
            get { return ((string)(this["unLinkAmountCol"])); }
            set { this["unLinkAmountCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkCustCol {
            get { return ((string)(this["unLinkCustCol"])); }
            set { this["unLinkCustCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkPayerCol {
            get { return ((string)(this["unLinkPayerCol"])); }
            set { this["unLinkPayerCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkRef1Col {
            get { return ((string)(this["unLinkRef1Col"])); }
            set { this["unLinkRef1Col"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkVoidedCol {
            get { return ((string)(this["unLinkVoidedCol"])); }
            set { this["unLinkVoidedCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkbankAccountCol {
            get { return ((string)(this["unLinkbankAccountCol"])); }
            set { this["unLinkbankAccountCol"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkedPaymentTypeDisplayIndex {
            get { return ((string)(this["unLinkedPaymentTypeDisplayIndex"])); }
            set { this["unLinkedPaymentTypeDisplayIndex"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkpayDateCol {
            get { return ((string)(this["unLinkpayDateCol"])); }
            set { this["unLinkpayDateCol"] = value; }
        }
    }
}
