/*
 * Holds an SmsCode string and an AppId string, with no logic.
 */
namespace IXREMEX.Core.Dto
{
    public class RegisterSmsDto
    {
        public string SmsCode { get; set; }
        public string AppId { get; set; }
    }
}
