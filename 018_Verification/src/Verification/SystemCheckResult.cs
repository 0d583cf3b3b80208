using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Sage.Environment.Verification.Internal;
using Sage.Environment.Verification.ObjectModel;


namespace Sage.Environment.Verification
{


/// <summary>
/// The immutable results of the execution of an <see cref="ISystemCheck"/>.
/// </summary>
/// <remarks>
/// <para>
/// An instance of this class is a part of every <see cref="VerificationResult"/> instance.
/// </para>
/// <para>
/// The allowable range of values for each instance property is specified in the XML schema located at
/// \\*product code*\\Integration\\VerificationToolLibrary\\SystemCheckResult.xsd.
/// </para>
/// </remarks>
[Serializable]
public sealed class SystemCheckResult : ISystemCheckResult
    {

    #region Factory Methods

    public static SystemCheckResult CreatePassResult(ISystemCheck systemCheck, string resultSummaryDescription)
        {
        return SystemCheckResult.CreatePassResult(systemCheck, resultSummaryDescription, null);
        }


    public static SystemCheckResult CreatePassResult(
        ISystemCheck systemCheck,
        string resultSummaryDescription,
        ReadOnlyCollection<IDetailsItem> detailItems)
        {
        //
        // If the caller did not supply detailItems, ask the systemCheck if it produced any.
        //

        if(detailItems == null)
            {
            //
            // Even due to the mandatory nature of the ISystemCheck.Execute() method, some systemCheck
            // instances may be IDetailsProvider and some may not be.  First determine if this systemCheck
            // is a details provider, and if so, retrieve its produced details.
            //

            if(systemCheck is IDetailsProvider)
                {
                detailItems = (systemCheck as IDetailsProvider).DetailItems;
                }
            }

        return new SystemCheckResult(
            systemCheck.Id,
            systemCheck.Title,
            SystemCheckResultCode.Pass,
            resultSummaryDescription,
            detailItems);
        }


    public static SystemCheckResult CreateFailResult(ISystemCheck systemCheck, string resultSummaryDescription)
        {
        return CreateFailResult(
            systemCheck, 
            resultSummaryDescription,
            new List<IDetailsItem>().AsReadOnly(), 
            null);
        }


    public static SystemCheckResult CreateFailResult(
        ISystemCheck systemCheck,
        string resultSummaryDescription,
        ISystemCheckFailureInfo failureInfo)
        {
        return CreateFailResult(
            systemCheck,
            resultSummaryDescription,
            new List<IDetailsItem>().AsReadOnly(),
            failureInfo);
        }


    public static SystemCheckResult CreateFailResult(
        ISystemCheck systemCheck,
        string resultSummaryDescription,
        ReadOnlyCollection<IDetailsItem> detailItems)
        {
        return CreateFailResult(systemCheck, resultSummaryDescription, detailItems, null);
        }


    public static SystemCheckResult CreateFailResult(
        ISystemCheck systemCheck,
        string resultSummaryDescription,
        ReadOnlyCollection<string> simpleStringDetailItems)
        {
        List<IDetailsItem> detailsItems = new List<IDetailsItem>();

        foreach(string simpleStringDetailItem in simpleStringDetailItems)
            {
            detailsItems.Add(new DetailsItem(simpleStringDetailItem));
            }

        return CreateFailResult(
            systemCheck,
            resultSummaryDescription,
            detailsItems.AsReadOnly(),
            null);
        }


    public static SystemCheckResult CreateFailResult(
        ISystemCheck systemCheck,
        string resultSummaryDescription,
        ReadOnlyCollection<IDetailsItem> detailItems,
        ISystemCheckFailureInfo failureInfo)
        {
        //
        // If the caller did not supply detailItems, ask the systemCheck if it produced any.
        //

        if((detailItems == null) || (detailItems.Count == 0))
            {
            //
            // Even due to the mandatory nature of the ISystemCheck.Execute() method, some systemCheck
            // instances may be IDetailsProvider and some may not be.  First determine if this systemCheck
            // is a details provider, and if so, retrieve its produced details.
            //

            if(systemCheck is IDetailsProvider)
                {
                detailItems = (systemCheck as IDetailsProvider).DetailItems;
                }
            }

        return new SystemCheckResult(
            systemCheck.Id,
            systemCheck.Title,
            SystemCheckResultCode.Fail,
            resultSummaryDescription,
            detailItems,
            failureInfo);
        }


    public static SystemCheckResult CreateFailResult(
        ISystemCheck systemCheck,
        string resultSummaryDescription,
        ReadOnlyCollection<string> simpleStringDetailItems,
        ISystemCheckFailureInfo failureInfo)
        {
        List<IDetailsItem> detailsItems = new List<IDetailsItem>();

        foreach(string simpleStringDetailItem in simpleStringDetailItems)
            {
            detailsItems.Add(new DetailsItem(simpleStringDetailItem));
            }

        return CreateFailResult(
            systemCheck,
            resultSummaryDescription,
            detailsItems.AsReadOnly(),
            failureInfo);
        }


    public static SystemCheckResult CreateSoftErrorResult(
        ISystemCheck systemCheck,
        string resultSummaryDescription,
        ReadOnlyCollection<IDetailsItem> detailItems)
        {
        //
        // If the caller did not supply detailItems, ask the systemCheck if it produced any.
        //

        if((detailItems == null) || (detailItems.Count == 0))
            {
            //
            // Even due to the mandatory nature of the ISystemCheck.Execute() method, some systemCheck
            // instances may be IDetailsProvider and some may not be.  First determine if this systemCheck
            // is a details provider, and if so, retrieve its produced details.
            //

            if(systemCheck is IDetailsProvider)
                {
                detailItems = (systemCheck as IDetailsProvider).DetailItems;
                }
            }

        return new SystemCheckResult(
            systemCheck.Id,
            systemCheck.Title,
            SystemCheckResultCode.SoftError,
            resultSummaryDescription,
            detailItems,
            null);
        }
    #endregion Factory Methods


    #region Constructors

    public SystemCheckResult(
        string systemCheckId,
        string systemCheckTitle,
        SystemCheckResultCode resultCode,
        string resultSummaryDescription,
        ReadOnlyCollection<IDetailsItem> detailItems) 
            : this(systemCheckId, systemCheckTitle, resultCode, resultSummaryDescription, detailItems, null)
        {
        // no additional logic necessary
        }


    public SystemCheckResult(
        string systemCheckId,
        string systemCheckTitle,
        SystemCheckResultCode resultCode,
        string resultSummaryDescription,
        ReadOnlyCollection<IDetailsItem> detailItems,
        ISystemCheckFailureInfo failureInfo)
        {
        #region Pre-condition validation

        if(String.IsNullOrEmpty(systemCheckId))
            {
            string error = string.Format(
                CultureInfo.CurrentCulture,
                Strings.EmptyStringErrorFormat,
                "systemCheckId",
                typeof (SystemCheckResult).FullName + "..ctor");

            throw new ArgumentException(error, "systemCheckId");
            }

        if(String.IsNullOrEmpty(systemCheckTitle))
            {
            string error = string.Format(
                CultureInfo.CurrentCulture,
                Strings.EmptyStringErrorFormat,
                "systemCheckTitle",
                typeof (SystemCheckResult).FullName + "..ctor");

            throw new ArgumentException(error, "systemCheckTitle");
            }

        if(String.IsNullOrEmpty(resultSummaryDescription))
            {
            string error = string.Format(
                CultureInfo.CurrentCulture,
                Strings.EmptyStringErrorFormat,
                "resultSummaryDescription",
                typeof (SystemCheckResult).FullName + "..ctor");

            throw new ArgumentException(error, "resultSummaryDescription");
            }

        #endregion Pre-condition validation

        _systemCheckId            = systemCheckId;
        _systemCheckTitle         = systemCheckTitle;
        _resultCode               = resultCode;
        _resultSummaryDescription = resultSummaryDescription;
        _detailItems              = detailItems;
        _failureInfo              = failureInfo;

        Validate(resultSummaryDescription, "resultSummaryDescription");

        //
        // This line is protected against being called if _failureInfo is null
        // because of the short-circuit feature of the && operator.
        //

        if(_failureInfo != null && !String.IsNullOrEmpty(_failureInfo.HowToFixProblem))
            {
            Validate(_failureInfo.HowToFixProblem, "failureInfo.HowToFixProblem");
            }

        //
        // Verify that the XML generated from the detail items is legal.
        //

        StringBuilder stringBuilder = new StringBuilder();
        XmlTextWriter xmlTextWriter = new XmlTextWriter(
            new StringWriter(stringBuilder, Thread.CurrentThread.CurrentUICulture));
        
        xmlTextWriter.Formatting = Formatting.None;

        if(_detailItems != null)
            {
            foreach(IDetailsItem detailsItem in _detailItems)
                {
                detailsItem.RenderAsXml(xmlTextWriter);
                }
            }

        xmlTextWriter.Flush();
        xmlTextWriter.Close();

        Validate(stringBuilder.ToString(), "detailItems");
        }
    #endregion Constructors


    #region Properties

    public string SystemCheckId
        {
        get { return _systemCheckId; }
        }


    public string SystemCheckTitle
        {
        get { return _systemCheckTitle; }
        }


    public SystemCheckResultCode ResultCode
        {
        get { return _resultCode; }
        }


    public string ResultSummaryDescription
        {
        get { return _resultSummaryDescription; }
        }


    public ReadOnlyCollection<IDetailsItem> DetailItems
        {
        get { return _detailItems; }
        }


    public ISystemCheckFailureInfo FailureInfo
        {
        get { return _failureInfo; }
        }
    #endregion Properties


    #region Private Methods

    /// <summary>
    /// Validates that the text contains only approved anchor tags.
    /// </summary>
    /// <param name="text">The text to be validated.</param>
    /// <param name="argumentName">The name of the argument the text came from (for use in error messages).</param>
    private void Validate(string text, string argumentName)
        {
        //
        // The only anchor syntax allowed in the description is for ssv-check protocol.
        //

        text = XmlUtils.UnescapeXmlSpecialCharcters(text);

        MatchCollection matchCollection = Regex.Matches(
            text,
            @"<a[^>]+href\s*=\s*[^>]*\s*>[^<]*</a\s*>",
            RegexOptions.IgnoreCase);

        foreach(Match match in matchCollection)
            {
            if(!Regex.IsMatch(
                match.Value,
                @"<a[^>]+href\s*=\s*'ssv-check://[^>]*\s*>[^<]*</a\s*>",
                RegexOptions.IgnoreCase) &&
                !Regex.IsMatch(
                match.Value, @"<a[^>]+target='_blank'[^>]+href\s*=\s*[^>]*\s*>",
                RegexOptions.IgnoreCase))
                {
                string error = String.Format(
                    CultureInfo.CurrentCulture,
                    Strings.InvalidAnchorTagErrorFormat,
                    argumentName,
                    typeof (SystemCheckResult).FullName + ".Validate",
                    match.Value);

                throw new ArgumentException(error, argumentName);
                }
            }
        }
    #endregion Private Methods


    #region Private Data Fields

    private readonly string _systemCheckId;
    private readonly string _systemCheckTitle;

    private readonly SystemCheckResultCode          _resultCode;
    private readonly string                         _resultSummaryDescription;
    private readonly ReadOnlyCollection<IDetailsItem> _detailItems;
    private readonly ISystemCheckFailureInfo        _failureInfo;
    #endregion Private Data Fields
}
}
