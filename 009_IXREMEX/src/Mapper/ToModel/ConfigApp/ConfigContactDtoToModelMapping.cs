/*
 * Copies the status and chat URL from a ConfigContactDto to a new domain ConfigContact. A null DTO
 * yields an unset model.
 */
using IXREMEX.Core.Dto.ConfigApp;

namespace IXREMEX.Mapper.ToModel.ConfigApp
{
    public static class ConfigContactDtoToModelMapping
    {
        public static Core.Domain.ConfigApp.ConfigContact ToModel(this ConfigContactDto dto)
        {
            var model = new Core.Domain.ConfigApp.ConfigContact();
            if (dto != null)
            {
                model.Status = dto.Status;
                model.UrlChat = dto.UrlChat;
            }
            return model;
        }
    }
}
