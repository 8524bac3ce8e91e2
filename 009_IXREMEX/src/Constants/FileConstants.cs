namespace IXREMEX.Constants
{
    /// <summary>
    /// Extensions added to the names of saved files.
    /// </summary>
    public static class FileConstants
    {
        public const string ExtensionPdfFile = ".pdf";
        public const string ExtensionImageFile = ".jpg";
    }
}
