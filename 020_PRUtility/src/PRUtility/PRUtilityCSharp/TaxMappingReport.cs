/*
 * Builds and opens a PDF report that lists each Aatrix tax group with its settings and the tax
 * rates mapped to it. CreateJournal creates the formatting service, adds a centred title header,
 * then adds the body sections, saves the journal under Setup.DataFolderPath and opens it through
 * the shell. AddBody reads the group and group-item tables from PRQueryManager and the system tax
 * table from PRAatrixUtility. It also reads an optional TaxTable.xml to turn numeric tax types
 * into names. Failures are logged and shown in a message box rather than rethrown.
 */
using System;
using Sage.Business.CRE;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixQueryManager;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Linq;

namespace PRUtility
{
    class TaxMappingReport
    {
        /// <summary>
        /// Set only in CreateJournal; AddHeader and AddBody build their sections with it, so they
        /// depend on CreateJournal having run first.
        /// </summary>
        private FormattingService _formattingService;
        private const string TITLE = "AATRIX TAX TYPE MAPPINGS";

        #region Public Methods
        public void CreateJournal(string windowTitle)
        {
            try
            {
                // Create Journal Service
                this._formattingService = new FormattingService();
                // For example, a windowTitle of "Tax Mapping" gives "Tax Mapping Report.pdf".
                var journalName = string.Concat(windowTitle, " Report.pdf");

                string journalPath = Path.Combine(Setup.DataFolderPath, journalName);
                var service = new JournalService();

                // Add Header Sections
                this.AddHeader(service);

                // Add Body Sections
                this.AddBody(service);

                // Save Journal
                string path = service.SaveToFile(journalPath, true);

                // Open the file
                try
                {
                    // Opening has its own catch, so a failure here still leaves the saved report
                    // on disk, and the message tells the user its path.
                    System.Diagnostics.Process.Start(path);
                }
                catch (Exception ex)
                {
                    Log.WriteLogMessage(ex.Message, Sage.Logging.LogSeverity.Error, Setup.TaskTitle);
                    MessageBox.Show("Failed to open " + path + ". Please see the Log for details.", Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                // Covers any failure while building or saving the report; only the exception
                // message is logged.
                Log.WriteLogMessage(e.Message, Sage.Logging.LogSeverity.Error, Setup.TaskTitle);
                MessageBox.Show("Failed to create report. Please see the Log for details.", Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Private Methods
        private void AddHeader(Sage.Business.CRE.JournalService service)
        {
            var titleFormat = new JournalStringFormat();
            titleFormat.Bold = true;

            var titleSection = new SectionWithColumns(_formattingService);
            titleSection.AddColumn("title", 100);
            // The bold, centred format applies only to the title; the two blank lines after it use
            // default formatting and leave space below the title.
            titleFormat.Format.Alignment = StringAlignment.Center;

            ISection section = titleSection;
            section.Columns["title"].AddText(TITLE, titleFormat);
            section.Columns["title"].AddText(" ");
            section.Columns["title"].AddText(" ");

            service.AddHeader(section);
        }

        private void AddBody(Sage.Business.CRE.JournalService service)
        {
            var bodyFormat = new Sage.Business.CRE.JournalStringFormat();
            bodyFormat.Bold = true;

            var bodyDataFormat = new Sage.Business.CRE.JournalStringFormat();
            bodyDataFormat.Bold = false;

            var pqm = new PRQueryManager();
            // Must run before the two table properties below are read, since it fills them.
            pqm.BuildAatrixGroupTables();
            DataTable aatrixGroups = pqm.AatrixGroupTable;
            DataTable aatrixGroupItems = pqm.AatrixGroupItemTable;

            DataTable systemTaxTable = PRAatrixUtility.SystemTaxTable;

            // AATRIX system tax type table
            string filePath = Path.Combine(Setup.pathToAatrixApp, "TaxTable.xml");
            DataTable aatrixTaxTypes = null;
            // If the file is missing, or it has no TaxItem table, aatrixTaxTypes stays null and
            // every group's tax type cell shows a single space.
            if (File.Exists(filePath))
            {
                DataSet ds = new DataSet();
                ds.ReadXml(filePath);
                aatrixTaxTypes = ds.Tables["TaxItem"];
            }

            // Each group gets a 35/65 label-and-value section, followed by an item section only
            // when items exist.
            foreach (DataRow group in aatrixGroups.Rows)
            {
                var groupSection = new SectionWithColumns(_formattingService);
                groupSection.AddColumn("heading", 35);
                groupSection.AddColumn("data", 65);
                ISection section = groupSection;

                // Group Heading
                section.Columns["heading"].AddText("Aatrix Group:", bodyFormat);
                section.Columns["data"].AddText(group.Field<string>("AXGRPID"), bodyDataFormat);

                // Description
                section.Columns["heading"].AddText("Description:", bodyFormat);
                section.Columns["data"].AddText(group.Field<string>("AXGDESC"), bodyDataFormat);

                // State
                section.Columns["heading"].AddText("State:", bodyFormat);
                section.Columns["data"].AddText(group.Field<string>("AXSTATE"), bodyDataFormat);

                // Aatrix tax type
                section.Columns["heading"].AddText("Aatrix Tax Type:", bodyFormat);
                string aatrixTax = " ";
                if (aatrixTaxTypes != null)
                {
                    // AXTYPE is read as UInt16 and matched as text against the taxType column. For
                    // example, 5 gives the filter "taxType = '5'", and the first match's name is
                    // used.
                    UInt32 taxType = group.Field<UInt16>("AXTYPE");
                    string expr = string.Format("{0} = '{1}'", "taxType", taxType.ToString());
                    DataRow[] foundTaxTypes = aatrixTaxTypes.Select(expr);
                    if (foundTaxTypes.Any())
                    {
                        aatrixTax = foundTaxTypes[0].Field<string>("name");
                    }
                }

                section.Columns["data"].AddText(aatrixTax, bodyDataFormat);

                // Employer id
                section.Columns["heading"].AddText("Employer id:", bodyFormat);
                section.Columns["data"].AddText(group.Field<string>("AXEMPID"), bodyDataFormat);

                // W-2 Description
                section.Columns["heading"].AddText("W-2 Description:", bodyFormat);
                section.Columns["data"].AddText(group.Field<string>("AXW2DES"), bodyDataFormat);

                // Use subject - to
                section.Columns["heading"].AddText("Use Subject – To:", bodyFormat);
                // An AXSUBJ of 2 shows HIGH; any other value shows SUM.
                string useSubject = (group.Field<Int16>("AXSUBJ") == 2) ? "HIGH" : "SUM";
                section.Columns["data"].AddText(useSubject, bodyDataFormat);

                // Active
                section.Columns["heading"].AddText("Active:", bodyFormat);
                var isActive = group.Field<Boolean>("AXACTIV");
                var active = isActive ? "Yes" : "No";
                section.Columns["data"].AddText(active, bodyDataFormat);

                section.Columns["heading"].AddText(" "); // add some blank space
                section.Columns["heading"].AddText("Group Items:", bodyFormat);

                // The group section is added before its items so the items print beneath it. A
                // group with no items still ends with the "Group Items:" label and nothing under
                // it.
                service.AddSection(section);

                // got to the next column section
                var groupId = group.Field<string>("AXGRPID");
                // The group id is escaped before it is embedded in the quoted filter expression,
                // so a quote in the id does not break the Select syntax.
                var expression = String.Format("{0} = '{1}'", "AIGRPID", Setup.MakeStringSafeForSQL(groupId));
                var foundRows = aatrixGroupItems.Select(expression);
                if (foundRows.Any())
                {
                    var aatrixGroupSection = new SectionWithColumns(_formattingService);
                    // The widths total 100 (8+25+23+44), the same total as the group and title
                    // sections. The Tab column only holds blanks and works as an indent.
                    aatrixGroupSection.AddColumn("Tab", (float)8);
                    aatrixGroupSection.AddColumn("TaxRate", 25);
                    aatrixGroupSection.AddColumn("TaxLevel", (float)23);
                    aatrixGroupSection.AddColumn("Description", (float)44);

                    ISection sectionItems = aatrixGroupSection;

                    // Every row adds one entry to each of the four columns, including a blank Tab
                    // entry. This keeps the columns at equal entry counts, so values stay on the
                    // same row.
                    sectionItems.Columns["Tab"].AddText("  ");
                    sectionItems.Columns["TaxRate"].AddText("Tax Rate", bodyFormat);
                    sectionItems.Columns["TaxLevel"].AddText("Tax Level", bodyFormat);
                    sectionItems.Columns["Description"].AddText("Description", bodyFormat);
                    foreach (DataRow groupItem in foundRows)
                    {
                        sectionItems.Columns["Tab"].AddText("  ");
                        sectionItems.Columns["TaxRate"].AddText(groupItem.Field<string>("AIPRID"), bodyDataFormat);

                        var taxLevel = groupItem.Field<Int16>("AILEVEL");
                        // An AILEVEL of 2 shows LOC; any other value shows ST.
                        var tl = taxLevel == 2 ? "LOC" : "ST";
                        sectionItems.Columns["TaxLevel"].AddText(tl, bodyDataFormat);

                        var pq = String.Format("{0} = '{1}'", "TXID", Setup.MakeStringSafeForSQL(groupItem.Field<string>("AIPRID")));
                        var foundSys = systemTaxTable.Select(pq);

                        // When no system tax row has a matching TXID, a blank is added instead, so
                        // the Description column keeps the same entry count as the others.
                        if (foundSys.Count() > 0)
                        {
                            sectionItems.Columns["Description"].AddText(foundSys[0].Field<string>("TXDESC"), bodyDataFormat);
                        }
                        else
                        {
                            sectionItems.Columns["Description"].AddText("  ");
                        }
                    }

                    // Two trailing blank entries add space after the item list before the next
                    // group.
                    sectionItems.Columns["Tab"].AddText("  ");
                    sectionItems.Columns["Tab"].AddText("  "); 

                    service.AddSection(sectionItems);
                }
            }
        }
        #endregion
    }
}
