namespace Sage.Environment.Verification.Internal
{
    using System;

    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Strings()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sage.Environment.Verification.Internal.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string BelowMinimumIntErrorFormat
        {
            get
            {
                return ResourceManager.GetString("BelowMinimumIntErrorFormat", resourceCulture);
            }
        }

        internal static string EmptyStringErrorFormat
        {
            get
            {
                return ResourceManager.GetString("EmptyStringErrorFormat", resourceCulture);
            }
        }

        internal static string FileFoundFormat
        {
            get
            {
                return ResourceManager.GetString("FileFoundFormat", resourceCulture);
            }
        }

        internal static string FileNotFoundFormat
        {
            get
            {
                return ResourceManager.GetString("FileNotFoundFormat", resourceCulture);
            }
        }

        internal static string FixIsAvailable
        {
            get
            {
                return ResourceManager.GetString("FixIsAvailable", resourceCulture);
            }
        }

        internal static string InvalidAnchorTagErrorFormat
        {
            get
            {
                return ResourceManager.GetString("InvalidAnchorTagErrorFormat", resourceCulture);
            }
        }

        internal static string MessageBox_HelpFileNotFoundCaption
        {
            get
            {
                return ResourceManager.GetString("MessageBox_HelpFileNotFoundCaption", resourceCulture);
            }
        }

        internal static string MessageBox_HelpFileNotFoundFormat
        {
            get
            {
                return ResourceManager.GetString("MessageBox_HelpFileNotFoundFormat", resourceCulture);
            }
        }

        internal static string NullReferenceErrorFormat
        {
            get
            {
                return ResourceManager.GetString("NullReferenceErrorFormat", resourceCulture);
            }
        }

        internal static string RequiredFilesCheckFailed
        {
            get
            {
                return ResourceManager.GetString("RequiredFilesCheckFailed", resourceCulture);
            }
        }

        internal static string RequiredFilesCheckPassed
        {
            get
            {
                return ResourceManager.GetString("RequiredFilesCheckPassed", resourceCulture);
            }
        }

        internal static string RequiredFilesCheckTitle
        {
            get
            {
                return ResourceManager.GetString("RequiredFilesCheckTitle", resourceCulture);
            }
        }

        internal static string RequiredFilesFix
        {
            get
            {
                return ResourceManager.GetString("RequiredFilesFix", resourceCulture);
            }
        }

        internal static string SSVSettingsFile
        {
            get
            {
                return ResourceManager.GetString("SSVSettingsFile", resourceCulture);
            }
        }

        internal static string SystemCheckUnhandledException
        {
            get
            {
                return ResourceManager.GetString("SystemCheckUnhandledException", resourceCulture);
            }
        }
    }
}
