/*
 * Holds string constants naming the columns of a group table and a group-item table, plus an enum
 * of tax levels.
 */
namespace PRUtility
{
    public class AatrixGroupConstants
    {
        public AatrixGroupConstants() { }
        public enum TaxLevels
        {
            /// <summary>
            /// Zero is the enum default, so an unset tax level reads as INVALID.
            /// </summary>
            INVALID = 0,
            FEDERAL = 1,
            STATE = 2,
            LOCAL = 3
        }
        public static string AatrixGroupId = "AatrixGroupId";
        public static string GroupDescription = "GroupDescription";
        public static string AatrixTaxCode = "AatrixTaxCode";
        public static string W2Description = "W2Description";
        public static string EmployerId = "EmployerId";
        public static string SubjectToUsage = "UseSubjectTo";
        public static string TaxLevel = "TaxLevel";
        public static string GroupIsActive = "GroupIsActive";

        /// <summary>
        /// Same text as AatrixGroupId, so both tables share one column name for the group key.
        /// </summary>
        public static string AatrixGroupTaxesId = "AatrixGroupId";
        /// <summary>
        /// The column text is "PRItemId", not the constant's name.
        /// </summary>
        public static string PRTaxId = "PRItemId";

        public static string AatrixGroupDataTableName = "PRS_SYSTEM_AATRIX_GROUP";
        public static string AatrixGroupTaxesDataTableName = "PRS_SYSTEM_AATRIX_GROUP_ITEM";
    }
}
