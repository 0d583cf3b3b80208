namespace Sage.CRE300.Accounting.DAL
{
    /// <summary>
    /// Column names of the PR Aatrix group table
    /// </summary>
    public static class PRAatrixGroupCol
    {
        public const string AXGRPID = "AXGRPID";
        public const string AXGDESC = "AXGDESC";
        public const string AXSTATE = "AXSTATE";
        public const string AXTYPE = "AXTYPE";
        public const string AXEMPID = "AXEMPID";
        public const string AXW2DES = "AXW2DES";
        public const string AXSUBJ = "AXSUBJ";
        public const string AXACTIV = "AXACTIV";
    }

    /// <summary>
    /// Column names of the PR Aatrix group item table
    /// </summary>
    public static class PRAatrixGroupItemCol
    {
        public const string AIGRPID = "AIGRPID";
        public const string AIPRID = "AIPRID";
        public const string AILEVEL = "AILEVEL";
    }
}
