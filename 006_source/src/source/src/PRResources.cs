using System.Text;
using System.Resources;
using System.Reflection;
using Sage.Business.AOF;

namespace Sage.Business.CRE.Payroll
{
	/// <summary>
	/// Encapsulate reading strings from the string table.
	/// </summary>
	public sealed class StringTable
	{
		// prevent construction of this class
		private StringTable()
		{
		}

		/// <summary>
		/// Get a string from the string table.
		/// </summary>
		/// <param name="stringId">The string ID to retrieve.</param>
		/// <returns>The string from the string table.</returns>
		public static string GetString(string stringId)
		{
			ResourceManager rm = new ResourceManager(
				"Sage.Business.CRE.Payroll.Resources.StringTable", Assembly.GetExecutingAssembly());
			FormattingService formattingService = new FormattingService();
			return formattingService.ReplaceDescriptions(rm.GetString(stringId));
		}
	}
}
