/*
 * Copies the identifier, description and style key of an ApplicationDto onto a new
 * ApplicationModel. A null DTO gives an empty model.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;

namespace IXREMEX.Mapper.ToModel.Application
{
    public static class ApplicationDtoToModelMapping
    {
        public static ApplicationModel ToModel(this ApplicationDto dto)
        {
            var model = new ApplicationModel();
            if (dto != null)
            {
                model.AppId = dto.AppId;
                model.Description = dto.Description;
                model.Id = dto.Id;
                model.StyleKey = dto.StyleKey;
            }

            return model;
        }
    }
}
