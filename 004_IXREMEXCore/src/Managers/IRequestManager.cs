/*
 * Declares the current user's request workflow: reading their requests, adding one by a DNI string
 * with an AddRequestResponseEnum outcome, and moving a request to a new RequestStateEnum.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Enums;
using System.Threading.Tasks;

namespace IXREMEX.Core.Managers
{
    public interface IRequestManager
    {
        Task<UserRequests> GetRequestsFromCurrentUser();

        Task<AddRequestResponseEnum> AddRequestToCurrentUser(string userDni);

        Task<bool> UpdateRequest(UserRequestData requestData, RequestStateEnum newState);
    }
}
