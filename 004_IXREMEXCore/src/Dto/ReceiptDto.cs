/*
 * Flat record of five strings, two DateTime values and two integers, with no logic.
 */
using System;

namespace IXREMEX.Core.Dto
{
    public class ReceiptDto
    {
        public string Alias { get; set; }
        public string Riesgo { get; set; }
        public string Recibo { get; set; }
        public DateTime Efecto { get; set; }
        public DateTime Vencimiento { get; set; }
        public string Estado { get; set; }
        public string Medio { get; set; }
        /// <summary>
        /// Pagar is nullable, so null stays distinct from 0; Copia is a plain int and defaults to
        /// 0.
        /// </summary>
        public int? Pagar { get; set; }
        public int Copia { get; set; }
    }
}
