using System.Reflection;
using System.Resources;

namespace Sage.Business.CRE.ProjectManagement
{
	/// <summary>
	/// Provides the string resources of the project management business layer.
	/// </summary>
	public class PJBusinessResources
	{
		ResourceManager _resources;
		FormattingService _fs;

		public PJBusinessResources()
		{
			_fs = new FormattingService();
		}

		/// <summary>
		/// Gets a resource string with its descriptions replaced.
		/// </summary>
		/// <param name="id">Resource identifier.</param>
		/// <returns>The resource string.</returns>
		public string GetString(string id)
		{
			return _fs.ReplaceDescriptions(Resources.GetString(id));
		}

		private ResourceManager Resources
		{
			get
			{
				if (_resources == null)
				{
					_resources = new ResourceManager("Sage.Business.CRE.ProjectManagement.Resources.StringTable", Assembly.GetExecutingAssembly());
				}
				return _resources;
			}
		}
	}
}
