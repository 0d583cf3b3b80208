namespace Sage.LinkedSourceCodeFiles
{
    /// <summary>
    /// Constants shared by the product's libraries.
    /// </summary>
    public static class LibraryConstants
    {
        /// <summary>
        /// The registry key, under the current user or machine, that holds the product's settings.
        /// </summary>
        public const string LibraryRegistryKeyName = @"Software\Timberline\Gold";
    }
}
