/*
 * Builds domain Insurance objects from InsuranceDto, alone or as a list. Most fields are copied
 * one to one. Two flags are also copied onto a second pair of properties, and the insurance type
 * is converted to the domain enum.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using System.Collections.Generic;

namespace IXREMEX.Mapper.ToModel.Insurance
{
    public static class InsuranceDtoToModelMapping
    {
        /// <summary>
        /// Core.Domain.Insurance is written in full because the namespace of this class is named
        /// Insurance.
        /// </summary>
        public static Core.Domain.Insurance ToModel(this InsuranceDto dto)
        {
            var model = new Core.Domain.Insurance();
            if (dto != null)
            {
                // Asistencia gets the same value as ShowFirstOption, and Siniestro the same as
                // ShowSecondOption, both assigned again further down.
                model.Asistencia = dto.ShowFirstOption;
                model.Siniestro = dto.ShowSecondOption;
                model.TelfAsistencia = dto.TelfAsistencia;
                model.TelfSiniestro = dto.TelfSiniestro;
                model.Poliza = dto.Poliza;
                model.Producto = dto.Producto;
                model.PolAlias = dto.PolAlias;
                model.Logo = dto.Logo;
                model.PolDesc = dto.PolDesc;
                model.PolPrimerEfecto = dto.PolPrimerEfecto;
                model.PolFechaVencimiento = dto.PolFechaVencimiento;
                model.CgiAlias = dto.CgiAlias;
                model.Tipo = dto.Tipo;
                model.Duplicado = dto.Duplicado;
                model.PendientePago = dto.PendientePago;
                // The explicit cast converts by underlying numeric value. A number with no named
                // member in InsuranceTypeEnum still converts without an exception.
                model.InsuranceType = (Core.Enums.InsuranceTypeEnum)dto.InsuranceType;
                model.ShowFirstOption = dto.ShowFirstOption;
                model.ShowSecondOption = dto.ShowSecondOption;
                model.ShowSinisters = dto.ShowSinisters;
                model.ShowReceipts = dto.ShowReceipts;
                model.Botones = dto.Botones;
                model.FirmaDigital = dto.FirmaDigital;
                model.PolId = dto.PolId;
            }
            return model;
        }

        public static IEnumerable<Core.Domain.Insurance> ToModel(this IEnumerable<InsuranceDto> dtoList)
        {
            var modelList = new List<Core.Domain.Insurance>();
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
