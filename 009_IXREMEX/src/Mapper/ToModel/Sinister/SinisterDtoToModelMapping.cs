/*
 * Builds domain Sinister objects from SinisterDto, one at a time or as a list, by copying eight
 * fields directly. Null input yields an empty model or an empty list.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using System.Collections.Generic;

namespace IXREMEX.Mapper.ToModel.Sinister
{
    public static class SinisterDtoToModelMapping
    {
        /// <summary>
        /// The full type name is needed because this class's namespace ends in Sinister.
        /// </summary>
        public static Core.Domain.Sinister ToModel(this SinisterDto dto)
        {
            var model = new Core.Domain.Sinister();
            if (dto != null)
            {
                model.Alias = dto.Alias;
                model.Referencia = dto.Referencia;
                model.Ocurrencia = dto.Ocurrencia;
                model.Estado = dto.Estado;
                model.Subestado = dto.Subestado;
                model.Apertura = dto.Apertura;
                model.Descripcion = dto.Descripcion;
                model.Lugar = dto.Lugar;
            }
            return model;
        }

        /// <summary>
        /// Output count matches input count: a null element becomes a default Sinister, and a null
        /// list becomes an empty list.
        /// </summary>
        public static IEnumerable<Core.Domain.Sinister> ToModel(this IEnumerable<SinisterDto> dtoList)
        {
            var modelList = new List<Core.Domain.Sinister>();
            if (dtoList != null)
            {
                foreach (var dto in dtoList)
                {
                    modelList.Add(dto.ToModel());
                }
            }
            return modelList;
        }
    }
}
