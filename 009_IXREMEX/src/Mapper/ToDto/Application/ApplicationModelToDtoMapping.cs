/*
 * Turns an ApplicationModel into an ApplicationDto through an extension method that copies its
 * four properties one to one. A null model still yields a new DTO, left with default values.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;

namespace IXREMEX.Mapper.ToDto.Application
{
    public static class ApplicationModelToDtoMapping
    {
        #region Mapping
        public static ApplicationDto ToDto(this ApplicationModel model)
        {
            ApplicationDto dto = new ApplicationDto();
            if (model != null)
            {
                dto.AppId = model.AppId;
                dto.Description = model.Description;
                dto.Id = model.Id;
                dto.StyleKey = model.StyleKey;
            }

            return dto;
        }
        #endregion
    }
}
