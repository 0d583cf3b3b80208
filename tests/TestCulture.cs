using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Lets the compiler emit a module initializer on net48, which does not declare this attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Enterprise.Tests
{
    /// <summary>
    /// Runs every test under the en-US culture, as the program's start does: many branches test the culture.
    /// </summary>
    internal static class TestCulture
    {
        /// <summary>
        /// Runs once when the test assembly loads, before any test in it.
        /// </summary>
        [ModuleInitializer]
        internal static void SetEnglishUnitedStates()
        {
            // The defaults cover threads that have not set their own culture. The thread running
            // the initializer is set directly below.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
        }
    }
}
