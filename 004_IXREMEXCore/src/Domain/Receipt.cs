using System;
using Xamarin.Forms;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// A policy receipt; PijamaColor is the row background the receipts list sets.
    /// </summary>
    public class Receipt
    {
        public string Alias { get; set; }
        public string Riesgo { get; set; }
        public string Recibo { get; set; }
        public DateTime Efecto { get; set; }
        public DateTime Vencimiento { get; set; }
        public string Estado { get; set; }
        public string Medio { get; set; }
        public int? Pagar { get; set; }
        public int Copia { get; set; }
        public Color PijamaColor { get; set; }
    }
}
