using System.Data;

namespace Sage.STO.AatrixQueryManager
{
	public partial class PRQueryManager
	{
		/// <summary>
		/// Retrieve the company name (CMPNAME of the company information); empty when there is none.
		/// </summary>
		/// <returns>Company name</returns>
		public string GetCompanyName()
		{
			if (_companyTable == null)
			{
				GetCompanyInformation();
			}
			return _companyTable != null && _companyTable.Rows.Count > 0 ? _companyTable.Rows[0].Field<string>("CMPNAME") ?? string.Empty : string.Empty;
		}
	}
}
