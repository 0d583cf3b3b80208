/*
 * Holds one StateValue string, with no default and no validation.
 */
namespace PRUtility
{
    public class AatrixSelectionSettings
    {
        public string StateValue { get; set; }
    }
}
