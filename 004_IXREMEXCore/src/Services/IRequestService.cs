/*
 * Declares the DTO-level request calls, parallel to IRequestManager: reading requests, adding one
 * from an AddRequestDto, and updating one with a bool result.
 */
using IXREMEX.Core.Dto;
using IXREMEX.Core.Enums;
using System.Threading.Tasks;

namespace IXREMEX.Core.Services
{
    public interface IRequestService
    {
        Task<UserRequestsDto> GetRequestsFromCurrentUser();

        Task<AddRequestResponseDto> AddRequestToCurrentUser(AddRequestDto addRequestDto);

        Task<bool> UpdateRequest(UpdateRequestDto dto);
    }
}
