using System;
using Xamarin.Forms;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// A policy claim; PijamaColor is the row background the claims list sets.
    /// </summary>
    public class Sinister
    {
        public string Alias { get; set; }
        public string Referencia { get; set; }
        public DateTime Ocurrencia { get; set; }
        public string Estado { get; set; }
        public string Subestado { get; set; }
        public DateTime Apertura { get; set; }
        public string Descripcion { get; set; }
        public string Lugar { get; set; }
        public Color PijamaColor { get; set; }
    }
}
