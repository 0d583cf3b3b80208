namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// AP invoice general settings
    /// </summary>
    public interface IAPIGeneral
    {
        double LastInvLWQuickReceive { get; set; }
    }
}
