/*
 * Flat record of strings, two dates, several boolean flags and two integers, with no logic;
 * consumers read each property directly.
 */
using System;

namespace IXREMEX.Core.Dto
{
    public class InsuranceDto
    {
        public string Poliza { get; set; }
        public string Producto { get; set; }
        public string TelfAsistencia { get; set; }
        public string TelfSiniestro { get; set; }
        public string PolAlias { get; set; }
        public string Logo { get; set; }
        public string PolDesc { get; set; }
        /// <summary>
        /// Both dates are non-nullable DateTime values, so one that is never assigned reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime PolPrimerEfecto { get; set; }
        public DateTime PolFechaVencimiento { get; set; }
        public string CgiAlias { get; set; }
        public string Tipo { get; set; }
        public bool Duplicado { get; set; }
        public bool FirmaDigital { get; set; }
        public bool PendientePago { get; set; }
        public int PolId { get; set; }
        /// <summary>
        /// Typed as int here, while AddInsuranceRequestDto types its InsuranceType as
        /// InsuranceTypeEnum.
        /// </summary>
        public int InsuranceType { get; set; }
        public string Botones { get; set; }
        /// <summary>
        /// Each of these four flags is false until set.
        /// </summary>
        public bool ShowReceipts { get; set; }
        public bool ShowSinisters { get; set; }
        public bool ShowFirstOption { get; set; }
        public bool ShowSecondOption { get; set; }
    }
}
