namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Interface used by the SPSManager when returning void responses.
    /// </summary>
    public interface IVoidResponseObject
    {
        bool UnexpectedError { get; set; }
        int StatusCode { get; set; }
        string StatusDescription { get; set; }
        string ResponseIndicator { get; set; }
        string ResponseCode { get; set; }
        string ResponseMessage { get; set; }
        string FriendlyMessage { get; set; }
    }
}
