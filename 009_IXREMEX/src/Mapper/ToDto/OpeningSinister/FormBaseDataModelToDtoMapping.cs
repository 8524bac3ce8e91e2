/*
 * Copies the two identifying fields of a FormBaseDataModel onto a new FormBaseDataDto. A null
 * model yields a DTO whose fields stay at their defaults.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;

namespace IXREMEX.Mapper.ToDto.OpeningSinister
{
    public static class FormBaseDataModelToDtoMapping
    {
        public static FormBaseDataDto ToDto(this FormBaseDataModel model)
        {
            FormBaseDataDto dto = new FormBaseDataDto();
            if (model != null)
            {
                dto.nif = model.Nif;
                dto.poliza = model.Poliza;
            }

            return dto;
        }
    }
}
