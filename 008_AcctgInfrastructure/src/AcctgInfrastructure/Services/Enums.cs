using System;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// helper enum to denote response Types
    /// </summary>
    enum ResponseType
    {
        AccountQuery = 0,
        Payment = 1,
        Void = 2,
        Settlement = 3
    }

    /// <summary>
    /// helper enum to determine state of an input as part of the response
    /// </summary>
    enum ResponseBool
    {
        Unknown = 0,
        True = 1,
        False = 2
    }
}
