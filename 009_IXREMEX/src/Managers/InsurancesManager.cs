/*
 * Passes the policy list and signed-copy uploads straight to IInsurancesService, and builds a
 * health request from form data. InsuranceRequestHealth reads the device position only when GPS is
 * on. It takes the client Id from the user repository's current user and the policy number and
 * type from the request's Insurance. It converts the images with the document DTO mapper and sends
 * one AddInsuranceRequestDto.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Repositories;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Geolocation;
using IXREMEX.Mapper.ToDto.Document;

namespace IXREMEX.Managers
{
    /// <summary>
    /// Policy operations of the stored user, over IInsurancesService.
    /// </summary>
    public class InsurancesManager : IInsurancesManager
    {
        private readonly IInsurancesService _insurancesService;
        private readonly IUserRepository _userRepository;
        private readonly IGeolocationService _geolocationService;

        public InsurancesManager(IInsurancesService insurancesService, IUserRepository userRepository, IGeolocationService geolocationService)
        {
            _insurancesService = insurancesService;
            _userRepository = userRepository;
            _geolocationService = geolocationService;
        }

        public async Task<IEnumerable<Insurance>> GetInsurancesFromUser()
        {
            return await _insurancesService.GetInsurancesFromUser();
        }

        /// <summary>
        /// The position goes in the same "(lat,long)" form as the incidences, "(0,0,0,0)" when
        /// the GPS is off or gives nothing.
        /// </summary>
        public async Task<bool> InsuranceRequestHealth(HealthRequestModel requestModel, ObservableCollection<ImageControlModel> listImages, string insuranceRequestComment, string insuranceRequestUser)
        {
            // This default is kept when GPS is off or no position comes back.
            var position = "(0,0,0,0)";
            if (_geolocationService.IsGpsActivated())
            {
                // The type pattern matches only a non-null Position, so a null result keeps the
                // default.
                if ((await _geolocationService.GetCurrentLocation()) is Plugin.Geolocator.Abstractions.Position location)
                {
                    // double.ToString() uses the current culture, so on a comma-decimal culture
                    // 40.4 and -3.7 give "(40,4,-3,7)".
                    position = "(" + location.Latitude.ToString() + "," + location.Longitude.ToString() + ")";
                }
            }

            // user.Id is read without a check, so a user must be stored before this is called.
            var user = _userRepository.CheckCurrentUser();
            var dto = new AddInsuranceRequestDto
            {
                InsuranceId = requestModel.Insurance.Poliza,
                Comment = insuranceRequestComment,
                ClientId = user.Id,
                HealthRequestType = requestModel.RequestType,
                Localization = position,
                ImageList = listImages.ToDto(),
                InsuranceType = requestModel.Insurance.InsuranceType,
                UserValue = insuranceRequestUser
            };
            // The bool is the service's answer for the whole request.
            return await _insurancesService.AddInsuranceRequest(dto);
        }

        public async Task UploadCopySigned(Insurance insurance, byte[] file)
        {
            // Only the policy's PolId is sent along with the file bytes.
            await _insurancesService.UploadCopySigned(insurance.PolId, file);
        }
    }
}
