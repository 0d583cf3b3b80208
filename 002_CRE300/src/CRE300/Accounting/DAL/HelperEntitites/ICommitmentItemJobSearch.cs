namespace Sage.CRE300.Accounting.DAL.HelperEntitites
{
    /// <summary>
    /// Search entity for a job on a commitment item
    /// </summary>
    internal interface ICommitmentItemJobSearch
    {
        string Commitment { get; set; }

        ushort ItemNumber { get; set; }

        string Job { get; set; }
    }
}
