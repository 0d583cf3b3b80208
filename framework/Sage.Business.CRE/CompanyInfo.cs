using System;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.Business.CRE
{
    /// <summary>
    /// The company's settings that the applications share.
    /// </summary>
    public interface ICompanyInfo
    {
        string CompanyName { get; }
    }

    /// <summary>
    /// Reads the company information of the session's folder from its control file (table <c>TS_CONTROL_FILE</c>: the first application row that names the company).
    /// </summary>
    public class CompanyInfoServices
    {
        public ICompanyInfo GetCompanyInfo()
        {
            using (var command = CompanyDatabase.Open(CRESessionFactory.GetCRESession().CompanyDataFolder).CreateCommand("SELECT [COMPANYNAME] FROM [TS_CONTROL_FILE] WHERE [COMPANYNAME] <> '' LIMIT 1"))
            {
                return new CompanyInfo { CompanyName = Convert.ToString(command.ExecuteScalar()) };
            }
        }

        private class CompanyInfo : ICompanyInfo
        {
            public string CompanyName { get; set; }
        }
    }
}
