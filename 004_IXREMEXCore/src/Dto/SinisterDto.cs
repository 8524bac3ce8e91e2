/*
 * Flat record of six strings and two DateTime values, with no logic.
 */
using System;

namespace IXREMEX.Core.Dto
{
    public class SinisterDto
    {
        public string Alias { get; set; }
        public string Referencia { get; set; }
        /// <summary>
        /// Both DateTime fields are non-nullable, so unset ones read as DateTime.MinValue.
        /// </summary>
        public DateTime Ocurrencia { get; set; }
        public string Estado { get; set; }
        public string Subestado { get; set; }
        public DateTime Apertura { get; set; }
        public string Descripcion { get; set; }
        public string Lugar { get; set; }
    }
}
