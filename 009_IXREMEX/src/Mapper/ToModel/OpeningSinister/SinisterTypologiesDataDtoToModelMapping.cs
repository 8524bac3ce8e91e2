/*
 * Unwraps a SinisterTypologyDataDto envelope into a SinisterTypologyDataModel. Its data list
 * passes through the list overload, which maps each tps_id, tps_codigo and tps_descripcion onto
 * Id, Code and Description. Nulls at the envelope, list or item level become empty objects or an
 * empty list.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;
using System.Collections.Generic;

namespace IXREMEX.Mapper.ToModel.OpeningSinister
{
    public static class SinisterTypologiesDataDtoToModelMapping
    {
        public static SinisterTypologyDataModel ToModel(this SinisterTypologyDataDto dto)
        {
            SinisterTypologyDataModel model = new SinisterTypologyDataModel();
            if (dto != null)
            {
                // Resolves to the list overload below, so SinisterTypologies is never null, at
                // worst empty.
                model.SinisterTypologies = dto.data.ToModel();
            }

            return model;
        }

        public static IEnumerable<SinisterTypologyModel> ToModel(this IEnumerable<SinisterTypologyDto> dtoList)
        {
            var modelList = new List<SinisterTypologyModel>();
            if (dtoList != null)
            {
                foreach (var dto in dtoList)
                {
                    modelList.Add(dto.ToModel());
                }
            }
            return modelList;
        }

        public static SinisterTypologyModel ToModel(this SinisterTypologyDto dto)
        {
            SinisterTypologyModel model = new SinisterTypologyModel();
            if (dto != null)
            {
                // Three prefixed DTO members map onto the model's Id, Code and Description;
                // nothing else is copied.
                model.Id = dto.tps_id;
                model.Code = dto.tps_codigo;
                model.Description = dto.tps_descripcion;
            }
            return model;
        }
    }
}
