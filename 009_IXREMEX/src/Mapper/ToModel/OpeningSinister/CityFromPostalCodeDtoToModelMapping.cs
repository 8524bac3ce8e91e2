/*
 * Wraps the data member of a CityFromPostalCodeDto into the Cities property of a new model. A null
 * DTO leaves Cities at its default.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;

namespace IXREMEX.Mapper.ToModel.OpeningSinister
{
    public static class CityFromPostalCodeDtoToModelMapping
    {
        public static CityFromPostalCodeModel ToModel(this CityFromPostalCodeDto dto)
        {
            CityFromPostalCodeModel model = new CityFromPostalCodeModel();
            if (dto != null)
            {
                model.Cities = dto.data;
            }

            return model;
        }
    }
}
