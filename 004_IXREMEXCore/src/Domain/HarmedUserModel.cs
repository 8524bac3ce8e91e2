/*
 * One entry of OpeningSinisterCompanyModel.HarmedPersons: a name, surnames, Telf and Email, a
 * HarmedPerson flag and HarmedCompany, plus a Guid Id and a Count.
 */
using System;

namespace IXREMEX.Core.Domain
{
    public class HarmedUserModel
    {
        public string Name { get; set; }
        public bool HarmedPerson { get; set; }
        public string HarmedCompany { get; set; }
        public string Surname { get; set; }
        public string SecondSurname { get; set; }
        public string Telf { get; set; }
        public string Email { get; set; }
        public Guid Id { get; set; }
        public int Count { get; set; }
    }
}
