namespace Sage.STO.AatrixIntegration.Properties
{
    /// <summary>
    /// The texts of the Aatrix integration.
    /// </summary>
    public class Resources
    {
        public static string ErrorFailedToLaunchAatrix
        {
            get { return "The Aatrix Forms program could not be started."; }
        }
    }
}
