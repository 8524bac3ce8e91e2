/*
 * Converts a SinisterCauseDataDto envelope into a SinisterCauseDataModel. It does this by sending
 * the data list through the list overload, which maps each csn_id and csn_descripcion onto Id and
 * Description. Null input at any level produces empty objects or an empty list, never null.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;
using System.Collections.Generic;

namespace IXREMEX.Mapper.ToModel.OpeningSinister
{
    public static class SinisterCauseDataDtoToModelMapping
    {
        public static SinisterCauseDataModel ToModel(this SinisterCauseDataDto dto)
        {
            SinisterCauseDataModel model = new SinisterCauseDataModel();
            if (dto != null)
            {
                // Calls the IEnumerable<SinisterCauseDto> overload, so a null data member yields
                // an empty SinisterCauses list.
                model.SinisterCauses = dto.data.ToModel();
            }

            return model;
        }

        public static IEnumerable<SinisterCauseModel> ToModel(this IEnumerable<SinisterCauseDto> dtoList)
        {
            var modelList = new List<SinisterCauseModel>();
            if (dtoList != null)
            {
                foreach (var dto in dtoList)
                {
                    modelList.Add(dto.ToModel());
                }
            }
            return modelList;
        }

        public static SinisterCauseModel ToModel(this SinisterCauseDto dto)
        {
            SinisterCauseModel model = new SinisterCauseModel();
            if (dto != null)
            {
                // The prefixed DTO members map onto the model's Id and Description; these are the
                // only fields carried over.
                model.Id = dto.csn_id;
                model.Description = dto.csn_descripcion;
            }
            return model;
        }
    }
}
