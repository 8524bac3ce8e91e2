/*
 * Declares one async lookup of InsuranceBasicData for a poliza string; results come back as a
 * sequence.
 */
using IXREMEX.Core.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IXREMEX.Core.Services
{
    public interface IInsuranceBasicDataService
    {
        Task<IEnumerable<InsuranceBasicData>> GetInsuranceBasicData(string poliza);
    }
}
