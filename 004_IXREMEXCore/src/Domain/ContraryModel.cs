/*
 * One entry of OpeningSinisterAutoModel.Contraries: a name, two surnames, LicensePlate, Cia and
 * Poliza, plus a Guid Id and a Count.
 */
using System;

namespace IXREMEX.Core.Domain
{
    public class ContraryModel
    {
        public string Name { get; set; }
        public string Surname { get; set; }
        public string SecondSurname { get; set; }
        public string LicensePlate { get; set; }
        public string Cia { get; set; }
        public string Poliza { get; set; }
        public Guid Id { get; set; }
        public int Count { get; set; }
    }
}
