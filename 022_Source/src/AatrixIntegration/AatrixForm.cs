using System;

namespace Sage.STO.AatrixIntegration
{
    /// <summary>
    /// One form of an Aatrix form list. A list line holds tab-separated columns: form name, display name,
    /// jurisdiction (FED, a state code, CAN; empty for HR forms), product (PR, HR), two unused columns,
    /// form type (<see cref="FormType"/> value), reporting period (<see cref="ReportPeriod"/> value), description.
    /// </summary>
    public class AatrixForm
    {
        #region Constructors

        public AatrixForm(String line)
        {
            String[] columns = line.Split('\t');
            FormName = columns[0];
            DisplayName = columns[1];
            Jurisdiction = columns[2];
            FormType = (FormType)Int32.Parse(columns[6]);
            ReportingPeriod = (ReportPeriod)Int32.Parse(columns[7]);
            Description = columns[8];
        }

        public AatrixForm(AatrixForm form)
        {
            FormName = form.FormName;
            DisplayName = form.DisplayName;
            Jurisdiction = form.Jurisdiction;
            FormType = form.FormType;
            ReportingPeriod = form.ReportingPeriod;
            Description = form.Description;
        }

        #endregion

        #region Properties

        public String FormName { get; private set; }

        public String DisplayName { get; private set; }

        public String Jurisdiction { get; private set; }

        public FormType FormType { get; private set; }

        public ReportPeriod ReportingPeriod { get; private set; }

        public String Description { get; private set; }

        #endregion

        /// <summary>
        /// The list boxes show the display name.
        /// </summary>
        public override String ToString()
        {
            return DisplayName;
        }
    }
}
