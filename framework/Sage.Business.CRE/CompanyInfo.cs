using System;
using System.Data;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.Business.CRE
{
    /// <summary>
    /// How the company keeps its books.
    /// </summary>
    public enum AccountingMethodEnum
    {
        Accrual,
        CashOnly,
        AccrualAndCash,
        // The other names 005 uses for the same methods.
        AccrualBasis = Accrual,
        AcctgOnly = Accrual,
        CashBasis = CashOnly,
        Cash = CashOnly
    }

    /// <summary>
    /// The company's settings that the applications share.
    /// </summary>
    public interface ICompanyInfo
    {
        AccountingMethodEnum AccountingMethod { get; }

        string CompanyName { get; }
    }

    /// <summary>
    /// Reads the company information of the session's folder from its control file (table <c>TS_CONTROL_FILE</c>, application GL;
    /// the company's name from the first application row that holds one).
    /// </summary>
    public class CompanyInfoServices
    {
        public ICompanyInfo GetCompanyInfo()
        {
            object method = ControlFile.Read("GL", "ACCTGMETHOD");
            using (var command = CompanyDatabase.Open(CRESessionFactory.GetCRESession().CompanyDataFolder).CreateCommand("SELECT [COMPANYNAME] FROM [TS_CONTROL_FILE] WHERE [COMPANYNAME] <> '' LIMIT 1"))
            {
                return new CompanyInfo { AccountingMethod = method == null ? AccountingMethodEnum.Accrual : (AccountingMethodEnum)Convert.ToInt32(method), CompanyName = Convert.ToString(command.ExecuteScalar()) };
            }
        }

        private class CompanyInfo : ICompanyInfo
        {
            public AccountingMethodEnum AccountingMethod { get; set; }

            public string CompanyName { get; set; }
        }
    }

    /// <summary>
    /// An interface from one application to another.
    /// </summary>
    public interface IAppInterface
    {
    }

    /// <summary>
    /// The interfaces between the applications: the control file row of an application lists (column <c>INTERFACES</c>,
    /// separated by ';') the applications it interfaces to.
    /// </summary>
    public class AppInterfaceServices
    {
        public bool GetActiveInterfaceInfo(string fromApp, string toApp, out IAppInterface interfaceInfo)
        {
            interfaceInfo = null;
            string interfaces = ControlFile.Read(fromApp, "INTERFACES") as string;
            if (string.IsNullOrEmpty(interfaces) || Array.IndexOf(interfaces.ToUpperInvariant().Split(';'), toApp.ToUpperInvariant()) < 0)
            {
                return false;
            }
            interfaceInfo = new AppInterface();
            return true;
        }

        private class AppInterface : IAppInterface
        {
        }
    }

    /// <summary>
    /// The custom lists of the company's fields (table <c>TS_CUSTOM_LIST</c>), as tables of field code, item number and value.
    /// </summary>
    public partial class FormattingService
    {
        private readonly string _dataFolder;

        public FormattingService()
            : this(CRESessionFactory.GetCRESession().CompanyDataFolder, string.Empty, string.Empty)
        {
        }

        public FormattingService(string dataFolder, string userName, string password)
        {
            _dataFolder = dataFolder;
        }

        /// <summary>
        /// A field's custom list: the blank item (item 0) first, then the stored items in item order with blank values
        /// left out; column 2 holds the value.
        /// </summary>
        public DataTable GetSanitizedCustomListForFieldCode(int fieldCode)
        {
            DataTable table = new DataTable("CustomList");
            table.Columns.Add("FieldCode", typeof(int));
            table.Columns.Add("Item", typeof(short));
            table.Columns.Add("Value", typeof(string));
            table.Rows.Add(fieldCode, (short)0, string.Empty);
            using (var command = CompanyDatabase.Open(_dataFolder).CreateCommand("SELECT [FIELDCODE], [ITEM], [VALUE] FROM [TS_CUSTOM_LIST] WHERE [FIELDCODE] = @code AND TRIM([VALUE]) <> '' ORDER BY [ITEM]"))
            {
                command.Parameters.AddWithValue("@code", fieldCode);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        table.Rows.Add(Convert.ToInt32(reader[0]), Convert.ToInt16(reader[1]), Convert.ToString(reader[2]));
                    }
                }
            }
            return table;
        }
    }

    /// <summary>
    /// A column of an application's row in the control file of the session's folder.
    /// </summary>
    internal static class ControlFile
    {
        internal static object Read(string app, string column)
        {
            using (var command = CompanyDatabase.Open(CRESessionFactory.GetCRESession().CompanyDataFolder).CreateCommand("SELECT [" + column + "] FROM [TS_CONTROL_FILE] WHERE [APPABBR] = @app"))
            {
                command.Parameters.AddWithValue("@app", app);
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }
    }
}
