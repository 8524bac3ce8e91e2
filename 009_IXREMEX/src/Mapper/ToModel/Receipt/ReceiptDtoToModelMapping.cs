/*
 * Maps receipt DTOs into domain Receipt objects, individually or as a list, and maps a
 * PayReceiptDto into a PayReceipt holding three URLs. Each mapping copies fields one to one and
 * returns an empty object or list for null input.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using System.Collections.Generic;

namespace IXREMEX.Mapper.ToModel.Receipt
{
    public static class ReceiptDtoToModelMapping
    {
        /// <summary>
        /// Core.Domain.Receipt is qualified because the enclosing namespace is named Receipt;
        /// PayReceipt has no such clash.
        /// </summary>
        public static Core.Domain.Receipt ToModel(this ReceiptDto dto)
        {
            Core.Domain.Receipt model = new Core.Domain.Receipt();
            if (dto != null)
            {
                model.Alias = dto.Alias;
                model.Copia = dto.Copia;
                model.Efecto = dto.Efecto;
                model.Estado = dto.Estado;
                model.Medio = dto.Medio;
                model.Pagar = dto.Pagar;
                model.Recibo = dto.Recibo;
                model.Riesgo = dto.Riesgo;
                model.Vencimiento = dto.Vencimiento;
            }
            return model;
        }

        /// <summary>
        /// Carries over the main URL and the success and error URLs unchanged.
        /// </summary>
        public static PayReceipt ToModel(this PayReceiptDto dto)
        {
            PayReceipt model = new PayReceipt();
            if (dto != null)
            {
                model.Url = dto.Url;
                model.UrlError = dto.UrlError;
                model.UrlOk = dto.UrlOk;
            }
            return model;
        }

        /// <summary>
        /// Produces one Receipt per input element, defaults for null elements, and an empty list
        /// when dtoList is null.
        /// </summary>
        public static IEnumerable<Core.Domain.Receipt> ToModel(this IEnumerable<ReceiptDto> dtoList)
        {
            var modelList = new List<Core.Domain.Receipt>();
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
