/*
 * Declares insurance operations on domain models: reading the user's insurances, sending a health
 * request with images, a comment and a user string, and uploading a signed copy as raw bytes.
 */
using IXREMEX.Core.Domain;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace IXREMEX.Core.Managers
{
    public interface IInsurancesManager
    {
        Task<IEnumerable<Insurance>> GetInsurancesFromUser();

        Task<bool> InsuranceRequestHealth(HealthRequestModel requestModel, ObservableCollection<ImageControlModel> listImages, string insuranceRequestComment, string insuranceRequestUser);

        Task UploadCopySigned(Insurance insurance, byte[] file);
    }
}
