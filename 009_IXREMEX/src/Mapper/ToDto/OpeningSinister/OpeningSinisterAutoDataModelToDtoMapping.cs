/*
 * Builds an OpeningSinisterAutoDataDto from its model by copying four fields. A null model gives
 * an empty DTO rather than null.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;

namespace IXREMEX.Mapper.ToDto.OpeningSinister
{
    public static class OpeningSinisterAutoDataModelToDtoMapping
    {
        public static OpeningSinisterAutoDataDto ToDto(this OpeningSinisterAutoDataModel model)
        {
            OpeningSinisterAutoDataDto dto = new OpeningSinisterAutoDataDto();
            if (model != null)
            {
                dto.poliza = model.Poliza;
                // Source and target property names differ from here on, so renaming a member on
                // either side has to be matched by hand in this mapping.
                dto.matricula = model.LicensePlate;
                dto.nifTomador = model.NifHolder;
                dto.nifColaborador = model.NifCollaborator;
            }

            return dto;
        }
    }
}
