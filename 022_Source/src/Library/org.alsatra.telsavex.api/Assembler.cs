using System;
using System.Text;
using Sage.STO.AatrixIntegration.Assemblers;

namespace Sage.STO.AatrixIntegration
{
    /// <summary>
    /// The Assembler class is responsible for taking xxxxMap objects and turning them into the data strings that are needed by Aatrix.
    /// </summary>
    public class Assembler
    {
        /// <summary>
        /// An enumeration of all the Aatrix record types that we're supporting
        /// </summary>
        public enum eRecordType
        {
            AGG = 0,
            ALE = 1,
            CMP = 2,
            GTO = 3,
            CSI = 4,
            CSP = 5,
            CLI = 6,
            CLP = 7,
            CJI = 8,
            CFB = 9,
            DGE = 10,
            ECI = 11,
            ECV = 12,
            EMP = 13,
            GEN = 14,
            ESI = 15,
            ELI = 16,
            EJW = 17,
            EFB = 18,
            EFF = 19,
            FFD = 20,
            OCP = 21,
            PYR = 22,
            RCP = 23,
            RIG = 24,
            RIS = 25,
            RDG = 26,
            RDS = 27,
            RMG = 28,
            RMS = 29,
            ROE = 30,
            T50 = 31,
        }

        /// <summary>
        /// Returns a string containing all the data from the specified AatrixMap object, using the map's associated RecordType, record field layout, and
        /// applying the correct tab delimiter between each piece of data.  No crlf characters are inserted in the return string.
        /// </summary>
        /// <param name="recordType">A valid record type from the Assembler.eRecordType enumeration.</param>
        /// <param name="dataMap">A valid AatrixMap object of a type that uses the Aatrix RecordType specified in the recordType parameter.</param>
        public static String GenerateRecordFile(Assembler.eRecordType recordType, AssemblerMap dataMap)
        {
            // Grab the appropriate definition based on the record type
            String[] definition = GetRecordDefiniton(recordType);

            // Get the data from the AatrixMap based on the order defined in the record definition, and append tabs
            StringBuilder sb = new StringBuilder();
            sb.Append(definition[0] + "\t");
            for (int x = 1; x < definition.Length; x++)
            {
                sb.Append(dataMap.GetData(definition[x]) + "\t");
            }

            // Remove the last tab
            string record = sb.ToString();
            return record.Substring(0, record.Length - 1);
        }

        /// <summary>
        /// Returns a string array containing the record definition for the specified record type.
        /// </summary>
        /// <param name="recordType">A valid record type from the Assembler.eRecordType enumeration.</param>
        private static String[] GetRecordDefiniton(eRecordType recordType)
        {
            switch (recordType)
            {
                case eRecordType.AGG: { return AGG.Definition(); }
                case eRecordType.ALE: { return ALE.Definition(); }
                case eRecordType.CMP: { return CMP.Definition(); }
                case eRecordType.CSI: { return CSI.Definition(); }
                case eRecordType.CSP: { return CSP.Definition(); }
                case eRecordType.CLI: { return CLI.Definition(); }
                case eRecordType.CLP: { return CLP.Definition(); }
                case eRecordType.CJI: { return CJI.Definition(); }
                case eRecordType.CFB: { return CFB.Definition(); }
                case eRecordType.DGE: { return DGE.Definition(); }
                case eRecordType.ECI: { return ECI.Definition(); }
                case eRecordType.ECV: { return ECV.Definition(); }
                case eRecordType.EMP: { return EMP.Definition(); }
                case eRecordType.GEN: { return GEN.Definition(); }
                case eRecordType.ESI: { return ESI.Definition(); }
                case eRecordType.ELI: { return ELI.Definition(); }
                case eRecordType.EJW: { return EJW.Definition(); }
                case eRecordType.EFB: { return EFB.Definition(); }
                case eRecordType.EFF: { return EFF.Definition(); }
                case eRecordType.FFD: { return FFD.Definition(); }
                case eRecordType.OCP: { return OCP.Definition(); }
                case eRecordType.GTO: { return GTO.Definition(); }
                case eRecordType.PYR: { return PYR.Definition(); }
                case eRecordType.RCP: { return RCP.Definition(); }
                case eRecordType.RIG: { return RIG.Definition(); }
                case eRecordType.RIS: { return RIS.Definition(); }
                case eRecordType.RDG: { return RDG.Definition(); }
                case eRecordType.RDS: { return RDS.Definition(); }
                case eRecordType.RMG: { return RMG.Definition(); }
                case eRecordType.RMS: { return RMS.Definition(); }
                case eRecordType.ROE: { return ROE.Definition(); }                
                case eRecordType.T50: { return T50.Definition(); }
                default: { return null; }
            }
        }
    }
}
