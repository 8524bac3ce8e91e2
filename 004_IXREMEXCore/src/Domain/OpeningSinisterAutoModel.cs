/*
 * Holds an auto claim as the user fills it in; its fields match OpeningSinisterAutoDto one for
 * one, in the same order.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Domain
{
    public class OpeningSinisterAutoModel
    {
        public string Poliza { get; set; }
        public string LicensePlate { get; set; }
        public string NifHolder { get; set; }
        public string NifCollaborator { get; set; }
        public string Telf { get; set; }
        public string Email { get; set; }
        public string SinisterTypology { get; set; }
        public string SinisterCause { get; set; }
        /// <summary>
        /// Date is a plain string, so its format is whatever the form supplies, and nothing here
        /// parses it.
        /// </summary>
        public string Date { get; set; }
        public string Address { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string Circumstances { get; set; }
        public string Damages { get; set; }
        public string Contrary { get; set; }
        public List<ContraryModel> Contraries { get; set; }
        /// <summary>
        /// PolId and PolOfiCode are ints, so they stay 0 when unset.
        /// </summary>
        public int PolId { get; set; }
        public int PolOfiCode { get; set; }
    }
}
