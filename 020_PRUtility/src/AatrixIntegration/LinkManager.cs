using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sage.STO.AatrixQueryManager;

namespace Sage.STO.AatrixIntegration
{
    /// <summary>
    /// The tax links of an older release: the file <see cref="TaxMappingFileName"/> in the company's Aatrix folder linked each
    /// payroll tax to an Aatrix tax type; <see cref="MoveTaxLinksFromXmlToPRS"/> makes them Aatrix groups of the payroll system file.
    /// </summary>
    public class LinkManager : Form
    {
        /// <summary>The file of an older release holding the tax links (TaxLink elements: TaxID, TaxType), in the company's Aatrix folder.</summary>
        public const String TaxMappingFileName = "TaxMapping.xml";

        private readonly String _companyAatrixFolder;

        public LinkManager(String companyAatrixFolder)
        {
            _companyAatrixFolder = companyAatrixFolder;
            Text = "Link Aatrix Tax Types";
        }

        /// <summary>
        /// Makes each link of the tax mapping file an active Aatrix group named after its tax (unless the group exists), then
        /// renames the file to "TaxMapping.xml.moved" so the links are moved once.
        /// </summary>
        public void MoveTaxLinksFromXmlToPRS()
        {
            String path = Path.Combine(_companyAatrixFolder, TaxMappingFileName);
            DataSet links = new DataSet();
            links.ReadXml(path);
            PRQueryManager qm = new PRQueryManager();
            qm.BuildTaxTablesForMapping();
            DataTable linkTable = links.Tables["TaxLink"];
            DataTable systemTaxes = qm.GetSystemTaxTable();
            foreach (DataRow link in linkTable == null ? new DataRow[0] : linkTable.Select())
            {
                String taxId = Convert.ToString(link["TaxID"]);
                DataRow tax = qm.StateAndLocalTaxTable.Select("TXID = '" + Setup.MakeStringSafeForSQL(taxId) + "'").FirstOrDefault();
                if (tax == null || qm.AatrixGroupTable.Select("AXGRPID = '" + Setup.MakeStringSafeForSQL(taxId) + "'").Any())
                {
                    continue;
                }
                DataRow group = qm.AatrixGroupTable.NewRow();
                group["AXGRPID"] = taxId;
                group["AXGDESC"] = tax["TXDESC"];
                group["AXSTATE"] = systemTaxes.Select("TXID = '" + Setup.MakeStringSafeForSQL(taxId) + "'")[0]["TXSTCDE"];
                group["AXTYPE"] = Convert.ToUInt16(link["TaxType"]);
                group["AXSUBJ"] = (short)1;
                group["AXACTIV"] = true;
                qm.SaveAatrixGroup(group, new[] { new KeyValuePair<string, short>(taxId, (short)(Convert.ToInt16(tax["TXLEV"]) - 1)) });
            }
            File.Move(path, path + ".moved");
        }
    }
}
