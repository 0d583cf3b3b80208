using System;
using System.Windows.Forms;

namespace Sage.STO.AatrixIntegration
{
    /// <summary>
    /// The "Link to" window that links the payroll taxes to the Aatrix tax types. Issue 12 writes its jobs; here only
    /// what the form selection calls: the tax mapping file it moves into the payroll system file, which is never written now.
    /// </summary>
    public class LinkManager : Form
    {
        /// <summary>The file of an older release holding the tax links, in the company's Aatrix folder.</summary>
        public const String TaxMappingFileName = "TaxMapping.xml";

        public LinkManager(String companyAatrixFolder)
        {
            Text = "Link to";
        }

        /// <summary>Moves the links of <see cref="TaxMappingFileName"/> into the payroll system file (issue 12).</summary>
        public void MoveTaxLinksFromXmlToPRS()
        {
            throw new NotImplementedException("Tax links are issue 12.");
        }
    }

    /// <summary>The window that maps the payroll tax rates to Aatrix (issue 12 writes its jobs).</summary>
    public class TaxMapper : Form
    {
        public TaxMapper(String companyAatrixFolder)
        {
            Text = "Map Tax Rates";
        }
    }
}
