namespace Sage.CRE300.Accounting.DAL
{
    /// <summary>
    /// Record numbers of the PR system file (System.PRS)
    /// </summary>
    public static class PRSystemDefs
    {
        public static int AatrixGroupRecordNum = 10;

        public static int AatrixGroupItemRecordNum = 11;
    }
}
