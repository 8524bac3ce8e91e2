namespace IXREMEX.Constants
{
    public static class AppConstants
    {
        /// <summary>
        /// Most images attached to one document.
        /// </summary>
        public const int AddDocumenteMaxImages = 4;

        /// <summary>
        /// Most images attached to one health request.
        /// </summary>
        public const int RequestHealthInsuranceMaxImages = 4;
    }
}
