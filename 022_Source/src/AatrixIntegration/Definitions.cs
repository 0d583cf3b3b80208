/*
 * Gives each Aatrix record type a static Definition method that returns its field list, and adds
 * two typed maps for writing values into records. Records with an enum layout build their list
 * through AssemblerMap.Definition from the record's three-letter declarator and its enum type. The
 * remaining records return an array holding only the declarator. GENMap and ESIMap let callers set
 * a field by enum member instead of by string.
 */
using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definitions

    // Field lists of the records whose layout is their eXXX enum.
    internal class AGG { internal static String[] Definition() { return AssemblerMap.Definition("AGG", typeof(eAGG)); } }
    internal class ALE { internal static String[] Definition() { return AssemblerMap.Definition("ALE", typeof(eALE)); } }
    internal class CJI { internal static String[] Definition() { return AssemblerMap.Definition("CJI", typeof(eCJI)); } }
    internal class CFB { internal static String[] Definition() { return AssemblerMap.Definition("CFB", typeof(eCFB)); } }
    internal class DGE { internal static String[] Definition() { return AssemblerMap.Definition("DGE", typeof(eDGE)); } }
    internal class ECI { internal static String[] Definition() { return AssemblerMap.Definition("ECI", typeof(eECI)); } }
    internal class ECV { internal static String[] Definition() { return AssemblerMap.Definition("ECV", typeof(eECV)); } }
    internal class EMP { internal static String[] Definition() { return AssemblerMap.Definition("EMP", typeof(eEMP)); } }
    internal class GEN { internal static String[] Definition() { return AssemblerMap.Definition("GEN", typeof(eGEN)); } }
    internal class ESI { internal static String[] Definition() { return AssemblerMap.Definition("ESI", typeof(eESI)); } }
    internal class EFB { internal static String[] Definition() { return AssemblerMap.Definition("EFB", typeof(eEFB)); } }

    // Records that no caller writes: the declarator only.
    internal class PYR { internal static String[] Definition() { return new[] { "PYR" }; } }
    internal class RCP { internal static String[] Definition() { return new[] { "RCP" }; } }
    internal class RIG { internal static String[] Definition() { return new[] { "RIG" }; } }
    internal class RIS { internal static String[] Definition() { return new[] { "RIS" }; } }
    internal class RDG { internal static String[] Definition() { return new[] { "RDG" }; } }
    internal class RDS { internal static String[] Definition() { return new[] { "RDS" }; } }
    internal class RMG { internal static String[] Definition() { return new[] { "RMG" }; } }
    internal class RMS { internal static String[] Definition() { return new[] { "RMS" }; } }
    internal class T50 { internal static String[] Definition() { return new[] { "T50" }; } }

    #endregion

    public class GENMap : AssemblerMap
    {
        public void SetData(eGEN fieldName, string value)
        {
            // For a defined member, enum ToString yields the member name, so the string key passed
            // to AssemblerMap.SetData is the field name exactly as spelled in eGEN.
            SetData(fieldName.ToString(), value);
        }
    }

    public class ESIMap : AssemblerMap
    {
        public void SetData(eESI fieldName, string value)
        {
            // This is the same conversion as in GENMap, keyed by the eESI member name.
            SetData(fieldName.ToString(), value);
        }
    }
}
