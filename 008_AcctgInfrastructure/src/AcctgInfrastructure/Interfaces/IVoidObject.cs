namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Interface for the SPS Void Object
    /// </summary>
    public interface IVoidObject
    {
        string MerchantID { get; set; }
        string MerchantKey { get; set; }
        string TransactionID { get; set; }
        string TransactionType { get; set; }
        string VANReference { get; set; }
    }
}
