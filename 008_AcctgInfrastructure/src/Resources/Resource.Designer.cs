namespace Sage.CRE300.AcctgInfrastructure.Resources {
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Resource {
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resource() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sage.CRE300.AcctgInfrastructure.Resources.Resource", typeof(Resource).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		internal static string ApplicationID_AU {
			get {
				return ResourceManager.GetString("ApplicationID_AU", resourceCulture);
			}
		}
		
		internal static string ApplicationID_CA {
			get {
				return ResourceManager.GetString("ApplicationID_CA", resourceCulture);
			}
		}
		
		internal static string ApplicationID_US {
			get {
				return ResourceManager.GetString("ApplicationID_US", resourceCulture);
			}
		}
		
		internal static string CountryFile {
			get {
				return ResourceManager.GetString("CountryFile", resourceCulture);
			}
		}
		
		internal static string IDS_SPS_CLOSED_PERIOD_NOT_ALLOWED {
			get {
				return ResourceManager.GetString("IDS_SPS_CLOSED_PERIOD_NOT_ALLOWED", resourceCulture);
			}
		}
		
		internal static string IDS_SPS_DEPOSIT_DATE_MORE_THAN_YEAR_BEYOND {
			get {
				return ResourceManager.GetString("IDS_SPS_DEPOSIT_DATE_MORE_THAN_YEAR_BEYOND", resourceCulture);
			}
		}
		
		internal static string IDS_SPS_ENTRY_TO_CLOSED_GL_PERIOD {
			get {
				return ResourceManager.GetString("IDS_SPS_ENTRY_TO_CLOSED_GL_PERIOD", resourceCulture);
			}
		}
		
		internal static string IDS_SPS_ENTRY_TO_FUTURE_GL_PERIOD {
			get {
				return ResourceManager.GetString("IDS_SPS_ENTRY_TO_FUTURE_GL_PERIOD", resourceCulture);
			}
		}
		
		internal static string LanguageID {
			get {
				return ResourceManager.GetString("LanguageID", resourceCulture);
			}
		}
	}
}
