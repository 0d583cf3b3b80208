/*
 * Plain data holders for accounts receivable: open items (status records), their activities and
 * distributions, bank deposits with their items and batches, pending transactions, settings and
 * electronic payments. The keys nest. An activity key is a status key plus ActvtySeq, and a
 * distribution key adds DistSeq to that. Likewise, a deposit item key is a deposit key plus
 * DepositItem, a transaction key adds Run and Sequence to the item key, and a batch key adds Batch
 * to the deposit key. Each composite PrimaryKey getter builds a new key object from the entity's
 * own fields, and the setter copies the fields back, so no key is stored separately. The three
 * settings classes use a plain short auto-property as their key.
 */
using System;

namespace Sage.CRE300.AccountingCore.Entities
{
    /// <summary>
    /// An AR status record: an invoice, a customer credit or another open item of a customer.
    /// </summary>
    public partial class ARStatus : EntityBase<ARStatusKey>
    {
        /// <summary>
        /// Builds the four-part key fresh on each read. Because ARStatusKey has no equality
        /// override, two reads give distinct key objects even when Customer, StatusType, StatusDate
        /// and StatusSeq are the same.
        /// </summary>
        public override ARStatusKey PrimaryKey
        {
            get { return new ARStatusKey { Customer = Customer, StatusType = StatusType, StatusDate = StatusDate, StatusSeq = StatusSeq }; }
            // Copies all four parts; a null value throws on the first member read, before any
            // field changes.
            set
            {
                Customer = value.Customer;
                StatusType = value.StatusType;
                StatusDate = value.StatusDate;
                StatusSeq = value.StatusSeq;
            }
        }

        public string Customer { get; set; }

        /// <summary>
        /// A byte, so status types range from 0 to 255; the same byte type appears in every key
        /// that extends this one.
        /// </summary>
        public byte StatusType { get; set; }

        /// <summary>
        /// A full DateTime, time part included, forms part of the key, so code that builds a
        /// matching key must supply the same time part, not just the date.
        /// </summary>
        public DateTime StatusDate { get; set; }

        /// <summary>
        /// A ushort, so sequences run from 0 to 65,535 for each customer, type and date; adding
        /// past 65,535 and casting back to ushort wraps to 0 in unchecked code.
        /// </summary>
        public ushort StatusSeq { get; set; }

        public string Invoice { get; set; }

        public string Draw { get; set; }

        /// <summary>
        /// Nullable, so an item may have no due date, unlike StatusDate, which always holds a
        /// value.
        /// </summary>
        public DateTime? DueDate { get; set; }

        public double OutstandingAmount { get; set; }

        public double CashReceipt { get; set; }

        public double OutstandngFincChrgAmnt { get; set; }

        public short Status { get; set; }

        /// <summary>
        /// Typed like ARActivity.ActvtySeq, as LastDistSeq is typed like ARDistribution.DistSeq;
        /// nothing in this class keeps them in step with child records.
        /// </summary>
        public ushort LastActvtySeq { get; set; }

        public ushort LastDistSeq { get; set; }

        /// <summary>
        /// Nullable, while GenerationSeq beside it is a plain uint that stays 0 when unset.
        /// </summary>
        public DateTime? GenerationDate { get; set; }

        public uint GenerationSeq { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// The primary key of a <see cref="ARStatus"/>.
    /// </summary>
    public class ARStatusKey
    {
        public string Customer { get; set; }

        public byte StatusType { get; set; }

        public DateTime StatusDate { get; set; }

        public ushort StatusSeq { get; set; }
    }

    /// <summary>
    /// An AR activity: one item of activity against a status record.
    /// </summary>
    public class ARActivity : EntityBase<ARActivityKey>
    {
        public override ARActivityKey PrimaryKey
        {
            // Copies the four fields an ARStatus key uses and then adds ActvtySeq. For example,
            // status (C1, 1, D, 3) with ActvtySeq 2 gives the key (C1, 1, D, 3, 2).
            get { return new ARActivityKey { Customer = Customer, StatusType = StatusType, StatusDate = StatusDate, StatusSeq = StatusSeq, ActvtySeq = ActvtySeq }; }
            // Sets all five fields from the key; a null key throws before any change.
            set
            {
                Customer = value.Customer;
                StatusType = value.StatusType;
                StatusDate = value.StatusDate;
                StatusSeq = value.StatusSeq;
                ActvtySeq = value.ActvtySeq;
            }
        }

        public string Customer { get; set; }

        public byte StatusType { get; set; }

        public DateTime StatusDate { get; set; }

        public ushort StatusSeq { get; set; }

        public ushort ActvtySeq { get; set; }

        public short CashReceiptType { get; set; }

        public string Invoice { get; set; }

        public string Draw { get; set; }

        /// <summary>
        /// InvoiceDate, DueDate and DiscountDate are nullable, but ActivityDate and DepositDate
        /// below are not, so they hold DateTime.MinValue until set.
        /// </summary>
        public DateTime? InvoiceDate { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? DiscountDate { get; set; }

        public string Contract { get; set; }

        public string ContractItem { get; set; }

        public string Job { get; set; }

        public string Extra { get; set; }

        public string CostCode { get; set; }

        public DateTime ActivityDate { get; set; }

        public string BankAccount { get; set; }

        public DateTime DepositDate { get; set; }

        /// <summary>
        /// BankAccount, DepositDate, DepositId and DepositItem have the same names and types as the
        /// four parts of an ARDepositItemKey.
        /// </summary>
        public string DepositId { get; set; }

        public ushort DepositItem { get; set; }

        /// <summary>
        /// Here CashReceipt is a string reference, while on ARStatus the same name holds a double
        /// amount.
        /// </summary>
        public string CashReceipt { get; set; }

        public string Reference { get; set; }

        public string Description { get; set; }

        public string AdjustmentType { get; set; }

        public short AdjustmentTypeNumber { get; set; }

        public string Adjustment { get; set; }

        public short TypeAdjusted { get; set; }

        public short ActivityType { get; set; }

        public short ActivityStatus { get; set; }

        /// <summary>
        /// Amount is a double, so sums over many activities can pick up binary rounding; for
        /// example, 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        public double Amount { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// The primary key of a <see cref="ARActivity"/>.
    /// </summary>
    public class ARActivityKey
    {
        public string Customer { get; set; }

        public byte StatusType { get; set; }

        public DateTime StatusDate { get; set; }

        public ushort StatusSeq { get; set; }

        public ushort ActvtySeq { get; set; }
    }

    /// <summary>
    /// An AR distribution: the amount of an activity for one GL account, job or contract item.
    /// </summary>
    public class ARDistribution : EntityBase<ARDistributionKey>
    {
        public override ARDistributionKey PrimaryKey
        {
            // Six-part key: the activity key plus DistSeq. For example, activity (C1, 1, D, 3, 2)
            // with DistSeq 4 gives (C1, 1, D, 3, 2, 4).
            get { return new ARDistributionKey { Customer = Customer, StatusType = StatusType, StatusDate = StatusDate, StatusSeq = StatusSeq, ActvtySeq = ActvtySeq, DistSeq = DistSeq }; }
            // Copies all six parts; a null key throws before any field changes.
            set
            {
                Customer = value.Customer;
                StatusType = value.StatusType;
                StatusDate = value.StatusDate;
                StatusSeq = value.StatusSeq;
                ActvtySeq = value.ActvtySeq;
                DistSeq = value.DistSeq;
            }
        }

        public string Customer { get; set; }

        public byte StatusType { get; set; }

        public DateTime StatusDate { get; set; }

        public ushort StatusSeq { get; set; }

        public ushort ActvtySeq { get; set; }

        public ushort DistSeq { get; set; }

        public short AmountType { get; set; }

        public double Amount { get; set; }

        /// <summary>
        /// Retainage and Taxable sit beside Amount as separate doubles, and this class computes
        /// none of them from the others.
        /// </summary>
        public double Retainage { get; set; }

        public string RetainageAccount { get; set; }

        public double Taxable { get; set; }

        public string TaxRetainageAccount { get; set; }

        public double Units { get; set; }

        /// <summary>
        /// Not nullable, so an unset accounting date reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime AccountingDate { get; set; }

        /// <summary>
        /// The accrual and cash debit and credit accounts are held side by side as plain strings,
        /// one pair for each basis.
        /// </summary>
        public string CreditAccountAccrual { get; set; }

        public string DebitAccountAccrual { get; set; }

        public string CreditAccountCash { get; set; }

        public string DebitAccountCash { get; set; }

        public string Contract { get; set; }

        public string ContractItem { get; set; }

        public string Job { get; set; }

        public string Extra { get; set; }

        public string CostCode { get; set; }

        public string TaxGroup { get; set; }

        public string TaxID { get; set; }

        public string State { get; set; }

        public short ExemptStatus { get; set; }

        public double TaxRate { get; set; }

        public string APInvoice { get; set; }

        public ushort APInvoiceDistSeq { get; set; }

        public string IntercompanyPayable { get; set; }

        public string IntercompanyReceivable { get; set; }

        /// <summary>
        /// The five RelatedDist fields have the types of a distribution key's parts after Customer.
        /// Only the date is nullable; the numeric parts default to 0 when unset.
        /// </summary>
        public byte RelatedDistStatusType { get; set; }

        public DateTime? RelatedDistStatusDate { get; set; }

        public ushort RelatedDistStatusSeq { get; set; }

        public ushort RelatedDistActvtySeq { get; set; }

        public ushort RelatedDistDistSeq { get; set; }

        public string SMWorkOrder { get; set; }

        public string SMWorkOrderItem { get; set; }

        public string LocationName { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// The primary key of a <see cref="ARDistribution"/>.
    /// </summary>
    public class ARDistributionKey
    {
        public string Customer { get; set; }

        public byte StatusType { get; set; }

        public DateTime StatusDate { get; set; }

        public ushort StatusSeq { get; set; }

        public ushort ActvtySeq { get; set; }

        public ushort DistSeq { get; set; }
    }

    /// <summary>
    /// An AR deposit of a bank account.
    /// </summary>
    public partial class ARDeposit : EntityBase<ARDepositKey>
    {
        public override ARDepositKey PrimaryKey
        {
            // Three-part key of BankAccount, DepositDate and DepositId, built as a new object on
            // each read.
            get { return new ARDepositKey { BankAccount = BankAccount, DepositDate = DepositDate, DepositId = DepositId }; }
            set
            {
                BankAccount = value.BankAccount;
                DepositDate = value.DepositDate;
                DepositId = value.DepositId;
            }
        }

        public string BankAccount { get; set; }

        public DateTime DepositDate { get; set; }

        public string DepositId { get; set; }

        public double Amount { get; set; }

        /// <summary>
        /// NumberOfItems and ItemsEntered, like Amount and AmountEntered, are separate values; this
        /// class neither compares nor updates them.
        /// </summary>
        public ushort NumberOfItems { get; set; }

        public ushort ItemsEntered { get; set; }

        public double AmountEntered { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The raw short behind PostStatus; because PostStatus reads and writes this field, setting
        /// either one changes the other.
        /// </summary>
        public short PostStatusValue { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// Casts the stored short to PostedStatus: 0 is NotPosted, 1 is PendingPost and 2 is
        /// Posted. Any other short, such as 7, casts without error to an unnamed enum value.
        /// </summary>
        public PostedStatus PostStatus
        {
            get { return (PostedStatus)PostStatusValue; }
            // Casts back to short, so setting PostStatus to Posted stores 2 in PostStatusValue.
            set { PostStatusValue = (short)value; }
        }

        /// <summary>
        /// Where a deposit is in posting.
        /// </summary>
        public enum PostedStatus : short { NotPosted = 0, PendingPost = 1, Posted = 2 }
    }

    /// <summary>
    /// The primary key of a <see cref="ARDeposit"/>.
    /// </summary>
    public class ARDepositKey
    {
        public string BankAccount { get; set; }

        public DateTime DepositDate { get; set; }

        public string DepositId { get; set; }
    }

    /// <summary>
    /// An item of an AR deposit: one customer's cash receipt.
    /// </summary>
    public partial class ARDepositItem : EntityBase<ARDepositItemKey>
    {
        public override ARDepositItemKey PrimaryKey
        {
            // Deposit key plus DepositItem. For example, deposit (B1, D, X) with item 5 gives (B1,
            // D, X, 5).
            get { return new ARDepositItemKey { BankAccount = BankAccount, DepositDate = DepositDate, DepositId = DepositId, DepositItem = DepositItem }; }
            // Copies all four parts; a null key throws before any field changes.
            set
            {
                BankAccount = value.BankAccount;
                DepositDate = value.DepositDate;
                DepositId = value.DepositId;
                DepositItem = value.DepositItem;
            }
        }

        public string BankAccount { get; set; }

        public DateTime DepositDate { get; set; }

        public string DepositId { get; set; }

        public ushort DepositItem { get; set; }

        public string Customer { get; set; }

        public double Amount { get; set; }

        /// <summary>
        /// Holds a value of the same kind as ReceivableElectronicPayment's PrimaryKey, whose
        /// DepositDate, DepositId and DepositItem fields name a deposit item.
        /// </summary>
        public string ElectronicPaymentID { get; set; }

        public string CashReceiptId { get; set; }

        public string Reference { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// DepItemTypeNumber and DepItemType keep a number and a string side by side, and neither
        /// is derived from the other here.
        /// </summary>
        public short DepItemTypeNumber { get; set; }

        public string DepItemType { get; set; }

        public bool MiscellaneousCashReceipt { get; set; }

        public double NSFBankChargeAmount { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// The primary key of a <see cref="ARDepositItem"/>.
    /// </summary>
    public class ARDepositItemKey
    {
        public string BankAccount { get; set; }

        public DateTime DepositDate { get; set; }

        public string DepositId { get; set; }

        public ushort DepositItem { get; set; }
    }

    /// <summary>
    /// An AR batch of new transactions.
    /// </summary>
    public class ARBatch : EntityBase<ARBatchKey>
    {
        public override ARBatchKey PrimaryKey
        {
            // Reuses the three deposit key parts and then adds Batch, so a batch is keyed under a
            // deposit rather than under a deposit item.
            get { return new ARBatchKey { BankAccount = BankAccount, DepositDate = DepositDate, DepositId = DepositId, Batch = Batch }; }
            // Copies all four parts; a null key throws before any field changes.
            set
            {
                BankAccount = value.BankAccount;
                DepositDate = value.DepositDate;
                DepositId = value.DepositId;
                Batch = value.Batch;
            }
        }

        public string BankAccount { get; set; }

        public DateTime DepositDate { get; set; }

        public string DepositId { get; set; }

        public string Batch { get; set; }

        public string ApplicationofOrigin { get; set; }

        public short BatchType { get; set; }

        public short BatchSource { get; set; }

        public string SourceDescription { get; set; }

        public string BatchDescription { get; set; }

        public DateTime BatchDate { get; set; }

        /// <summary>
        /// Entries and Amount sit beside EntriesPosted and AmountPosted as separate counts and
        /// sums; the uint entry counts cannot go below 0.
        /// </summary>
        public uint Entries { get; set; }

        public double Amount { get; set; }

        public uint EntriesPosted { get; set; }

        public double AmountPosted { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// The primary key of a <see cref="ARBatch"/>.
    /// </summary>
    public class ARBatchKey
    {
        public string BankAccount { get; set; }

        public DateTime DepositDate { get; set; }

        public string DepositId { get; set; }

        public string Batch { get; set; }
    }

    /// <summary>
    /// The general settings of the new AR transactions file (the last run).
    /// </summary>
    public class ARTGeneralSettings : EntityBase<short>
    {
        /// <summary>
        /// A plain auto-property key: the short is stored as given, with no other field behind it.
        /// </summary>
        public override short PrimaryKey { get; set; }

        /// <summary>
        /// A uint, the same type as ARTransaction.Run.
        /// </summary>
        public uint LastRun { get; set; }
    }

    /// <summary>
    /// The AR processing settings (the last batch).
    /// </summary>
    public class ARMProcessingSettings : EntityBase<short>
    {
        public override short PrimaryKey { get; set; }

        /// <summary>
        /// Stored as a string, the same type as ARBatch.Batch.
        /// </summary>
        public string LastBatch { get; set; }
    }

    /// <summary>
    /// The AR settings: year end, journals, balance sheet accounts, default prefix.
    /// </summary>
    public class ARMSettings : EntityBase<short>
    {
        public override short PrimaryKey { get; set; }

        /// <summary>
        /// Nullable, so the settings may hold no year-end date.
        /// </summary>
        public DateTime? YearEndDate { get; set; }

        public bool UsingTaxes { get; set; }

        /// <summary>
        /// Journal numbers are bytes (0 to 255), the same type as ARTransaction.GLJournal.
        /// </summary>
        public byte EnterCashReceiptsJournal { get; set; }

        public byte AdjustReceivablesJournal { get; set; }

        public byte EnterInvoicesJournal { get; set; }

        public byte FinanceChargeJournal { get; set; }

        public byte BillRetainageJournal { get; set; }

        public string BalanceSheetAccounts_AccountsReceivable { get; set; }

        public string BalanceSheetAccounts_RetainageReceivable { get; set; }

        public string BalanceSheetAccounts_CustomerCashReceipt { get; set; }

        public string BalanceSheetAccounts_OverbilledRetainage { get; set; }

        public string DefaultPrefix { get; set; }
    }

    /// <summary>
    /// A new AR transaction, waiting to be posted.
    /// </summary>
    public class ARTransaction : EntityBase<ARTransactionKey>
    {
        /// <summary>
        /// Six-part key: the deposit item key (BankAccount, DepositDate, DepositId, DepositItem)
        /// plus Run and Sequence. For example, item (B1, D, X, 5) in run 12, sequence 3 gives (B1,
        /// D, X, 5, 12, 3).
        /// </summary>
        public override ARTransactionKey PrimaryKey
        {
            get { return new ARTransactionKey { BankAccount = BankAccount, DepositDate = DepositDate, DepositId = DepositId, DepositItem = DepositItem, Run = Run, Sequence = Sequence }; }
            // Copies all six parts; a null key throws before any field changes.
            set
            {
                BankAccount = value.BankAccount;
                DepositDate = value.DepositDate;
                DepositId = value.DepositId;
                DepositItem = value.DepositItem;
                Run = value.Run;
                Sequence = value.Sequence;
            }
        }

        public string BankAccount { get; set; }

        public DateTime DepositDate { get; set; }

        public string DepositId { get; set; }

        public ushort DepositItem { get; set; }

        /// <summary>
        /// A uint, the same type as ARTGeneralSettings.LastRun.
        /// </summary>
        public uint Run { get; set; }

        public uint Sequence { get; set; }

        public string Customer { get; set; }

        /// <summary>
        /// Customer together with StatusType through DistSeq has the types of an
        /// ARDistributionKey's parts, but these are ordinary fields and not part of this
        /// transaction's key.
        /// </summary>
        public byte StatusType { get; set; }

        public DateTime StatusDate { get; set; }

        public ushort StatusSeq { get; set; }

        public ushort ActvtySeq { get; set; }

        public ushort DistSeq { get; set; }

        public DateTime TransactionDate { get; set; }

        public short TransactionType { get; set; }

        public short AmountType { get; set; }

        public string Invoice { get; set; }

        public string Draw { get; set; }

        /// <summary>
        /// ReferenceDate and TransactionDate are not nullable, so unset ones read as
        /// DateTime.MinValue; DueDate and DiscountDate are nullable.
        /// </summary>
        public DateTime ReferenceDate { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? DiscountDate { get; set; }

        /// <summary>
        /// The underscore names pair a number with its string form, as DepItemTypeNumber and
        /// DepItemType do on ARDepositItem.
        /// </summary>
        public short DepItemType_Number { get; set; }

        public string DepItemType { get; set; }

        public short CashReceiptType { get; set; }

        public string CashReceipt { get; set; }

        public short TypeAdjusted { get; set; }

        public short AdjustmentType_Number { get; set; }

        public string AdjustmentType { get; set; }

        public string Adjustment { get; set; }

        public short EditType { get; set; }

        public string Contract { get; set; }

        public string ContractItem { get; set; }

        public string Job { get; set; }

        public string Extra { get; set; }

        public string CostCode { get; set; }

        public string Category { get; set; }

        public string TaxGroup { get; set; }

        public string TaxID { get; set; }

        public string State { get; set; }

        public short ExemptStatus { get; set; }

        public double TaxRate { get; set; }

        public double Taxable { get; set; }

        public string APInvoice { get; set; }

        public ushort APDistSeq { get; set; }

        public string Reference { get; set; }

        public string Description { get; set; }

        public string DebitAccount_Accrual { get; set; }

        public string CreditAccount_Accrual { get; set; }

        public string RetainageAccount { get; set; }

        public string TaxRetainageAccount { get; set; }

        public string DebitAccount_Cash { get; set; }

        public string CreditAccount_Cash { get; set; }

        public string IntercompanyPayable { get; set; }

        public string IntercompanyReceivable { get; set; }

        public DateTime AccountingDate { get; set; }

        public byte GLJournal { get; set; }

        public double Units { get; set; }

        public double Amount { get; set; }

        public double Retainage { get; set; }

        public ushort EntryLine { get; set; }

        /// <summary>
        /// The five Related fields have the same types as the RelatedDist fields on ARDistribution;
        /// only RelatedStatusDate is nullable.
        /// </summary>
        public byte RelatedStatusType { get; set; }

        public DateTime? RelatedStatusDate { get; set; }

        public ushort RelatedStatusSeq { get; set; }

        public ushort RelatedActvtySeq { get; set; }

        public ushort RelatedDistSeq { get; set; }

        public DateTime? GenerationDate { get; set; }

        public uint GenerationSeq { get; set; }

        public string ApplicationofOrigin { get; set; }

        public string Batch { get; set; }

        public short BatchSource { get; set; }

        public string DPOriginalLocation { get; set; }

        public uint DPRunNumber { get; set; }

        public uint DPSequence { get; set; }

        public string SMWorkOrder { get; set; }

        public string SMWorkOrderItem { get; set; }

        public string LocationName { get; set; }

        public bool ChangeCustomer { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// The primary key of a <see cref="ARTransaction"/>.
    /// </summary>
    public class ARTransactionKey
    {
        public string BankAccount { get; set; }

        public DateTime DepositDate { get; set; }

        public string DepositId { get; set; }

        public ushort DepositItem { get; set; }

        public uint Run { get; set; }

        public uint Sequence { get; set; }
    }

    /// <summary>
    /// An electronic payment received through the payment gateway, and the deposit item it is linked to.
    /// </summary>
    public class ReceivableElectronicPayment : EntityBase<string>
    {
        /// <summary>
        /// Keyed by ElectronicPaymentID alone, which is the same kind of value that
        /// ARDepositItem.ElectronicPaymentID holds.
        /// </summary>
        public override string PrimaryKey
        {
            get { return ElectronicPaymentID; }
            set { ElectronicPaymentID = value; }
        }

        public string ElectronicPaymentID { get; set; }

        public string BankAccount { get; set; }

        public string Customer { get; set; }

        public string MerchantID { get; set; }

        public string MerchantKey { get; set; }

        public string TransactionID { get; set; }

        public string VANReference { get; set; }

        public string AuthCode { get; set; }

        public string AVSResult { get; set; }

        public string CVVResult { get; set; }

        public string AccountLastFour { get; set; }

        public string PaymentTypeID { get; set; }

        public string PaymentType { get; set; }

        public string PaymentDescription { get; set; }

        public double Amount { get; set; }

        public double TaxAmount { get; set; }

        public double ShippingAmount { get; set; }

        /// <summary>
        /// PaymentDate and PaymentTime are held as two separate nullable DateTime values.
        /// </summary>
        public DateTime? PaymentDate { get; set; }

        public DateTime? PaymentTime { get; set; }

        public string Reference1 { get; set; }

        public string PayerName { get; set; }

        public string FirstName { get; set; }

        public string MiddleInitial { get; set; }

        public string LastName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Country { get; set; }

        public string EmailAddress { get; set; }

        public string Telephone { get; set; }

        public string Fax { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Voided and Linked are independent flags, and this class sets neither from the deposit
        /// fields below.
        /// </summary>
        public bool Voided { get; set; }

        public bool Linked { get; set; }

        /// <summary>
        /// Nullable here, unlike in the deposit keys. Together with BankAccount, DepositId and
        /// DepositItem, it has the names of the four parts of an ARDepositItemKey.
        /// </summary>
        public DateTime? DepositDate { get; set; }

        public string DepositId { get; set; }

        public ushort DepositItem { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// An untyped ArrayList, so items come out as object and need a cast; it has no initializer
        /// and is null until assigned.
        /// </summary>
        public System.Collections.ArrayList Links { get; set; }
    }
}
