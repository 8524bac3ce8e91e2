/*
 * Lists body content types: form-url-encoded, XML, JSON, or none.
 */
namespace Quatadex.Mobile.Core.Services
{
    public enum ContentTypeEnum
    {
        FormUrlEncoded,
        Xml,
        Json,
        None
    }
}
