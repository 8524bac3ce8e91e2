namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// Signing link, file and policy handed to the signing page.
    /// </summary>
    public class SignModel
    {
        public string Url { get; set; }
        public byte[] FileBytes { get; set; }
        public Insurance Insurance { get; set; }
    }
}
