/*
 * Covers linking payroll taxes to Aatrix tax types. It moves links from the older XML file into
 * the group tables, prints the mapping report, and adds a group through the TaxMapper form. Each
 * instance builds the company through MakeCompany and passes its output folder to LinkManager and
 * TaxMapper. Groups are seeded with Add and read back through PRQueryManager or SQL.
 */
using System;
using System.IO;
using System.Linq;
using PdfSharp.Pdf.IO;
using PRUtility;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixQueryManager;
using Xunit;
using static Enterprise.Tests.Aatrix.PayrollFormTests;

namespace Enterprise.Tests.Aatrix
{
    public class TaxMappingTests
    {
        private readonly string _aatrixFolder = MakeCompany("12-3456789");

        [Fact]
        public void TaxLinksOfTheOlderFileBecomeAatrixGroups()
        {
            // The file holds two links: one to the company's CASUI_E tax, and one to a NONE id
            // that matches no tax set up in the company.
            File.WriteAllText(Path.Combine(_aatrixFolder, LinkManager.TaxMappingFileName), "<TaxMapping><TaxLink TaxID=\"CASUI_E\" TaxType=\"1047\"/><TaxLink TaxID=\"NONE\" TaxType=\"1\"/></TaxMapping>");

            new LinkManager(_aatrixFolder).MoveTaxLinksFromXmlToPRS();

            PRQueryManager qm = new PRQueryManager();
            qm.BuildAatrixGroupTables();
            // Exactly one group results. Its id is the tax id, its state comes from that tax's
            // TXSTCDE, its type is the 1047 of the link, and it is active.
            Assert.Equal(new object[] { "CASUI_E", "CA", (ushort)1047, true }, new[] { "AXGRPID", "AXSTATE", "AXTYPE", "AXACTIV" }.Select(c => qm.AatrixGroupTable.Rows.Cast<System.Data.DataRow>().Single()[c]));
            // The item row pairs the group id with the same tax id and level 1.
            Assert.Equal(new object[] { "CASUI_E", "CASUI_E", (short)1 }, qm.AatrixGroupItemTable.Rows[0].ItemArray);
            // After the move, the XML file no longer exists.
            Assert.False(File.Exists(Path.Combine(_aatrixFolder, LinkManager.TaxMappingFileName)));
        }

        [Fact]
        public void MappingReportIsWrittenAndOpened()
        {
            Add("PRS_SYSTEM_AATRIX_GROUP", "AXGRPID", "CASUI", "AXGDESC", "CA unemployment", "AXSTATE", "CA", "AXTYPE", (ushort)1047, "AXSUBJ", (short)1, "AXACTIV", true);
            Add("PRS_SYSTEM_AATRIX_GROUP_ITEM", "AIGRPID", "CASUI", "AIPRID", "CASUI_E", "AILEVEL", (short)1);
            // Mono opens no PDF viewer: the report says so in a message box, which the timer closes.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true })
            {
                // Each tick closes every open form, including the message box, so CreateJournal
                // can return. The timer is disposed once it does.
                timer.Tick += (sender, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList().ForEach(f => f.Close());
                new TaxMappingReport().CreateJournal("Link Aatrix Tax Types");
            }

            string pdf = Path.Combine(Setup.DataFolderPath, "Link Aatrix Tax Types Report.pdf");
            // The report is named after its title plus " Report.pdf" in the data folder and must
            // have exactly one page.
            Assert.Equal(1, PdfReader.Open(pdf, PdfDocumentOpenMode.Import).PageCount);
        }

        [Fact]
        public void AddNewThenSaveKeepsTheFirstGroupAndAddsASecond()
        {
            Add("PRS_SYSTEM_AATRIX_GROUP", "AXGRPID", "CASUI", "AXGDESC", "CA unemployment", "AXSTATE", "CA", "AXTYPE", (ushort)1047, "AXSUBJ", (short)1, "AXACTIV", true);
            using (TaxMapper mapper = new TaxMapper(_aatrixFolder))
            {
                mapper.Show();
                ((System.Windows.Forms.ToolStrip)mapper.Controls.Find("toolStrip", true)[0]).Items["InsertToolStripButton"].PerformClick();
                mapper.Controls.Find("groupIdTextBox", true)[0].Text = "SFLOC";
                ((System.Windows.Forms.Button)mapper.Controls.Find("saveButton", true)[0]).PerformClick();
            }

            // In SQLite, a NULL AXGDESC would turn the concatenation into NULL, and group_concat
            // would drop it. So "SFLOC:" requires the new group to be stored with an empty
            // description, next to the unchanged first group.
            Assert.Equal("CASUI:CA unemployment|SFLOC:", TestData.Scalar(Setup.DataFolderPath, "SELECT group_concat(AXGRPID || ':' || AXGDESC, '|') FROM PRS_SYSTEM_AATRIX_GROUP"));
        }
    }
}
