using System;

namespace Sage.CRE300.AccountingCore.Entities
{
    public partial class APVendor : EntityBase<String>
    {
        private APVendorData _data;

		#region [ POCO Properties ]

        public override String PrimaryKey
        {
            get
            {
                return _data.Vendor;
            }
            set
            {
                _data.Vendor = value;

                //Notify any client that the PrimaryKey for this instance has changed.
                OnPropertyChanged("PrimaryKey");
            }
        }
		
        public String Vendor
        {
            get
            {
                return _data.Vendor;
            }
            set
            {
                _data.Vendor = value;

                //Notify any client that the Vendor for this instance has changed.
                OnPropertyChanged("Vendor");
            }
        }
		
        public String Name
        {
            get
            {
                return _data.Name;
            }
            set
            {
                _data.Name = value;

                //Notify any client that the Name for this instance has changed.
                OnPropertyChanged("Name");
            }
        }
		
        public String Address1
        {
            get
            {
                return _data.Address1;
            }
            set
            {
                _data.Address1 = value;

                //Notify any client that the Address1 for this instance has changed.
                OnPropertyChanged("Address1");
            }
        }
		
        public String Address2
        {
            get
            {
                return _data.Address2;
            }
            set
            {
                _data.Address2 = value;

                //Notify any client that the Address2 for this instance has changed.
                OnPropertyChanged("Address2");
            }
        }
		
        public String City
        {
            get
            {
                return _data.City;
            }
            set
            {
                _data.City = value;

                //Notify any client that the City for this instance has changed.
                OnPropertyChanged("City");
            }
        }
		
        public String State
        {
            get
            {
                return _data.State;
            }
            set
            {
                _data.State = value;

                //Notify any client that the State for this instance has changed.
                OnPropertyChanged("State");
            }
        }
		
        public String ZIP
        {
            get
            {
                return _data.ZIP;
            }
            set
            {
                _data.ZIP = value;

                //Notify any client that the ZIP for this instance has changed.
                OnPropertyChanged("ZIP");
            }
        }
		
        public String Telephone
        {
            get
            {
                return _data.Telephone;
            }
            set
            {
                _data.Telephone = value;

                //Notify any client that the Telephone for this instance has changed.
                OnPropertyChanged("Telephone");
            }
        }
		
        public String FaxNumber
        {
            get
            {
                return _data.FaxNumber;
            }
            set
            {
                _data.FaxNumber = value;

                //Notify any client that the FaxNumber for this instance has changed.
                OnPropertyChanged("FaxNumber");
            }
        }
		
        public String Contact1Name
        {
            get
            {
                return _data.Contact1Name;
            }
            set
            {
                _data.Contact1Name = value;

                //Notify any client that the Contact1Name for this instance has changed.
                OnPropertyChanged("Contact1Name");
            }
        }
		
        public String Contact1Telephone
        {
            get
            {
                return _data.Contact1Telephone;
            }
            set
            {
                _data.Contact1Telephone = value;

                //Notify any client that the Contact1Telephone for this instance has changed.
                OnPropertyChanged("Contact1Telephone");
            }
        }
		
        public String Contact1Extension
        {
            get
            {
                return _data.Contact1Extension;
            }
            set
            {
                _data.Contact1Extension = value;

                //Notify any client that the Contact1Extension for this instance has changed.
                OnPropertyChanged("Contact1Extension");
            }
        }
		
        public String Contact1EmailAddress
        {
            get
            {
                return _data.Contact1EmailAddress;
            }
            set
            {
                _data.Contact1EmailAddress = value;

                //Notify any client that the Contact1EmailAddress for this instance has changed.
                OnPropertyChanged("Contact1EmailAddress");
            }
        }
		
        public String Contact2Name
        {
            get
            {
                return _data.Contact2Name;
            }
            set
            {
                _data.Contact2Name = value;

                //Notify any client that the Contact2Name for this instance has changed.
                OnPropertyChanged("Contact2Name");
            }
        }
		
        public String Contact2Telephone
        {
            get
            {
                return _data.Contact2Telephone;
            }
            set
            {
                _data.Contact2Telephone = value;

                //Notify any client that the Contact2Telephone for this instance has changed.
                OnPropertyChanged("Contact2Telephone");
            }
        }
		
        public String Contact2Extension
        {
            get
            {
                return _data.Contact2Extension;
            }
            set
            {
                _data.Contact2Extension = value;

                //Notify any client that the Contact2Extension for this instance has changed.
                OnPropertyChanged("Contact2Extension");
            }
        }
		
        public String Contact2EmailAddress
        {
            get
            {
                return _data.Contact2EmailAddress;
            }
            set
            {
                _data.Contact2EmailAddress = value;

                //Notify any client that the Contact2EmailAddress for this instance has changed.
                OnPropertyChanged("Contact2EmailAddress");
            }
        }
		
        public Int16 Type
        {
            get
            {
                return _data.Type;
            }
            set
            {
                _data.Type = value;

                //Notify any client that the Type for this instance has changed.
                OnPropertyChanged("Type");
            }
        }
		
        public String CustomerNumber
        {
            get
            {
                return _data.CustomerNumber;
            }
            set
            {
                _data.CustomerNumber = value;

                //Notify any client that the CustomerNumber for this instance has changed.
                OnPropertyChanged("CustomerNumber");
            }
        }
		
        public Boolean Inactive
        {
            get
            {
                return _data.Inactive;
            }
            set
            {
                _data.Inactive = value;

                //Notify any client that the Inactive for this instance has changed.
                OnPropertyChanged("Inactive");
            }
        }
		
        public Double DiscountPercent
        {
            get
            {
                return _data.DiscountPercent;
            }
            set
            {
                _data.DiscountPercent = value;

                //Notify any client that the DiscountPercent for this instance has changed.
                OnPropertyChanged("DiscountPercent");
            }
        }
		
        public UInt16 DiscountDays
        {
            get
            {
                return _data.DiscountDays;
            }
            set
            {
                _data.DiscountDays = value;

                //Notify any client that the DiscountDays for this instance has changed.
                OnPropertyChanged("DiscountDays");
            }
        }
		
        public UInt16 PaymentDays
        {
            get
            {
                return _data.PaymentDays;
            }
            set
            {
                _data.PaymentDays = value;

                //Notify any client that the PaymentDays for this instance has changed.
                OnPropertyChanged("PaymentDays");
            }
        }
		
        public Int16 PmtDaysType
        {
            get
            {
                return _data.PmtDaysType;
            }
            set
            {
                _data.PmtDaysType = value;

                //Notify any client that the PmtDaysType for this instance has changed.
                OnPropertyChanged("PmtDaysType");
            }
        }
		
        public Double WorkersCompRate
        {
            get
            {
                return _data.WorkersCompRate;
            }
            set
            {
                _data.WorkersCompRate = value;

                //Notify any client that the WorkersCompRate for this instance has changed.
                OnPropertyChanged("WorkersCompRate");
            }
        }
		
        public Double MiscDeduction2Rate
        {
            get
            {
                return _data.MiscDeduction2Rate;
            }
            set
            {
                _data.MiscDeduction2Rate = value;

                //Notify any client that the MiscDeduction2Rate for this instance has changed.
                OnPropertyChanged("MiscDeduction2Rate");
            }
        }
		
        public Int16 DefaultPaymentType
        {
            get
            {
                return _data.DefaultPaymentType;
            }
            set
            {
                _data.DefaultPaymentType = value;

                //Notify any client that the DefaultPaymentType for this instance has changed.
                OnPropertyChanged("DefaultPaymentType");
            }
        }
		
        public String ExpenseAccount
        {
            get
            {
                return _data.ExpenseAccount;
            }
            set
            {
                _data.ExpenseAccount = value;

                //Notify any client that the ExpenseAccount for this instance has changed.
                OnPropertyChanged("ExpenseAccount");
            }
        }
		
        public String CreditCardPayable
        {
            get
            {
                return _data.CreditCardPayable;
            }
            set
            {
                _data.CreditCardPayable = value;

                //Notify any client that the CreditCardPayable for this instance has changed.
                OnPropertyChanged("CreditCardPayable");
            }
        }
		
        public String CostCode
        {
            get
            {
                return _data.CostCode;
            }
            set
            {
                _data.CostCode = value;

                //Notify any client that the CostCode for this instance has changed.
                OnPropertyChanged("CostCode");
            }
        }
		
        public String Category
        {
            get
            {
                return _data.Category;
            }
            set
            {
                _data.Category = value;

                //Notify any client that the Category for this instance has changed.
                OnPropertyChanged("Category");
            }
        }
		
        public String VendorTaxGroup
        {
            get
            {
                return _data.VendorTaxGroup;
            }
            set
            {
                _data.VendorTaxGroup = value;

                //Notify any client that the VendorTaxGroup for this instance has changed.
                OnPropertyChanged("VendorTaxGroup");
            }
        }
		
        public Int16 PrefilledTaxAmount
        {
            get
            {
                return _data.PrefilledTaxAmount;
            }
            set
            {
                _data.PrefilledTaxAmount = value;

                //Notify any client that the PrefilledTaxAmount for this instance has changed.
                OnPropertyChanged("PrefilledTaxAmount");
            }
        }
		
        public String InvoiceCode1Default
        {
            get
            {
                return _data.InvoiceCode1Default;
            }
            set
            {
                _data.InvoiceCode1Default = value;

                //Notify any client that the InvoiceCode1Default for this instance has changed.
                OnPropertyChanged("InvoiceCode1Default");
            }
        }
		
        public String InvoiceCode2Default
        {
            get
            {
                return _data.InvoiceCode2Default;
            }
            set
            {
                _data.InvoiceCode2Default = value;

                //Notify any client that the InvoiceCode2Default for this instance has changed.
                OnPropertyChanged("InvoiceCode2Default");
            }
        }
		
        public String DistCodeDefault
        {
            get
            {
                return _data.DistCodeDefault;
            }
            set
            {
                _data.DistCodeDefault = value;

                //Notify any client that the DistCodeDefault for this instance has changed.
                OnPropertyChanged("DistCodeDefault");
            }
        }
		
        public Int16 CheckStubDetail
        {
            get
            {
                return _data.CheckStubDetail;
            }
            set
            {
                _data.CheckStubDetail = value;

                //Notify any client that the CheckStubDetail for this instance has changed.
                OnPropertyChanged("CheckStubDetail");
            }
        }
		
        public Boolean OneInvoiceperCheck
        {
            get
            {
                return _data.OneInvoiceperCheck;
            }
            set
            {
                _data.OneInvoiceperCheck = value;

                //Notify any client that the OneInvoiceperCheck for this instance has changed.
                OnPropertyChanged("OneInvoiceperCheck");
            }
        }
		
        public UInt32 BankID
        {
            get
            {
                return _data.BankID;
            }
            set
            {
                _data.BankID = value;

                //Notify any client that the BankID for this instance has changed.
                OnPropertyChanged("BankID");
            }
        }
		
        public String BankAccount
        {
            get
            {
                return _data.BankAccount;
            }
            set
            {
                _data.BankAccount = value;

                //Notify any client that the BankAccount for this instance has changed.
                OnPropertyChanged("BankAccount");
            }
        }
		
        public Int16 AccountType
        {
            get
            {
                return _data.AccountType;
            }
            set
            {
                _data.AccountType = value;

                //Notify any client that the AccountType for this instance has changed.
                OnPropertyChanged("AccountType");
            }
        }
		
        public Boolean PrenoteOnly
        {
            get
            {
                return _data.PrenoteOnly;
            }
            set
            {
                _data.PrenoteOnly = value;

                //Notify any client that the PrenoteOnly for this instance has changed.
                OnPropertyChanged("PrenoteOnly");
            }
        }
		
        public System.DateTime? PrenoteDate
        {
            get
            {
                return _data.PrenoteDate;
            }
            set
            {
                _data.PrenoteDate = value;

                //Notify any client that the PrenoteDate for this instance has changed.
                OnPropertyChanged("PrenoteDate");
            }
        }
		
        public String TitleofAccount
        {
            get
            {
                return _data.TitleofAccount;
            }
            set
            {
                _data.TitleofAccount = value;

                //Notify any client that the TitleofAccount for this instance has changed.
                OnPropertyChanged("TitleofAccount");
            }
        }
		
        public UInt16 InstitutionID
        {
            get
            {
                return _data.InstitutionID;
            }
            set
            {
                _data.InstitutionID = value;

                //Notify any client that the InstitutionID for this instance has changed.
                OnPropertyChanged("InstitutionID");
            }
        }
		
        public UInt32 BranchRoutingNumber
        {
            get
            {
                return _data.BranchRoutingNumber;
            }
            set
            {
                _data.BranchRoutingNumber = value;

                //Notify any client that the BranchRoutingNumber for this instance has changed.
                OnPropertyChanged("BranchRoutingNumber");
            }
        }
		
        public String CanadianBankAccount
        {
            get
            {
                return _data.CanadianBankAccount;
            }
            set
            {
                _data.CanadianBankAccount = value;

                //Notify any client that the CanadianBankAccount for this instance has changed.
                OnPropertyChanged("CanadianBankAccount");
            }
        }
		
        public UInt16 TransactionType
        {
            get
            {
                return _data.TransactionType;
            }
            set
            {
                _data.TransactionType = value;

                //Notify any client that the TransactionType for this instance has changed.
                OnPropertyChanged("TransactionType");
            }
        }
		
        public String PaymentReference
        {
            get
            {
                return _data.PaymentReference;
            }
            set
            {
                _data.PaymentReference = value;

                //Notify any client that the PaymentReference for this instance has changed.
                OnPropertyChanged("PaymentReference");
            }
        }
		
        public Boolean ReceivesForm1099
        {
            get
            {
                return _data.ReceivesForm1099;
            }
            set
            {
                _data.ReceivesForm1099 = value;

                //Notify any client that the ReceivesForm1099 for this instance has changed.
                OnPropertyChanged("ReceivesForm1099");
            }
        }
		
        public String RecipientID
        {
            get
            {
                return _data.RecipientID;
            }
            set
            {
                _data.RecipientID = value;

                //Notify any client that the RecipientID for this instance has changed.
                OnPropertyChanged("RecipientID");
            }
        }
		
        public String RecipientTaxIDName
        {
            get
            {
                return _data.RecipientTaxIDName;
            }
            set
            {
                _data.RecipientTaxIDName = value;

                //Notify any client that the RecipientTaxIDName for this instance has changed.
                OnPropertyChanged("RecipientTaxIDName");
            }
        }
		
        public Boolean SecondTINNotice
        {
            get
            {
                return _data.SecondTINNotice;
            }
            set
            {
                _data.SecondTINNotice = value;

                //Notify any client that the SecondTINNotice for this instance has changed.
                OnPropertyChanged("SecondTINNotice");
            }
        }
		
        public Int16 FormType
        {
            get
            {
                return _data.FormType;
            }
            set
            {
                _data.FormType = value;

                //Notify any client that the FormType for this instance has changed.
                OnPropertyChanged("FormType");
            }
        }
		
        public Boolean Grossproceedstoatty
        {
            get
            {
                return _data.Grossproceedstoatty;
            }
            set
            {
                _data.Grossproceedstoatty = value;

                //Notify any client that the Grossproceedstoatty for this instance has changed.
                OnPropertyChanged("Grossproceedstoatty");
            }
        }
		
        public Boolean GeneratePaymentSummary
        {
            get
            {
                return _data.GeneratePaymentSummary;
            }
            set
            {
                _data.GeneratePaymentSummary = value;

                //Notify any client that the GeneratePaymentSummary for this instance has changed.
                OnPropertyChanged("GeneratePaymentSummary");
            }
        }
		
        public Int16 EntityType
        {
            get
            {
                return _data.EntityType;
            }
            set
            {
                _data.EntityType = value;

                //Notify any client that the EntityType for this instance has changed.
                OnPropertyChanged("EntityType");
            }
        }
		
        public Boolean GSTExempt
        {
            get
            {
                return _data.GSTExempt;
            }
            set
            {
                _data.GSTExempt = value;

                //Notify any client that the GSTExempt for this instance has changed.
                OnPropertyChanged("GSTExempt");
            }
        }
		
        public String AustralianBusNumber
        {
            get
            {
                return _data.AustralianBusNumber;
            }
            set
            {
                _data.AustralianBusNumber = value;

                //Notify any client that the AustralianBusNumber for this instance has changed.
                OnPropertyChanged("AustralianBusNumber");
            }
        }
		
        public String AustralianCompNumber
        {
            get
            {
                return _data.AustralianCompNumber;
            }
            set
            {
                _data.AustralianCompNumber = value;

                //Notify any client that the AustralianCompNumber for this instance has changed.
                OnPropertyChanged("AustralianCompNumber");
            }
        }
		
        public String TaxFileNumber
        {
            get
            {
                return _data.TaxFileNumber;
            }
            set
            {
                _data.TaxFileNumber = value;

                //Notify any client that the TaxFileNumber for this instance has changed.
                OnPropertyChanged("TaxFileNumber");
            }
        }
		
        public System.DateTime? DeclarationSignedDate
        {
            get
            {
                return _data.DeclarationSignedDate;
            }
            set
            {
                _data.DeclarationSignedDate = value;

                //Notify any client that the DeclarationSignedDate for this instance has changed.
                OnPropertyChanged("DeclarationSignedDate");
            }
        }
		
        public String VariationCertificateNum
        {
            get
            {
                return _data.VariationCertificateNum;
            }
            set
            {
                _data.VariationCertificateNum = value;

                //Notify any client that the VariationCertificateNum for this instance has changed.
                OnPropertyChanged("VariationCertificateNum");
            }
        }
		
        public System.DateTime? VariationStartDate
        {
            get
            {
                return _data.VariationStartDate;
            }
            set
            {
                _data.VariationStartDate = value;

                //Notify any client that the VariationStartDate for this instance has changed.
                OnPropertyChanged("VariationStartDate");
            }
        }
		
        public String ReportExemptNumber
        {
            get
            {
                return _data.ReportExemptNumber;
            }
            set
            {
                _data.ReportExemptNumber = value;

                //Notify any client that the ReportExemptNumber for this instance has changed.
                OnPropertyChanged("ReportExemptNumber");
            }
        }
		
        public String DeductExemptCertNum
        {
            get
            {
                return _data.DeductExemptCertNum;
            }
            set
            {
                _data.DeductExemptCertNum = value;

                //Notify any client that the DeductExemptCertNum for this instance has changed.
                OnPropertyChanged("DeductExemptCertNum");
            }
        }
		
        public System.DateTime? ExemptionStartDate
        {
            get
            {
                return _data.ExemptionStartDate;
            }
            set
            {
                _data.ExemptionStartDate = value;

                //Notify any client that the ExemptionStartDate for this instance has changed.
                OnPropertyChanged("ExemptionStartDate");
            }
        }
		
        public System.DateTime? ExemptionExpiryDate
        {
            get
            {
                return _data.ExemptionExpiryDate;
            }
            set
            {
                _data.ExemptionExpiryDate = value;

                //Notify any client that the ExemptionExpiryDate for this instance has changed.
                OnPropertyChanged("ExemptionExpiryDate");
            }
        }
		
        public Double Grossrevenue
        {
            get
            {
                return _data.Grossrevenue;
            }
            set
            {
                _data.Grossrevenue = value;

                //Notify any client that the Grossrevenue for this instance has changed.
                OnPropertyChanged("Grossrevenue");
            }
        }
		
        public Double AmtPaidThisYr
        {
            get
            {
                return _data.AmtPaidThisYr;
            }
            set
            {
                _data.AmtPaidThisYr = value;

                //Notify any client that the AmtPaidThisYr for this instance has changed.
                OnPropertyChanged("AmtPaidThisYr");
            }
        }
		
        public Double MiscDedc2AmtDedThsYr
        {
            get
            {
                return _data.MiscDedc2AmtDedThsYr;
            }
            set
            {
                _data.MiscDedc2AmtDedThsYr = value;

                //Notify any client that the MiscDedc2AmtDedThsYr for this instance has changed.
                OnPropertyChanged("MiscDedc2AmtDedThsYr");
            }
        }
		
        public Double AmtPaidLastYr
        {
            get
            {
                return _data.AmtPaidLastYr;
            }
            set
            {
                _data.AmtPaidLastYr = value;

                //Notify any client that the AmtPaidLastYr for this instance has changed.
                OnPropertyChanged("AmtPaidLastYr");
            }
        }
		
        public Double MiscDedc2AmtDedLstYr
        {
            get
            {
                return _data.MiscDedc2AmtDedLstYr;
            }
            set
            {
                _data.MiscDedc2AmtDedLstYr = value;

                //Notify any client that the MiscDedc2AmtDedLstYr for this instance has changed.
                OnPropertyChanged("MiscDedc2AmtDedLstYr");
            }
        }
		
        public Double AmtPaidNextYr
        {
            get
            {
                return _data.AmtPaidNextYr;
            }
            set
            {
                _data.AmtPaidNextYr = value;

                //Notify any client that the AmtPaidNextYr for this instance has changed.
                OnPropertyChanged("AmtPaidNextYr");
            }
        }
		
        public Double MiscDedc2AmtDedNxtYr
        {
            get
            {
                return _data.MiscDedc2AmtDedNxtYr;
            }
            set
            {
                _data.MiscDedc2AmtDedNxtYr = value;

                //Notify any client that the MiscDedc2AmtDedNxtYr for this instance has changed.
                OnPropertyChanged("MiscDedc2AmtDedNxtYr");
            }
        }
		
        public Boolean ReceivesFormT5018
        {
            get
            {
                return _data.ReceivesFormT5018;
            }
            set
            {
                _data.ReceivesFormT5018 = value;

                //Notify any client that the ReceivesFormT5018 for this instance has changed.
                OnPropertyChanged("ReceivesFormT5018");
            }
        }
		
        public Int16 RecipientType
        {
            get
            {
                return _data.RecipientType;
            }
            set
            {
                _data.RecipientType = value;

                //Notify any client that the RecipientType for this instance has changed.
                OnPropertyChanged("RecipientType");
            }
        }
		
        public String BusinessNameLine1
        {
            get
            {
                return _data.BusinessNameLine1;
            }
            set
            {
                _data.BusinessNameLine1 = value;

                //Notify any client that the BusinessNameLine1 for this instance has changed.
                OnPropertyChanged("BusinessNameLine1");
            }
        }
		
        public String BusinessNameLine2
        {
            get
            {
                return _data.BusinessNameLine2;
            }
            set
            {
                _data.BusinessNameLine2 = value;

                //Notify any client that the BusinessNameLine2 for this instance has changed.
                OnPropertyChanged("BusinessNameLine2");
            }
        }
		
        public String FirstName
        {
            get
            {
                return _data.FirstName;
            }
            set
            {
                _data.FirstName = value;

                //Notify any client that the FirstName for this instance has changed.
                OnPropertyChanged("FirstName");
            }
        }
		
        public String MiddleInitial
        {
            get
            {
                return _data.MiddleInitial;
            }
            set
            {
                _data.MiddleInitial = value;

                //Notify any client that the MiddleInitial for this instance has changed.
                OnPropertyChanged("MiddleInitial");
            }
        }
		
        public String LastName
        {
            get
            {
                return _data.LastName;
            }
            set
            {
                _data.LastName = value;

                //Notify any client that the LastName for this instance has changed.
                OnPropertyChanged("LastName");
            }
        }
		
        public String RecipientAccountNumber
        {
            get
            {
                return _data.RecipientAccountNumber;
            }
            set
            {
                _data.RecipientAccountNumber = value;

                //Notify any client that the RecipientAccountNumber for this instance has changed.
                OnPropertyChanged("RecipientAccountNumber");
            }
        }
		
        public UInt32 SocialInsuranceNumber
        {
            get
            {
                return _data.SocialInsuranceNumber;
            }
            set
            {
                _data.SocialInsuranceNumber = value;

                //Notify any client that the SocialInsuranceNumber for this instance has changed.
                OnPropertyChanged("SocialInsuranceNumber");
            }
        }
		
        public Double OutstndgAmount
        {
            get
            {
                return _data.OutstndgAmount;
            }
            set
            {
                _data.OutstndgAmount = value;

                //Notify any client that the OutstndgAmount for this instance has changed.
                OnPropertyChanged("OutstndgAmount");
            }
        }
		
        public Double OutstndgDiscount
        {
            get
            {
                return _data.OutstndgDiscount;
            }
            set
            {
                _data.OutstndgDiscount = value;

                //Notify any client that the OutstndgDiscount for this instance has changed.
                OnPropertyChanged("OutstndgDiscount");
            }
        }
		
        public Double RetainageBeingHeld
        {
            get
            {
                return _data.RetainageBeingHeld;
            }
            set
            {
                _data.RetainageBeingHeld = value;

                //Notify any client that the RetainageBeingHeld for this instance has changed.
                OnPropertyChanged("RetainageBeingHeld");
            }
        }
		
        public Double WorkersCompWithheld
        {
            get
            {
                return _data.WorkersCompWithheld;
            }
            set
            {
                _data.WorkersCompWithheld = value;

                //Notify any client that the WorkersCompWithheld for this instance has changed.
                OnPropertyChanged("WorkersCompWithheld");
            }
        }
		
        public Double OpenPaymentsbyCC
        {
            get
            {
                return _data.OpenPaymentsbyCC;
            }
            set
            {
                _data.OpenPaymentsbyCC = value;

                //Notify any client that the OpenPaymentsbyCC for this instance has changed.
                OnPropertyChanged("OpenPaymentsbyCC");
            }
        }
		
        public UInt32 LastAutoNumberUsed
        {
            get
            {
                return _data.LastAutoNumberUsed;
            }
            set
            {
                _data.LastAutoNumberUsed = value;

                //Notify any client that the LastAutoNumberUsed for this instance has changed.
                OnPropertyChanged("LastAutoNumberUsed");
            }
        }
		
        public String LastInvoice
        {
            get
            {
                return _data.LastInvoice;
            }
            set
            {
                _data.LastInvoice = value;

                //Notify any client that the LastInvoice for this instance has changed.
                OnPropertyChanged("LastInvoice");
            }
        }
		
        public System.DateTime? LastInvDate
        {
            get
            {
                return _data.LastInvDate;
            }
            set
            {
                _data.LastInvDate = value;

                //Notify any client that the LastInvDate for this instance has changed.
                OnPropertyChanged("LastInvDate");
            }
        }
		
        public Double LastInvAmount
        {
            get
            {
                return _data.LastInvAmount;
            }
            set
            {
                _data.LastInvAmount = value;

                //Notify any client that the LastInvAmount for this instance has changed.
                OnPropertyChanged("LastInvAmount");
            }
        }
		
        public String LastCheckBankAcct
        {
            get
            {
                return _data.LastCheckBankAcct;
            }
            set
            {
                _data.LastCheckBankAcct = value;

                //Notify any client that the LastCheckBankAcct for this instance has changed.
                OnPropertyChanged("LastCheckBankAcct");
            }
        }
		
        public UInt32 LastCheck
        {
            get
            {
                return _data.LastCheck;
            }
            set
            {
                _data.LastCheck = value;

                //Notify any client that the LastCheck for this instance has changed.
                OnPropertyChanged("LastCheck");
            }
        }
		
        public System.DateTime? LastCheckDate
        {
            get
            {
                return _data.LastCheckDate;
            }
            set
            {
                _data.LastCheckDate = value;

                //Notify any client that the LastCheckDate for this instance has changed.
                OnPropertyChanged("LastCheckDate");
            }
        }
		
        public Double LastCheckAmount
        {
            get
            {
                return _data.LastCheckAmount;
            }
            set
            {
                _data.LastCheckAmount = value;

                //Notify any client that the LastCheckAmount for this instance has changed.
                OnPropertyChanged("LastCheckAmount");
            }
        }
		
        public Double YTDAmount
        {
            get
            {
                return _data.YTDAmount;
            }
            set
            {
                _data.YTDAmount = value;

                //Notify any client that the YTDAmount for this instance has changed.
                OnPropertyChanged("YTDAmount");
            }
        }
		
        public Double YTDDiscountOffered
        {
            get
            {
                return _data.YTDDiscountOffered;
            }
            set
            {
                _data.YTDDiscountOffered = value;

                //Notify any client that the YTDDiscountOffered for this instance has changed.
                OnPropertyChanged("YTDDiscountOffered");
            }
        }
		
        public Double YTDDiscountTaken
        {
            get
            {
                return _data.YTDDiscountTaken;
            }
            set
            {
                _data.YTDDiscountTaken = value;

                //Notify any client that the YTDDiscountTaken for this instance has changed.
                OnPropertyChanged("YTDDiscountTaken");
            }
        }
		
        public Double YTDDiscountLost
        {
            get
            {
                return _data.YTDDiscountLost;
            }
            set
            {
                _data.YTDDiscountLost = value;

                //Notify any client that the YTDDiscountLost for this instance has changed.
                OnPropertyChanged("YTDDiscountLost");
            }
        }
		
        public Double YTDWorkersComp
        {
            get
            {
                return _data.YTDWorkersComp;
            }
            set
            {
                _data.YTDWorkersComp = value;

                //Notify any client that the YTDWorkersComp for this instance has changed.
                OnPropertyChanged("YTDWorkersComp");
            }
        }
		
        public Double YTDPaid
        {
            get
            {
                return _data.YTDPaid;
            }
            set
            {
                _data.YTDPaid = value;

                //Notify any client that the YTDPaid for this instance has changed.
                OnPropertyChanged("YTDPaid");
            }
        }
		
        public Double LastYrAmount
        {
            get
            {
                return _data.LastYrAmount;
            }
            set
            {
                _data.LastYrAmount = value;

                //Notify any client that the LastYrAmount for this instance has changed.
                OnPropertyChanged("LastYrAmount");
            }
        }
		
        public Double LastYrDiscOfrd
        {
            get
            {
                return _data.LastYrDiscOfrd;
            }
            set
            {
                _data.LastYrDiscOfrd = value;

                //Notify any client that the LastYrDiscOfrd for this instance has changed.
                OnPropertyChanged("LastYrDiscOfrd");
            }
        }
		
        public Double LastYrDiscTakn
        {
            get
            {
                return _data.LastYrDiscTakn;
            }
            set
            {
                _data.LastYrDiscTakn = value;

                //Notify any client that the LastYrDiscTakn for this instance has changed.
                OnPropertyChanged("LastYrDiscTakn");
            }
        }
		
        public Double LastYrDiscLost
        {
            get
            {
                return _data.LastYrDiscLost;
            }
            set
            {
                _data.LastYrDiscLost = value;

                //Notify any client that the LastYrDiscLost for this instance has changed.
                OnPropertyChanged("LastYrDiscLost");
            }
        }
		
        public Double LastYrWorkersComp
        {
            get
            {
                return _data.LastYrWorkersComp;
            }
            set
            {
                _data.LastYrWorkersComp = value;

                //Notify any client that the LastYrWorkersComp for this instance has changed.
                OnPropertyChanged("LastYrWorkersComp");
            }
        }
		
        public Double LastYrAmtPaid
        {
            get
            {
                return _data.LastYrAmtPaid;
            }
            set
            {
                _data.LastYrAmtPaid = value;

                //Notify any client that the LastYrAmtPaid for this instance has changed.
                OnPropertyChanged("LastYrAmtPaid");
            }
        }
		
        public Double NextYrAmount
        {
            get
            {
                return _data.NextYrAmount;
            }
            set
            {
                _data.NextYrAmount = value;

                //Notify any client that the NextYrAmount for this instance has changed.
                OnPropertyChanged("NextYrAmount");
            }
        }
		
        public Double NextYrDiscOfrd
        {
            get
            {
                return _data.NextYrDiscOfrd;
            }
            set
            {
                _data.NextYrDiscOfrd = value;

                //Notify any client that the NextYrDiscOfrd for this instance has changed.
                OnPropertyChanged("NextYrDiscOfrd");
            }
        }
		
        public Double NextYrDiscTakn
        {
            get
            {
                return _data.NextYrDiscTakn;
            }
            set
            {
                _data.NextYrDiscTakn = value;

                //Notify any client that the NextYrDiscTakn for this instance has changed.
                OnPropertyChanged("NextYrDiscTakn");
            }
        }
		
        public Double NextYrDiscLost
        {
            get
            {
                return _data.NextYrDiscLost;
            }
            set
            {
                _data.NextYrDiscLost = value;

                //Notify any client that the NextYrDiscLost for this instance has changed.
                OnPropertyChanged("NextYrDiscLost");
            }
        }
		
        public Double NextYrWorkersComp
        {
            get
            {
                return _data.NextYrWorkersComp;
            }
            set
            {
                _data.NextYrWorkersComp = value;

                //Notify any client that the NextYrWorkersComp for this instance has changed.
                OnPropertyChanged("NextYrWorkersComp");
            }
        }
		
        public Double NextYrAmtPaid
        {
            get
            {
                return _data.NextYrAmtPaid;
            }
            set
            {
                _data.NextYrAmtPaid = value;

                //Notify any client that the NextYrAmtPaid for this instance has changed.
                OnPropertyChanged("NextYrAmtPaid");
            }
        }
		
        public Boolean ReceivesLienWaiver
        {
            get
            {
                return _data.ReceivesLienWaiver;
            }
            set
            {
                _data.ReceivesLienWaiver = value;

                //Notify any client that the ReceivesLienWaiver for this instance has changed.
                OnPropertyChanged("ReceivesLienWaiver");
            }
        }
		
        public Boolean GenLiabInsProofReq
        {
            get
            {
                return _data.GenLiabInsProofReq;
            }
            set
            {
                _data.GenLiabInsProofReq = value;

                //Notify any client that the GenLiabInsProofReq for this instance has changed.
                OnPropertyChanged("GenLiabInsProofReq");
            }
        }
		
        public Boolean GLInsReqreperCommtmnt
        {
            get
            {
                return _data.GLInsReqreperCommtmnt;
            }
            set
            {
                _data.GLInsReqreperCommtmnt = value;

                //Notify any client that the GLInsReqreperCommtmnt for this instance has changed.
                OnPropertyChanged("GLInsReqreperCommtmnt");
            }
        }
		
        public String GLInsCompany
        {
            get
            {
                return _data.GLInsCompany;
            }
            set
            {
                _data.GLInsCompany = value;

                //Notify any client that the GLInsCompany for this instance has changed.
                OnPropertyChanged("GLInsCompany");
            }
        }
		
        public String GLInsPolicyNumber
        {
            get
            {
                return _data.GLInsPolicyNumber;
            }
            set
            {
                _data.GLInsPolicyNumber = value;

                //Notify any client that the GLInsPolicyNumber for this instance has changed.
                OnPropertyChanged("GLInsPolicyNumber");
            }
        }
		
        public System.DateTime? GLInsReceivedDt
        {
            get
            {
                return _data.GLInsReceivedDt;
            }
            set
            {
                _data.GLInsReceivedDt = value;

                //Notify any client that the GLInsReceivedDt for this instance has changed.
                OnPropertyChanged("GLInsReceivedDt");
            }
        }
		
        public Boolean GLInsOverride
        {
            get
            {
                return _data.GLInsOverride;
            }
            set
            {
                _data.GLInsOverride = value;

                //Notify any client that the GLInsOverride for this instance has changed.
                OnPropertyChanged("GLInsOverride");
            }
        }
		
        public System.DateTime? GLInsEffectiveDt
        {
            get
            {
                return _data.GLInsEffectiveDt;
            }
            set
            {
                _data.GLInsEffectiveDt = value;

                //Notify any client that the GLInsEffectiveDt for this instance has changed.
                OnPropertyChanged("GLInsEffectiveDt");
            }
        }
		
        public System.DateTime? GLInsExpirationDt
        {
            get
            {
                return _data.GLInsExpirationDt;
            }
            set
            {
                _data.GLInsExpirationDt = value;

                //Notify any client that the GLInsExpirationDt for this instance has changed.
                OnPropertyChanged("GLInsExpirationDt");
            }
        }
		
        public Double GLInsLimit
        {
            get
            {
                return _data.GLInsLimit;
            }
            set
            {
                _data.GLInsLimit = value;

                //Notify any client that the GLInsLimit for this instance has changed.
                OnPropertyChanged("GLInsLimit");
            }
        }
		
        public Boolean AutoInsProofReq
        {
            get
            {
                return _data.AutoInsProofReq;
            }
            set
            {
                _data.AutoInsProofReq = value;

                //Notify any client that the AutoInsProofReq for this instance has changed.
                OnPropertyChanged("AutoInsProofReq");
            }
        }
		
        public Boolean AutInsReqrperCommtmnt
        {
            get
            {
                return _data.AutInsReqrperCommtmnt;
            }
            set
            {
                _data.AutInsReqrperCommtmnt = value;

                //Notify any client that the AutInsReqrperCommtmnt for this instance has changed.
                OnPropertyChanged("AutInsReqrperCommtmnt");
            }
        }
		
        public String AutoInsCompany
        {
            get
            {
                return _data.AutoInsCompany;
            }
            set
            {
                _data.AutoInsCompany = value;

                //Notify any client that the AutoInsCompany for this instance has changed.
                OnPropertyChanged("AutoInsCompany");
            }
        }
		
        public String AutoInsPolicyNum
        {
            get
            {
                return _data.AutoInsPolicyNum;
            }
            set
            {
                _data.AutoInsPolicyNum = value;

                //Notify any client that the AutoInsPolicyNum for this instance has changed.
                OnPropertyChanged("AutoInsPolicyNum");
            }
        }
		
        public System.DateTime? AutoInsReceivedDt
        {
            get
            {
                return _data.AutoInsReceivedDt;
            }
            set
            {
                _data.AutoInsReceivedDt = value;

                //Notify any client that the AutoInsReceivedDt for this instance has changed.
                OnPropertyChanged("AutoInsReceivedDt");
            }
        }
		
        public Boolean AutoInsOverride
        {
            get
            {
                return _data.AutoInsOverride;
            }
            set
            {
                _data.AutoInsOverride = value;

                //Notify any client that the AutoInsOverride for this instance has changed.
                OnPropertyChanged("AutoInsOverride");
            }
        }
		
        public System.DateTime? AutoInsEffectDt
        {
            get
            {
                return _data.AutoInsEffectDt;
            }
            set
            {
                _data.AutoInsEffectDt = value;

                //Notify any client that the AutoInsEffectDt for this instance has changed.
                OnPropertyChanged("AutoInsEffectDt");
            }
        }
		
        public System.DateTime? AutoInsExpirDt
        {
            get
            {
                return _data.AutoInsExpirDt;
            }
            set
            {
                _data.AutoInsExpirDt = value;

                //Notify any client that the AutoInsExpirDt for this instance has changed.
                OnPropertyChanged("AutoInsExpirDt");
            }
        }
		
        public Double AutoInsLimit
        {
            get
            {
                return _data.AutoInsLimit;
            }
            set
            {
                _data.AutoInsLimit = value;

                //Notify any client that the AutoInsLimit for this instance has changed.
                OnPropertyChanged("AutoInsLimit");
            }
        }
		
        public Boolean WorkCompInsProofReq
        {
            get
            {
                return _data.WorkCompInsProofReq;
            }
            set
            {
                _data.WorkCompInsProofReq = value;

                //Notify any client that the WorkCompInsProofReq for this instance has changed.
                OnPropertyChanged("WorkCompInsProofReq");
            }
        }
		
        public Boolean WrkCmpReqrperCommtmnt
        {
            get
            {
                return _data.WrkCmpReqrperCommtmnt;
            }
            set
            {
                _data.WrkCmpReqrperCommtmnt = value;

                //Notify any client that the WrkCmpReqrperCommtmnt for this instance has changed.
                OnPropertyChanged("WrkCmpReqrperCommtmnt");
            }
        }
		
        public String WorkCompInsCmpany
        {
            get
            {
                return _data.WorkCompInsCmpany;
            }
            set
            {
                _data.WorkCompInsCmpany = value;

                //Notify any client that the WorkCompInsCmpany for this instance has changed.
                OnPropertyChanged("WorkCompInsCmpany");
            }
        }
		
        public String WorkCompPolicyNum
        {
            get
            {
                return _data.WorkCompPolicyNum;
            }
            set
            {
                _data.WorkCompPolicyNum = value;

                //Notify any client that the WorkCompPolicyNum for this instance has changed.
                OnPropertyChanged("WorkCompPolicyNum");
            }
        }
		
        public System.DateTime? WorkCompInsReceivedDt
        {
            get
            {
                return _data.WorkCompInsReceivedDt;
            }
            set
            {
                _data.WorkCompInsReceivedDt = value;

                //Notify any client that the WorkCompInsReceivedDt for this instance has changed.
                OnPropertyChanged("WorkCompInsReceivedDt");
            }
        }
		
        public Boolean WorkCompInsOverride
        {
            get
            {
                return _data.WorkCompInsOverride;
            }
            set
            {
                _data.WorkCompInsOverride = value;

                //Notify any client that the WorkCompInsOverride for this instance has changed.
                OnPropertyChanged("WorkCompInsOverride");
            }
        }
		
        public System.DateTime? WorkCompEffectDt
        {
            get
            {
                return _data.WorkCompEffectDt;
            }
            set
            {
                _data.WorkCompEffectDt = value;

                //Notify any client that the WorkCompEffectDt for this instance has changed.
                OnPropertyChanged("WorkCompEffectDt");
            }
        }
		
        public System.DateTime? WorkCompExpirDt
        {
            get
            {
                return _data.WorkCompExpirDt;
            }
            set
            {
                _data.WorkCompExpirDt = value;

                //Notify any client that the WorkCompExpirDt for this instance has changed.
                OnPropertyChanged("WorkCompExpirDt");
            }
        }
		
        public Double WorkCompInsLimit
        {
            get
            {
                return _data.WorkCompInsLimit;
            }
            set
            {
                _data.WorkCompInsLimit = value;

                //Notify any client that the WorkCompInsLimit for this instance has changed.
                OnPropertyChanged("WorkCompInsLimit");
            }
        }
		
        public Boolean UmbrellaInsProofReq
        {
            get
            {
                return _data.UmbrellaInsProofReq;
            }
            set
            {
                _data.UmbrellaInsProofReq = value;

                //Notify any client that the UmbrellaInsProofReq for this instance has changed.
                OnPropertyChanged("UmbrellaInsProofReq");
            }
        }
		
        public Boolean UmbInsReqrperCommtmnt
        {
            get
            {
                return _data.UmbInsReqrperCommtmnt;
            }
            set
            {
                _data.UmbInsReqrperCommtmnt = value;

                //Notify any client that the UmbInsReqrperCommtmnt for this instance has changed.
                OnPropertyChanged("UmbInsReqrperCommtmnt");
            }
        }
		
        public String UmbrellaInsCompany
        {
            get
            {
                return _data.UmbrellaInsCompany;
            }
            set
            {
                _data.UmbrellaInsCompany = value;

                //Notify any client that the UmbrellaInsCompany for this instance has changed.
                OnPropertyChanged("UmbrellaInsCompany");
            }
        }
		
        public String UmbInsPolicyNum
        {
            get
            {
                return _data.UmbInsPolicyNum;
            }
            set
            {
                _data.UmbInsPolicyNum = value;

                //Notify any client that the UmbInsPolicyNum for this instance has changed.
                OnPropertyChanged("UmbInsPolicyNum");
            }
        }
		
        public System.DateTime? UmbInsReceivedDt
        {
            get
            {
                return _data.UmbInsReceivedDt;
            }
            set
            {
                _data.UmbInsReceivedDt = value;

                //Notify any client that the UmbInsReceivedDt for this instance has changed.
                OnPropertyChanged("UmbInsReceivedDt");
            }
        }
		
        public Boolean UmbrellaInsOverride
        {
            get
            {
                return _data.UmbrellaInsOverride;
            }
            set
            {
                _data.UmbrellaInsOverride = value;

                //Notify any client that the UmbrellaInsOverride for this instance has changed.
                OnPropertyChanged("UmbrellaInsOverride");
            }
        }
		
        public System.DateTime? UmbInsEffectiveDt
        {
            get
            {
                return _data.UmbInsEffectiveDt;
            }
            set
            {
                _data.UmbInsEffectiveDt = value;

                //Notify any client that the UmbInsEffectiveDt for this instance has changed.
                OnPropertyChanged("UmbInsEffectiveDt");
            }
        }
		
        public System.DateTime? UmbInsExpirDt
        {
            get
            {
                return _data.UmbInsExpirDt;
            }
            set
            {
                _data.UmbInsExpirDt = value;

                //Notify any client that the UmbInsExpirDt for this instance has changed.
                OnPropertyChanged("UmbInsExpirDt");
            }
        }
		
        public Double UmbrellaInsLimit
        {
            get
            {
                return _data.UmbrellaInsLimit;
            }
            set
            {
                _data.UmbrellaInsLimit = value;

                //Notify any client that the UmbrellaInsLimit for this instance has changed.
                OnPropertyChanged("UmbrellaInsLimit");
            }
        }
		
        public Boolean Custom1InsProofReq
        {
            get
            {
                return _data.Custom1InsProofReq;
            }
            set
            {
                _data.Custom1InsProofReq = value;

                //Notify any client that the Custom1InsProofReq for this instance has changed.
                OnPropertyChanged("Custom1InsProofReq");
            }
        }
		
        public Boolean Cstm1InsReqrperCommt
        {
            get
            {
                return _data.Cstm1InsReqrperCommt;
            }
            set
            {
                _data.Cstm1InsReqrperCommt = value;

                //Notify any client that the Cstm1InsReqrperCommt for this instance has changed.
                OnPropertyChanged("Cstm1InsReqrperCommt");
            }
        }
		
        public String Custom1InsCompany
        {
            get
            {
                return _data.Custom1InsCompany;
            }
            set
            {
                _data.Custom1InsCompany = value;

                //Notify any client that the Custom1InsCompany for this instance has changed.
                OnPropertyChanged("Custom1InsCompany");
            }
        }
		
        public String Custom1InsPolicyNum
        {
            get
            {
                return _data.Custom1InsPolicyNum;
            }
            set
            {
                _data.Custom1InsPolicyNum = value;

                //Notify any client that the Custom1InsPolicyNum for this instance has changed.
                OnPropertyChanged("Custom1InsPolicyNum");
            }
        }
		
        public System.DateTime? Custom1InsReceivedDt
        {
            get
            {
                return _data.Custom1InsReceivedDt;
            }
            set
            {
                _data.Custom1InsReceivedDt = value;

                //Notify any client that the Custom1InsReceivedDt for this instance has changed.
                OnPropertyChanged("Custom1InsReceivedDt");
            }
        }
		
        public Boolean Custom1InsOverride
        {
            get
            {
                return _data.Custom1InsOverride;
            }
            set
            {
                _data.Custom1InsOverride = value;

                //Notify any client that the Custom1InsOverride for this instance has changed.
                OnPropertyChanged("Custom1InsOverride");
            }
        }
		
        public System.DateTime? Custom1InsEffectiveDt
        {
            get
            {
                return _data.Custom1InsEffectiveDt;
            }
            set
            {
                _data.Custom1InsEffectiveDt = value;

                //Notify any client that the Custom1InsEffectiveDt for this instance has changed.
                OnPropertyChanged("Custom1InsEffectiveDt");
            }
        }
		
        public System.DateTime? Custom1InsExpiratnDt
        {
            get
            {
                return _data.Custom1InsExpiratnDt;
            }
            set
            {
                _data.Custom1InsExpiratnDt = value;

                //Notify any client that the Custom1InsExpiratnDt for this instance has changed.
                OnPropertyChanged("Custom1InsExpiratnDt");
            }
        }
		
        public Double Custom1InsLimit
        {
            get
            {
                return _data.Custom1InsLimit;
            }
            set
            {
                _data.Custom1InsLimit = value;

                //Notify any client that the Custom1InsLimit for this instance has changed.
                OnPropertyChanged("Custom1InsLimit");
            }
        }
		
        public Boolean Custom2InsProofReq
        {
            get
            {
                return _data.Custom2InsProofReq;
            }
            set
            {
                _data.Custom2InsProofReq = value;

                //Notify any client that the Custom2InsProofReq for this instance has changed.
                OnPropertyChanged("Custom2InsProofReq");
            }
        }
		
        public Boolean Cstm2InsReqrperCommt
        {
            get
            {
                return _data.Cstm2InsReqrperCommt;
            }
            set
            {
                _data.Cstm2InsReqrperCommt = value;

                //Notify any client that the Cstm2InsReqrperCommt for this instance has changed.
                OnPropertyChanged("Cstm2InsReqrperCommt");
            }
        }
		
        public String Custom2InsCompany
        {
            get
            {
                return _data.Custom2InsCompany;
            }
            set
            {
                _data.Custom2InsCompany = value;

                //Notify any client that the Custom2InsCompany for this instance has changed.
                OnPropertyChanged("Custom2InsCompany");
            }
        }
		
        public String Custom2InsPolicyNum
        {
            get
            {
                return _data.Custom2InsPolicyNum;
            }
            set
            {
                _data.Custom2InsPolicyNum = value;

                //Notify any client that the Custom2InsPolicyNum for this instance has changed.
                OnPropertyChanged("Custom2InsPolicyNum");
            }
        }
		
        public System.DateTime? Custom2InsReceivedDt
        {
            get
            {
                return _data.Custom2InsReceivedDt;
            }
            set
            {
                _data.Custom2InsReceivedDt = value;

                //Notify any client that the Custom2InsReceivedDt for this instance has changed.
                OnPropertyChanged("Custom2InsReceivedDt");
            }
        }
		
        public Boolean Custom2InsOverride
        {
            get
            {
                return _data.Custom2InsOverride;
            }
            set
            {
                _data.Custom2InsOverride = value;

                //Notify any client that the Custom2InsOverride for this instance has changed.
                OnPropertyChanged("Custom2InsOverride");
            }
        }
		
        public System.DateTime? Custom2InsEffectiveDt
        {
            get
            {
                return _data.Custom2InsEffectiveDt;
            }
            set
            {
                _data.Custom2InsEffectiveDt = value;

                //Notify any client that the Custom2InsEffectiveDt for this instance has changed.
                OnPropertyChanged("Custom2InsEffectiveDt");
            }
        }
		
        public System.DateTime? Custom2InsExpiratnDt
        {
            get
            {
                return _data.Custom2InsExpiratnDt;
            }
            set
            {
                _data.Custom2InsExpiratnDt = value;

                //Notify any client that the Custom2InsExpiratnDt for this instance has changed.
                OnPropertyChanged("Custom2InsExpiratnDt");
            }
        }
		
        public Double Custom2InsLimit
        {
            get
            {
                return _data.Custom2InsLimit;
            }
            set
            {
                _data.Custom2InsLimit = value;

                //Notify any client that the Custom2InsLimit for this instance has changed.
                OnPropertyChanged("Custom2InsLimit");
            }
        }
		
        public Byte OnholdStatus
        {
            get
            {
                return _data.OnholdStatus;
            }
            set
            {
                _data.OnholdStatus = value;

                //Notify any client that the OnholdStatus for this instance has changed.
                OnPropertyChanged("OnholdStatus");
            }
        }
		
        public Boolean IncludedforPmt
        {
            get
            {
                return _data.IncludedforPmt;
            }
            set
            {
                _data.IncludedforPmt = value;

                //Notify any client that the IncludedforPmt for this instance has changed.
                OnPropertyChanged("IncludedforPmt");
            }
        }
		
        public Double PmtAmount
        {
            get
            {
                return _data.PmtAmount;
            }
            set
            {
                _data.PmtAmount = value;

                //Notify any client that the PmtAmount for this instance has changed.
                OnPropertyChanged("PmtAmount");
            }
        }
		
        public Double PmtRetainagetoPay
        {
            get
            {
                return _data.PmtRetainagetoPay;
            }
            set
            {
                _data.PmtRetainagetoPay = value;

                //Notify any client that the PmtRetainagetoPay for this instance has changed.
                OnPropertyChanged("PmtRetainagetoPay");
            }
        }
		
        public Double PmtDiscount
        {
            get
            {
                return _data.PmtDiscount;
            }
            set
            {
                _data.PmtDiscount = value;

                //Notify any client that the PmtDiscount for this instance has changed.
                OnPropertyChanged("PmtDiscount");
            }
        }
		
        public Double PmtRetainagetoHold
        {
            get
            {
                return _data.PmtRetainagetoHold;
            }
            set
            {
                _data.PmtRetainagetoHold = value;

                //Notify any client that the PmtRetainagetoHold for this instance has changed.
                OnPropertyChanged("PmtRetainagetoHold");
            }
        }
		
        public Double PmtWorkersComp
        {
            get
            {
                return _data.PmtWorkersComp;
            }
            set
            {
                _data.PmtWorkersComp = value;

                //Notify any client that the PmtWorkersComp for this instance has changed.
                OnPropertyChanged("PmtWorkersComp");
            }
        }
		
        public String ABCompanyID
        {
            get
            {
                return _data.ABCompanyID;
            }
            set
            {
                _data.ABCompanyID = value;

                //Notify any client that the ABCompanyID for this instance has changed.
                OnPropertyChanged("ABCompanyID");
            }
        }
		
        public String OperatorStamp
        {
            get
            {
                return _data.OperatorStamp;
            }
            set
            {
                _data.OperatorStamp = value;

                //Notify any client that the OperatorStamp for this instance has changed.
                OnPropertyChanged("OperatorStamp");
            }
        }
		
        public System.DateTime DateTimeStamp
        {
            get
            {
                return _data.DateTimeStamp;
            }
            set
            {
                _data.DateTimeStamp = value;

                //Notify any client that the DateTimeStamp for this instance has changed.
                OnPropertyChanged("DateTimeStamp");
            }
        }

        #endregion
        #region [ Embedded Types ]

		/// <summary>
 		/// A simple POCO (Plain Old C# Object) encapsulating the properties and values 
 		/// defined by 1 record in the fVendor table. 
 		/// This class should function as a DTO (Data Transfer Object) and not perform
 		/// any logic other than what is necessary to implement the single responsibility,
 		/// encapsulation, immutability, and DTO design principles.
 		/// Typically, any desired logic is separated into another class (such as Business Rules)
 		/// rather than adding it to this class.
         /// </summary>
        private struct APVendorData
        {
            internal String Vendor;
            internal String Name;
            internal String Address1;
            internal String Address2;
            internal String City;
            internal String State;
            internal String ZIP;
            internal String Telephone;
            internal String FaxNumber;
            internal String Contact1Name;
            internal String Contact1Telephone;
            internal String Contact1Extension;
            internal String Contact1EmailAddress;
            internal String Contact2Name;
            internal String Contact2Telephone;
            internal String Contact2Extension;
            internal String Contact2EmailAddress;
            internal Int16 Type;
            internal String CustomerNumber;
            internal Boolean Inactive;
            internal Double DiscountPercent;
            internal UInt16 DiscountDays;
            internal UInt16 PaymentDays;
            internal Int16 PmtDaysType;
            internal Double WorkersCompRate;
            internal Double MiscDeduction2Rate;
            internal Int16 DefaultPaymentType;
            internal String ExpenseAccount;
            internal String CreditCardPayable;
            internal String CostCode;
            internal String Category;
            internal String VendorTaxGroup;
            internal Int16 PrefilledTaxAmount;
            internal String InvoiceCode1Default;
            internal String InvoiceCode2Default;
            internal String DistCodeDefault;
            internal Int16 CheckStubDetail;
            internal Boolean OneInvoiceperCheck;
            internal UInt32 BankID;
            internal String BankAccount;
            internal Int16 AccountType;
            internal Boolean PrenoteOnly;
            internal System.DateTime? PrenoteDate;
            internal String TitleofAccount;
            internal UInt16 InstitutionID;
            internal UInt32 BranchRoutingNumber;
            internal String CanadianBankAccount;
            internal UInt16 TransactionType;
            internal String PaymentReference;
            internal Boolean ReceivesForm1099;
            internal String RecipientID;
            internal String RecipientTaxIDName;
            internal Boolean SecondTINNotice;
            internal Int16 FormType;
            internal Boolean Grossproceedstoatty;
            internal Boolean GeneratePaymentSummary;
            internal Int16 EntityType;
            internal Boolean GSTExempt;
            internal String AustralianBusNumber;
            internal String AustralianCompNumber;
            internal String TaxFileNumber;
            internal System.DateTime? DeclarationSignedDate;
            internal String VariationCertificateNum;
            internal System.DateTime? VariationStartDate;
            internal String ReportExemptNumber;
            internal String DeductExemptCertNum;
            internal System.DateTime? ExemptionStartDate;
            internal System.DateTime? ExemptionExpiryDate;
            internal Double Grossrevenue;
            internal Double AmtPaidThisYr;
            internal Double MiscDedc2AmtDedThsYr;
            internal Double AmtPaidLastYr;
            internal Double MiscDedc2AmtDedLstYr;
            internal Double AmtPaidNextYr;
            internal Double MiscDedc2AmtDedNxtYr;
            internal Boolean ReceivesFormT5018;
            internal Int16 RecipientType;
            internal String BusinessNameLine1;
            internal String BusinessNameLine2;
            internal String FirstName;
            internal String MiddleInitial;
            internal String LastName;
            internal String RecipientAccountNumber;
            internal UInt32 SocialInsuranceNumber;
            internal Double OutstndgAmount;
            internal Double OutstndgDiscount;
            internal Double RetainageBeingHeld;
            internal Double WorkersCompWithheld;
            internal Double OpenPaymentsbyCC;
            internal UInt32 LastAutoNumberUsed;
            internal String LastInvoice;
            internal System.DateTime? LastInvDate;
            internal Double LastInvAmount;
            internal String LastCheckBankAcct;
            internal UInt32 LastCheck;
            internal System.DateTime? LastCheckDate;
            internal Double LastCheckAmount;
            internal Double YTDAmount;
            internal Double YTDDiscountOffered;
            internal Double YTDDiscountTaken;
            internal Double YTDDiscountLost;
            internal Double YTDWorkersComp;
            internal Double YTDPaid;
            internal Double LastYrAmount;
            internal Double LastYrDiscOfrd;
            internal Double LastYrDiscTakn;
            internal Double LastYrDiscLost;
            internal Double LastYrWorkersComp;
            internal Double LastYrAmtPaid;
            internal Double NextYrAmount;
            internal Double NextYrDiscOfrd;
            internal Double NextYrDiscTakn;
            internal Double NextYrDiscLost;
            internal Double NextYrWorkersComp;
            internal Double NextYrAmtPaid;
            internal Boolean ReceivesLienWaiver;
            internal Boolean GenLiabInsProofReq;
            internal Boolean GLInsReqreperCommtmnt;
            internal String GLInsCompany;
            internal String GLInsPolicyNumber;
            internal System.DateTime? GLInsReceivedDt;
            internal Boolean GLInsOverride;
            internal System.DateTime? GLInsEffectiveDt;
            internal System.DateTime? GLInsExpirationDt;
            internal Double GLInsLimit;
            internal Boolean AutoInsProofReq;
            internal Boolean AutInsReqrperCommtmnt;
            internal String AutoInsCompany;
            internal String AutoInsPolicyNum;
            internal System.DateTime? AutoInsReceivedDt;
            internal Boolean AutoInsOverride;
            internal System.DateTime? AutoInsEffectDt;
            internal System.DateTime? AutoInsExpirDt;
            internal Double AutoInsLimit;
            internal Boolean WorkCompInsProofReq;
            internal Boolean WrkCmpReqrperCommtmnt;
            internal String WorkCompInsCmpany;
            internal String WorkCompPolicyNum;
            internal System.DateTime? WorkCompInsReceivedDt;
            internal Boolean WorkCompInsOverride;
            internal System.DateTime? WorkCompEffectDt;
            internal System.DateTime? WorkCompExpirDt;
            internal Double WorkCompInsLimit;
            internal Boolean UmbrellaInsProofReq;
            internal Boolean UmbInsReqrperCommtmnt;
            internal String UmbrellaInsCompany;
            internal String UmbInsPolicyNum;
            internal System.DateTime? UmbInsReceivedDt;
            internal Boolean UmbrellaInsOverride;
            internal System.DateTime? UmbInsEffectiveDt;
            internal System.DateTime? UmbInsExpirDt;
            internal Double UmbrellaInsLimit;
            internal Boolean Custom1InsProofReq;
            internal Boolean Cstm1InsReqrperCommt;
            internal String Custom1InsCompany;
            internal String Custom1InsPolicyNum;
            internal System.DateTime? Custom1InsReceivedDt;
            internal Boolean Custom1InsOverride;
            internal System.DateTime? Custom1InsEffectiveDt;
            internal System.DateTime? Custom1InsExpiratnDt;
            internal Double Custom1InsLimit;
            internal Boolean Custom2InsProofReq;
            internal Boolean Cstm2InsReqrperCommt;
            internal String Custom2InsCompany;
            internal String Custom2InsPolicyNum;
            internal System.DateTime? Custom2InsReceivedDt;
            internal Boolean Custom2InsOverride;
            internal System.DateTime? Custom2InsEffectiveDt;
            internal System.DateTime? Custom2InsExpiratnDt;
            internal Double Custom2InsLimit;
            internal Byte OnholdStatus;
            internal Boolean IncludedforPmt;
            internal Double PmtAmount;
            internal Double PmtRetainagetoPay;
            internal Double PmtDiscount;
            internal Double PmtRetainagetoHold;
            internal Double PmtWorkersComp;
            internal String ABCompanyID;
            internal String OperatorStamp;
            internal System.DateTime DateTimeStamp;
        }

        #endregion
    }
}
