/*
 * Holds one policy's data together with its display switches; HealthRequestModel and SignModel
 * carry it to their pages.
 */
using System;
using IXREMEX.Core.Enums;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// A policy of the user with the options the app shows for it.
    /// </summary>
    public class Insurance
    {
        public int PolId { get; set; }
        public string Poliza { get; set; }
        public string Producto { get; set; }
        public string TelfAsistencia { get; set; }
        public string TelfSiniestro { get; set; }
        public string PolAlias { get; set; }
        public string Logo { get; set; }
        public string PolDesc { get; set; }
        /// <summary>
        /// Both dates are non-nullable DateTime, so a date left unset stays DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime PolPrimerEfecto { get; set; }
        public DateTime PolFechaVencimiento { get; set; }
        public string CgiAlias { get; set; }
        public string Tipo { get; set; }
        public bool Duplicado { get; set; }
        public bool FirmaDigital { get; set; }
        public bool PendientePago { get; set; }
        public InsuranceTypeEnum InsuranceType { get; set; }
        public string Botones { get; set; }
        /// <summary>
        /// Asistencia, Siniestro and the Show flags below are plain bools, so any flag left unset
        /// reads false.
        /// </summary>
        public bool Asistencia { get; set; }
        public bool Siniestro { get; set; }
        public bool ShowReceipts { get; set; }
        public bool ShowSinisters { get; set; }
        public bool ShowFirstOption { get; set; }
        public bool ShowSecondOption { get; set; }
    }
}
