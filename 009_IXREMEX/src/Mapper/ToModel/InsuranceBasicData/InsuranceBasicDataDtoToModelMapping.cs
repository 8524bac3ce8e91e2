/*
 * Copies policy identification, risk and contact fields from InsuranceBasicDataDto onto the domain
 * type, with a list overload that maps item by item. Null input gives an empty model or an empty
 * list.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using System.Collections.Generic;

namespace IXREMEX.Mapper.ToModel.InsuranceBasicData
{
    public static class InsuranceBasicDataDtoToModelMapping
    {
        /// <summary>
        /// The domain type is fully qualified because this class lives in a namespace named
        /// InsuranceBasicData.
        /// </summary>
        public static Core.Domain.InsuranceBasicData ToModel(this InsuranceBasicDataDto dto)
        {
            var model = new Core.Domain.InsuranceBasicData();
            if (dto != null)
            {
                model.PolId = dto.PolId;
                model.Poliza = dto.Poliza;
                model.Ramo = dto.Ramo;
                model.Cia = dto.Cia;
                model.NIF = dto.NIF;
                model.GrmId = dto.GrmId;
                model.TipoRiesgo = dto.TipoRiesgo;
                model.Riesgo = dto.Riesgo;
                model.Name = dto.Name;
                model.Telf = dto.Telf;
            }
            return model;
        }

        public static IEnumerable<Core.Domain.InsuranceBasicData> ToModel(this IEnumerable<InsuranceBasicDataDto> dtoList)
        {
            var modelList = new List<Core.Domain.InsuranceBasicData>();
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
