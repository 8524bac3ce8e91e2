/*
 * Holds a company claim as the user fills it in; its fields match OpeningSinisterCompanyDto one
 * for one, in the same order.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Domain
{
    public class OpeningSinisterCompanyModel
    {
        public string Poliza { get; set; }
        public string Nif { get; set; }
        /// <summary>
        /// SinisterType exists only here and not in OpeningSinisterAutoModel; Date below is a plain
        /// string.
        /// </summary>
        public string SinisterType { get; set; }
        public string SinisterTypology { get; set; }
        public string SinisterCause { get; set; }
        public string Date { get; set; }
        public string Address { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string Circumstances { get; set; }
        public string Damages { get; set; }
        public string Name { get; set; }
        public string Telf { get; set; }
        public string Email { get; set; }
        public List<HarmedUserModel> HarmedPersons { get; set; }
    }
}
