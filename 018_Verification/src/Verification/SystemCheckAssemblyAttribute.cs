using System;
using System.Globalization;
using Sage.Environment.Verification.Internal;


namespace Sage.Environment.Verification
{
/// <summary>
/// Assembly-level attribute for tagging which interface is to act as the factory class for manufacturing
/// <see cref="ISystemCheck"/> instances, and other parameters.
/// </summary>
/// <remarks>
/// The allowable range of values for each instance property is specified in the XML schema located at
/// \\*product code*\\Integration\\VerificationToolLibrary\\VerificationToolLibrary.xsd.
/// </remarks>
[AttributeUsage(AttributeTargets.Assembly)]
public sealed class SystemCheckAssemblyAttribute : Attribute
    {
    /// <summary>
    /// Creates an instance of System.Attribute for use in tagging an assembly for discovery by the SSV.
    /// </summary>
    /// <param name="systemCheckFactoryType">
    /// The type of the class that implements ISystemCheckFactory.
    /// </param>
    /// <param name="title">
    /// The human-friendly title of the system check performed by the system checks discovered
    /// in the assembly.
    /// </param>
    /// <param name="executionTier">The execution tier to which the system check type belongs.</param>
    public SystemCheckAssemblyAttribute(Type systemCheckFactoryType, string title, ExecutionTier executionTier)
        {
        #region Pre-condition validation

        if(systemCheckFactoryType == null)
            {
            string error = String.Format(
                CultureInfo.CurrentUICulture,
                Strings.NullReferenceErrorFormat,
                "systemCheckFactoryType",
                typeof (SystemCheckAssemblyAttribute).FullName + "..ctor");

            throw new ArgumentNullException("systemCheckFactoryType", error);
            }
        #endregion Pre-condition validation

        _executionTier = executionTier;
        _title = title;
        _systemCheckFactoryType = systemCheckFactoryType;
        }


    #region Properties
    public ExecutionTier ExecutionTier
        {
        get
            {
            return _executionTier;
            }
        }


    public string Title
        {
        get
            {
            return _title;
            }
        }


    public Type SystemCheckFactoryType
        {
        get
            {
            return _systemCheckFactoryType;
            }
        }
    #endregion Properties

    private readonly ExecutionTier _executionTier;
    private readonly string _title;
    private readonly Type _systemCheckFactoryType;
    }
}
