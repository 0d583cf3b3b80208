using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Sage.Environment.Verification.Internal;

namespace Sage.Environment.Verification.ObjectModel
{
    /// <summary>
    /// Represents a specific system validation to be performed.
    /// </summary>
    public abstract class SystemCheck : MarshalByRefObject, ISystemCheck, IDetailsProvider
    {
        #region "Private vars"
        private readonly string _id;
        private readonly string _category;
        private readonly string _title;
        private Queue<IDetailsItem> _detailItems = new Queue<IDetailsItem>();
        private IArgumentProvider _argumentProvider;
        #endregion

        #region "Constructors"
        /// <summary>
        /// Initializes a new instance of <see cref="SystemCheck"/> with the given title while inheriting the category
        /// from an attribute on the containing assembly.
        /// </summary>
        /// <param name="title">
        /// <para>
        /// Specifies the title for the <see cref="SystemCheck"/>. This value cannot be <see langword="null" /> or an
        /// empty string.
        /// </para>
        /// </param>
        /// <remarks>
        /// <para>
        /// The <paramref name="title"/> should be exact steps of how to obtain the information needed
        /// for verification. For example: Control Panel -> Date and Time
        /// </para>
        /// </remarks>
        protected SystemCheck(string title)
        {
            _id = this.GetType().FullName;

            object[] attributeArray =
                this.GetType().Assembly.GetCustomAttributes(typeof(SystemCheckAssemblyAttribute), true);
            _category = (attributeArray[0] as SystemCheckAssemblyAttribute).Title;
            _title = title;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SystemCheck"/> with the given category and title.
        /// </summary>
        /// <param name="category">
        ///     Specifies the category for the <see cref="SystemCheck"/>. This value cannot be <see langword="null" /> or an
        ///     empty string.
        /// </param>
        /// <param name="title">
        /// <para>
        /// Specifies the title for the <see cref="SystemCheck"/>. This value cannot be <see langword="null" /> or an
        /// empty string.
        /// </para>
        /// </param>
        /// <remarks>
        /// <para>
        /// The <paramref name="title"/> should be exact steps of how to obtain the information needed
        /// for verification. For example: Control Panel -> Date and Time
        /// </para>
        /// </remarks>
        protected SystemCheck(string category, string title)
        {
            _id = this.GetType().FullName;
            _category = category;
            _title = title;
        }
        #endregion

        #region "Overrides"

        /// <summary>
        /// Initialize lifetime services, see http://msdn2.microsoft.com/en-us/library/system.marshalbyrefobject.initializelifetimeservice.aspx
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            // Return null to ensure the check stays alive forever (it will be garbage collected when the app domain unloads).
            return null;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the identifier intended to be used as the prefix when storing and retrieving values needed from an
        /// <see cref="IArgumentProvider"/>.
        /// </summary>
        /// <value>
        /// The identifier that can be used as the prefix when storing and retrieving values needed from an
        /// <see cref="IArgumentProvider"/>.
        /// </value>
        public string Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the value that is the combination of its category and title.
        /// </summary>
        /// <value>
        /// The value that is the combination of category and title.
        /// </value>
        public string Title
        {
            get { return _category + " - " + _title; }
        }

        /// <summary>
        /// Gets the <see cref="ISystemCheckResult"/> to be returned if the <see cref="SystemCheck"/>fails to complete.
        /// </summary>
        /// <value>
        /// The <see cref="ISystemCheckResult"/> to be returned if the <see cref="SystemCheck"/>fails to complete.
        /// </value>
        /// <remarks>
        /// <para>
        /// Most <see cref="SystemCheck"/> classes should be able to return the default <see cref="ISystemCheckResult"/> and not need to 
        /// be concerned with overriding this property.  However, for advanced scenarios where a more specific result is
        /// desired, the default result can be overridden via an override to this property.
        /// </para>
        /// <para>
        /// The default <see cref="ISystemCheckResult"/> simply provides a generic/expected message about what to do should a
        /// <see cref="SystemCheck"/>fail to complete. It is a 'Failed Result' with the <b>FailureInformation</b>
        /// having the 'Why' set to "STO internal error: SystemCheck failed to complete.".
        /// </para>
        /// </remarks>
        public virtual ISystemCheckResult AbnormalTerminationResult
        {
            get
            {
                return SystemCheckResult.CreateFailResult(this,
                                                          Internal.Strings.SystemCheckUnhandledException);
            }
        }

        /// <summary>
        /// Gets the <see cref="ISystemCheckResult"/> to be returned if an unhandled exception occurs while the 
        /// <see cref="SystemCheck"/> is executing.
        /// </summary>
        /// <value>
        /// The <see cref="ISystemCheckResult"/> to be returned if an unhandled exception occurs while the 
        /// <see cref="SystemCheck"/> is executing.
        /// </value>
        /// <remarks>
        /// <para>
        /// Most <see cref="SystemCheck"/> classes should be able to return the default <see cref="ISystemCheckResult"/> and not need to 
        /// be concerned with overriding this property.  However, for advanced scenarios where a more specific result is
        /// desired, the default result can be overridden via an override to this property.
        /// </para>
        /// <para>
        /// The default <see cref="ISystemCheckResult"/> simply provides a generic/expected message about what to do should a
        /// <see cref="SystemCheck"/> fail to complete. It is a 'Failed Result' with the <b>FailureInformation</b>
        /// having the 'Why' set to "STO internal error: SystemCheck failed to complete.".
        /// </para>
        /// </remarks>
        public virtual ISystemCheckResult UnhandledExceptionResult
        {
            get
            {
                return SystemCheckResult.CreateFailResult(this,
                                                          Internal.Strings.SystemCheckUnhandledException);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Executes the system validation and provides a <see cref="ISystemCheckResult"/> for the results of the operation.
        /// </summary>
        /// <param name="argumentProvider">
        /// The <see cref="IArgumentProvider"/> to be made available to the <see cref="SystemCheck"/>.
        /// </param>
        /// <returns>A <see cref="ISystemCheckResult"/> containing the results of the operation.</returns>
        /// <exception cref="ArgumentNotProvidedException">The <see cref="ISystemCheck"/> required an argument that wasn't provided by the <see cref="IArgumentProvider"/>.</exception>
        /// <remarks>
        /// The result returned to the caller will be the result returned by the <see cref="SystemCheck"/>. 
        /// Do not return a result from within a catch block, return the result while outside the try construct.
        /// If a <see cref="ThreadAbortException"/> occurs, the result will remain the same as it was in
        /// the try block.
        /// If any other exception occurs, the result returned to the caller will be the
        /// <see cref="UnhandledExceptionResult"/> from the <see cref="SystemCheck"/>.
        /// </remarks>
        public ISystemCheckResult Execute(IArgumentProvider argumentProvider)
        {
            ISystemCheckResult retVal = null;

            _detailItems.Clear();
            _argumentProvider = argumentProvider;

            try
            {
                retVal = DoExecute();
            }
            catch (ThreadAbortException)
            {
                // Let Framework handle it to ensure it happens correctly.
            }
                // Allow this to percolate to the caller.
            catch (ArgumentNotProvidedException)
            {
                throw;
            }
            catch (Exception exception)
            {
                AddDetailsNamedValueItem("Exception Message", exception.ToString());
                retVal = UnhandledExceptionResult;
            }

            return retVal;
        }


        /// <summary>
        /// Handles the click event of a rich text box's 'LinkClicked'
        /// </summary>
        /// <param name="parent">The form hosting the SSV</param>
        /// <param name="uri">
        /// A URI string in the format of 'ssv-check://verb/parameter'
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public virtual void HandleNavigationLink(Uri uri, Control parent)
        {
            if (uri.Host == "showhelp")
            {
                HandleShowHelpNavigationLink(uri, parent);
            }
        }

        #endregion

        #region Details related code

        /// <summary>
        /// Adds a <see cref="DetailsHeaderItem"/> to the collection of <see cref="DetailsItem"/>.
        /// </summary>
        /// <param name="value">
        /// The value to be added.
        /// </param>
        /// <remarks>
        /// Results in a call to <see cref="AddDetailsHeaderItem(string, bool)"/> passing
        /// <code>true</code> for <code>escapeXmlSpecialCharacters</code>.
        /// </remarks>
        public void AddDetailsHeaderItem(string value)
        {
            AddDetailsHeaderItem(value, true);
        }

        /// <summary>
        /// Adds a <see cref="DetailsHeaderItem"/> to the collection of <see cref="DetailsItem"/>.
        /// </summary>
        /// <param name="value">
        /// The value to be added.
        /// </param>
        /// <param name="escapeXmlSpecialCharacters">
        /// <code>true</code> if XML reserved characters should be escaped in the value, otherwise <code>false</code>.
        /// Similar to <see cref="HttpUtility.UrlEncode(string)"/>.
        /// </param>
        public void AddDetailsHeaderItem(string value, bool escapeXmlSpecialCharacters)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException(
                    string.Format(
                        Thread.CurrentThread.CurrentCulture,
                        Internal.Strings.EmptyStringErrorFormat, "value", typeof(SystemCheckResult).FullName + ".AddDetailsHeaderItem"), "value");
            }
            _detailItems.Enqueue(
                new DetailsHeaderItem(
                    escapeXmlSpecialCharacters ? XmlUtils.EscapeXmlSpecialCharcters(value) : value));
        }

        /// <summary>
        /// Adds a <see cref="DetailsItem"/> to the collection of <see cref="DetailsItem"/>.
        /// </summary>
        /// <param name="value">
        /// The value to be added.
        /// </param>
        /// <remarks>
        /// Results in a call to <see cref="AddDetailsItem(string, bool)"/> passing
        /// <code>true</code> for <code>escapeXmlSpecialCharacters</code>.
        /// </remarks>
        public void AddDetailsItem(string value)
        {
            AddDetailsItem(value, true);
        }

        /// <summary>
        /// Adds a <see cref="DetailsItem"/> to the collection of <see cref="DetailsItem"/>.
        /// </summary>
        /// <param name="value">
        /// The value to be added.
        /// </param>
        /// <param name="escapeXmlSpecialCharacters">
        /// <code>true</code> if XML reserved characters should be escaped in the value, otherwise 
        /// <code>false</code>. Similar to <see cref="HttpUtility.UrlEncode(string)"/>.
        /// </param>
        public void AddDetailsItem(string value, bool escapeXmlSpecialCharacters)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException(
                    string.Format(
                        Thread.CurrentThread.CurrentCulture,
                        Internal.Strings.EmptyStringErrorFormat, "value", typeof(SystemCheckResult).FullName + ".AddDetailsItem"), "value");
            }
            _detailItems.Enqueue(new DetailsItem(
                                     escapeXmlSpecialCharacters ? XmlUtils.EscapeXmlSpecialCharcters(value) : value));
        }

        /// <summary>
        /// Adds a name-value pair <see cref="DetailsItem"/> to the collection of <see cref="DetailsItem"/>.
        /// </summary>
        /// <param name="name">
        /// The name to be added.
        /// </param>
        /// <param name="value">
        /// The value associated with the name to be added.
        /// </param>
        /// <remarks>
        /// Results in a call to <see cref="AddDetailsNamedValueItem(string, string, bool)"/> passing
        /// <code>true</code> for <code>escapeXmlSpecialCharacters</code>.
        /// </remarks>
        public void AddDetailsNamedValueItem(string name, string value)
        {
            AddDetailsNamedValueItem(name, value, true);
        }

        /// <summary>
        /// Adds a name-value pair <see cref="DetailsItem"/> to the collection of <see cref="DetailsItem"/>.
        /// </summary>
        /// <param name="name">
        /// The name to be added.
        /// </param>
        /// <param name="value">
        /// The value associated with the name to be added.
        /// </param>
        /// <param name="escapeXmlSpecialCharacters">
        /// <code>true</code> if XML reserved characters should be escaped in the value, otherwise 
        /// <code>false</code>. Similar to <see cref="HttpUtility.UrlEncode(string)"/>.
        /// </param>
        public void AddDetailsNamedValueItem(string name, string value, bool escapeXmlSpecialCharacters)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException(
                    string.Format(
                        Thread.CurrentThread.CurrentCulture,
                        Internal.Strings.EmptyStringErrorFormat, "name", typeof(SystemCheckResult).FullName + ".AddDetailsNamedValueItem"), "name");
            }

            _detailItems.Enqueue(
                new DetailsNamedValueItem(
                    escapeXmlSpecialCharacters ? XmlUtils.EscapeXmlSpecialCharcters(name) : name,
                    escapeXmlSpecialCharacters ? XmlUtils.EscapeXmlSpecialCharcters(value) : value));
        }

        #endregion

        #region Argument related methods

        protected string GetStringArgument(string argumentName, string promptCaption, string promptMessage, string controlLabel)
        {
            return _argumentProvider.GetStringArgument(ArgumentUtils.GetScopeQualifiedArgumentName(Id, ArgumentScope.Private, argumentName), promptCaption, promptMessage, controlLabel);
        }

        protected string GetGlobalStringArgument(string argumentName, string promptCaption, string promptMessage, string controlLabel)
        {
            return _argumentProvider.GetStringArgument(ArgumentUtils.GetScopeQualifiedArgumentName(Id, ArgumentScope.Global, argumentName), promptCaption, promptMessage, controlLabel);
        }

        protected string GetChoiceArgument(string argumentName, string promptCaption, string promptMessage, string controlLabel, string[] choices)
        {
            return _argumentProvider.GetChoiceArgument(ArgumentUtils.GetScopeQualifiedArgumentName(Id, ArgumentScope.Private, argumentName), promptCaption, promptMessage, controlLabel, choices);
        }

        protected string GetGlobalChoiceArgument(string argumentName, string promptCaption, string promptMessage, string controlLabel, string[] choices)
        {
            return _argumentProvider.GetChoiceArgument(ArgumentUtils.GetScopeQualifiedArgumentName(Id, ArgumentScope.Global, argumentName), promptCaption, promptMessage, controlLabel, choices);
        }

        protected bool GetBooleanArgument(string argumentName, string promptCaption, string promptMessage)
        {
            return _argumentProvider.GetBooleanArgument(ArgumentUtils.GetScopeQualifiedArgumentName(Id, ArgumentScope.Private, argumentName), promptCaption, promptMessage);
        }

        protected bool GetGlobalBooleanArgument(string argumentName, string promptCaption, string promptMessage)
        {
            return _argumentProvider.GetBooleanArgument(ArgumentUtils.GetScopeQualifiedArgumentName(Id, ArgumentScope.Global, argumentName), promptCaption, promptMessage);
        }

        #endregion

        #region Common reporting methods

        /// <summary>
        /// Writes assembly information to the report.
        /// </summary>
        /// <param name="assembly">
        /// Specifies the assembly to report.
        /// </param>
        protected void ReportAssemblyInfoDetails(Assembly assembly)
        {
            AddDetailsHeaderItem(string.Format(CultureInfo.CurrentUICulture, "Assembly Info for '{0}'",
                                               assembly.GetName().Name));

            AddDetailsNamedValueItem("Codebase", assembly.GetName().CodeBase);
            AddDetailsNamedValueItem("Culture Info Display Name", assembly.GetName().CultureInfo.DisplayName);
            AddDetailsNamedValueItem("Flags", assembly.GetName().Flags.ToString());
            AddDetailsNamedValueItem("Full Name", assembly.GetName().FullName);
            AddDetailsNamedValueItem("Hash Algorithm", assembly.GetName().HashAlgorithm.ToString());
            AddDetailsNamedValueItem("Processor Architecture", assembly.GetName().ProcessorArchitecture.ToString());
            AddDetailsNamedValueItem("Version", assembly.GetName().Version.ToString());
            AddDetailsNamedValueItem("Global Assembly Cache", assembly.GlobalAssemblyCache.ToString());
            AddDetailsNamedValueItem("Image Runtime Version", assembly.ImageRuntimeVersion);
            AddDetailsNamedValueItem("Location", assembly.Location);
        }

        /// <summary>
        /// Writes the Win32 version information to the report.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected void ReportWin32VersionInfoDetails(string fileName)
        {
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(fileName);
            AddDetailsHeaderItem(string.Format(CultureInfo.CurrentUICulture, "File Version Info for for '{0}'",
                                               fileName));

            AddDetailsNamedValueItem("Comments", fileVersionInfo.Comments);
            AddDetailsNamedValueItem("Company Name", fileVersionInfo.CompanyName);
            AddDetailsNamedValueItem("File Description", fileVersionInfo.FileDescription);
            AddDetailsNamedValueItem("File Name", fileVersionInfo.FileName);
            AddDetailsNamedValueItem("File Version", fileVersionInfo.FileVersion);
            AddDetailsNamedValueItem("Internal Name", fileVersionInfo.InternalName);
            AddDetailsNamedValueItem("Is Debug", fileVersionInfo.IsDebug.ToString(Thread.CurrentThread.CurrentUICulture));
            AddDetailsNamedValueItem("Is Patched", fileVersionInfo.IsPatched.ToString(Thread.CurrentThread.CurrentUICulture));
            AddDetailsNamedValueItem("Is Pre Release",
                                     fileVersionInfo.IsPreRelease.ToString(Thread.CurrentThread.CurrentUICulture));
            AddDetailsNamedValueItem("Is Private Build",
                                     fileVersionInfo.IsPrivateBuild.ToString(Thread.CurrentThread.CurrentUICulture));
            AddDetailsNamedValueItem("Is Special Build",
                                     fileVersionInfo.IsSpecialBuild.ToString(Thread.CurrentThread.CurrentUICulture));
            AddDetailsNamedValueItem("Language", fileVersionInfo.Language);
            AddDetailsNamedValueItem("Legal Copyright", fileVersionInfo.LegalCopyright);
            AddDetailsNamedValueItem("Legal Trademarks", fileVersionInfo.LegalTrademarks);
            AddDetailsNamedValueItem("Original Filename", fileVersionInfo.OriginalFilename);
            AddDetailsNamedValueItem("Private Build", fileVersionInfo.PrivateBuild);
            AddDetailsNamedValueItem("Product Name", fileVersionInfo.ProductName);
            AddDetailsNamedValueItem("Product Version", fileVersionInfo.ProductVersion);
            AddDetailsNamedValueItem("Special Build", fileVersionInfo.SpecialBuild);
        }

        /// <summary>
        /// Formats a value to be presented as an external hyperlink. Typically used when hyperlinking to documents outside of STO.
        /// </summary>
        /// <param name="uri">The URI to be formatted.</param>
        /// <param name="displayText">The display text for the hyperlink.</param>
        /// <returns>The hyperlink tag.</returns>
        protected string FormatExternalHyperlink(string uri, string displayText)
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                "<a target='_blank' href='{0}'>{1}</a>",
                uri,
                displayText);
        }

        /// <summary>
        /// Formats a value to be presented as a hyperlink that provides access to the STO SystemVerifierTool Help support. 
        /// </summary>
        /// <param name="fullPathToHelpFile">
        /// Is the path to a CHM file.
        /// </param>
        /// <param name="displayText">Is the value to be displayed in the RichTextBox control.</param>
        /// <returns>
        /// Returns an STO proprietary hyperlink to SystemVerifierTool Help support.
        /// </returns>
        /// <remarks>
        /// <para>The <paramref name="fullPathToHelpFile"/> will default to the help file named SystemVerifierTool.chm 
        /// in the current directory.</para>
        /// </remarks>
        protected string FormatShowHelpHyperlink(string fullPathToHelpFile, string displayText)
        {
            return FormatShowHelpHyperlink(fullPathToHelpFile, null, displayText);
        }

        /// <summary>
        /// Formats a hyperlink value.
        /// </summary>
        /// <param name="fullPathToHelpFile">
        /// Is the path to a CHM file.
        /// </param>
        /// <param name="topic">Is a literal for the topic 
        /// documented within the CHM file.</param>
        /// <remarks>
        /// The <paramref name="fullPathToHelpFile"/> is the full path and file name for the CHM file 
        /// (which is essentially an HTML document) containing the documentation for a specific SystemCheck 
        /// (e.g. D:\Program Files - HomePage\General\SYSTEMVERIFIERTOOL.CHM).
        /// The <paramref name="topic"/> is a literal value provided by the author of the SystemCheck within 
        /// the CHM file containing the documentation for the SystemCheck 
        /// (e.g. TextFilesAreReadWriteAccessible).
        /// The resulting XML tag (e.g. 
        /// &lt;a href="file://C:\path_to\help_file.chm::/topic_name"="showhelp"&gt;'Help topic'&lt;/a&gt;) 
        /// works will work only if the browsing histories (IE and FireFox) are cleared first.
        /// </remarks>
        public static string FormatShowHelpHyperlink(string fullPathToHelpFile, string topic, string displayText)
        {
            if (string.IsNullOrEmpty(fullPathToHelpFile))
            {
                throw new ArgumentException(
                    string.Format(
                        Thread.CurrentThread.CurrentCulture,
                        Internal.Strings.EmptyStringErrorFormat, "fullPathToHelpFile", typeof(SystemCheckResult).FullName + ".FormatShowHelpHyperlink"), "fullPathToHelpFile");
            }

            if (string.IsNullOrEmpty(displayText))
            {
                throw new ArgumentException(
                    string.Format(
                        Thread.CurrentThread.CurrentCulture,
                        Internal.Strings.EmptyStringErrorFormat, "displayText", typeof(SystemCheckResult).FullName + ".FormatShowHelpHyperlink"), "displayText");
            }

            string urlValue = fullPathToHelpFile;
            urlValue = urlValue.Replace('\\', '/');

            if (!string.IsNullOrEmpty(topic))
            {
                urlValue = urlValue + string.Format("::/{0}", topic);
            }
            return string.Format(
                CultureInfo.InvariantCulture,
                "<a href='ssv-check://showhelp/{0}'>{1}</a>", urlValue, displayText);
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// Gets the details information for this <see cref="SystemCheck"/>.
        /// </summary>
        /// <value>
        /// The readonly collection of the details.
        /// </value>
        public ReadOnlyCollection<IDetailsItem> DetailItems
        {
            get { return Array.AsReadOnly(_detailItems.ToArray()); }
        }

        #endregion

        #region Private Methods

        private void HandleShowHelpNavigationLink(Uri uri, Control parent)
        {
            string fullPathToHelpFile;
            string topic;
            ProcessShowHelpUri(uri, out fullPathToHelpFile, out topic);

            if (!string.IsNullOrEmpty(fullPathToHelpFile))
            {
                try
                {
                    Uri uriRef = new Uri(fullPathToHelpFile);
                    if (!File.Exists(uriRef.LocalPath))
                    {
                        MessageBox.Show(
                                parent,
                                string.Format(CultureInfo.CurrentCulture,
                                              Internal.Strings.MessageBox_HelpFileNotFoundFormat,
                                              uriRef.LocalPath),
                            Internal.Strings.MessageBox_HelpFileNotFoundCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        return;
                    }
                }
                catch (UriFormatException)
                {
                    // Assume the file we're dealing with is local for now.
                }

                try
                {
                    if (!string.IsNullOrEmpty(topic))
                    {
                        System.Windows.Forms.Help.ShowHelp(parent, fullPathToHelpFile,
                                               HelpNavigator.Topic, topic);
                    }
                    else
                    {
                        System.Windows.Forms.Help.ShowHelp(parent, fullPathToHelpFile);
                    }
                }
                catch
                {}
            }
        }

        private void ProcessShowHelpUri(Uri uri, out string fullPathToHelpFile, out string topic)
        {
            fullPathToHelpFile = string.Empty;
            topic = string.Empty;

            if (string.IsNullOrEmpty(uri.ToString()))
            {
                throw new ArgumentException(
                    string.Format(
                        Thread.CurrentThread.CurrentCulture,
                        Internal.Strings.EmptyStringErrorFormat, "uri.ToString()", typeof(SystemCheckResult).FullName + ".ProcessShowHelpUri"), "uri.ToString()");
            }

            System.Text.RegularExpressions.Regex r =
                new System.Text.RegularExpressions.Regex("^'?ssv-check://showhelp/(.+)'?$");
            System.Text.RegularExpressions.GroupCollection collection = r.Match(uri.ToString()).Groups;

            if (collection.Count > 1)
            {
                fullPathToHelpFile = collection[1].Value;

                string[] arr = fullPathToHelpFile.Split(new[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                if (arr != null && arr.Length > 0)
                {
                    fullPathToHelpFile = arr[0];
                    if (arr.Length > 1)
                    {
                        topic = arr[1];
                    }
                }
            }

            if (!fullPathToHelpFile.StartsWith("file:", true, CultureInfo.CurrentCulture))
            {
                fullPathToHelpFile = "file://" + fullPathToHelpFile;
            }
        }

        #endregion

        /// <summary>
        /// Executes the system validation and provides a <see cref="ISystemCheckResult"/> for the results of the operation.
        /// </summary>
        /// <returns>A <see cref="ISystemCheckResult"/> containing the results of the operation.</returns>
        /// <exception cref="ArgumentNotProvidedException">The <see cref="ISystemCheck"/> required an argument that wasn't provided by the <see cref="IArgumentProvider"/>.</exception>
        /// <remarks>
        /// <para>
        /// Each SystemCheck class is responsible for specifying what <see cref="ISystemCheckResult.State">result state</see> should be
        /// returned. In most situations, a default result will be needed to represent the majority cases in which an
        /// unexpected error occurs preventing the check from running to completion. This default result will then be returned
        /// from any unhandled exception that might occur during the execution of the check. For example:
        /// </para>
        /// <code lang="c#">
        /// protected override ISystemCheckResult DoExecute()
        /// {
        ///     string value = null;
        ///     ISystemCheckResult result =
        ///         SystemCheckResult.CreateErrorResult(this, FailureCauses.UnhandledExceptionEncountered, Strings.UnexpectedExceptionCheckFailure);
        /// 
        ///     // NOTE: This try-catch is an expected idiom; always provide exception handling to ensure check failures are handled gracefully.
        ///     try
        ///     {
        ///         value = File.ReadAllText(GetOption(ConfigSettingOption.FilePath));
        ///         return SystemCheckResult.CreateFailResult(this, Constants.VALUE_FOUND_DID_NOT_MATCH_EXPECTED_FORMAT, Strings.ValueFoundDidNotMatchExpectedFormat,
        ///             new SystemCheckFailureInfo(Strings.CheckCfgFileConfiguration));
        ///     }
        ///     catch (FileNotFoundException ex)
        ///     {
        ///         result = SystemCheckResult.CreateFailResult(this, Constants.VALUE_NOT_FOUND, Strings.EventReceiverFileNotFound, 
        ///             new SystemCheckFailureInfo(Strings.CheckEventReceiverWriteAccess));
        ///     }
        ///     // NOTE: Any unexpected exception-types should be allowed to bubble outward.
        /// 
        ///     return result;
        /// }
        /// </code>
        /// </remarks>
        protected abstract ISystemCheckResult DoExecute();
    }
}
