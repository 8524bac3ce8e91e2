namespace IXREMEX.Core.Dto.OpeningSinister
{
    /// <summary>
    /// Save reply: data holds the new claim id, message the reason when status is false.
    /// </summary>
    public class OpeningSinisterAutoResultDto
    {
        public bool status { get; set; }
        public int data { get; set; }
        public string message { get; set; }
    }
}
