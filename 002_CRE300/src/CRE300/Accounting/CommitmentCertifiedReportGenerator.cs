using System.Windows.Forms;

namespace Sage.CRE300.Accounting
{
        //delegate to a method that generates reports
        public delegate void CommitmentCertifiedReportGenerator(string commitment, JCMasterRepository jcmr, APMasterRepository apmr);
 
}
