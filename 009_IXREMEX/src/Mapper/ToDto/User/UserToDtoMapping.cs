/*
 * Maps user information and user request data from the domain into DTOs, from single records up to
 * the UserRequests container. The container conversion calls the list overload, which calls the
 * single-item overload, which in turn converts the nested UserData. A null at any level yields
 * empty DTOs or empty lists instead of null, so callers can read the result without null checks.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Mapper.ToDto.Client;
using System.Collections.Generic;
using System.Linq;

namespace IXREMEX.Mapper.ToDto.User
{
    public static class UserToDtoMapping
    {
        public static UserInfoDto ToDto(this UserInfo model)
        {
            UserInfoDto dto = new UserInfoDto();
            if (model != null)
            {
                dto.CliName = model.CliName;
                dto.CliDir = model.CliDir;
                dto.CliTlf = model.CliTlf;
                dto.CliEmail = model.CliEmail;
                dto.CliBankAccount = model.CliBankAccount;
                dto.CliCity = model.CliCity;
                dto.CliCp = model.CliCp;
                dto.CliSurname1 = model.CliSurname1;
                dto.CliSurname2 = model.CliSurname2;
            }

            return dto;
        }

        public static UserRequestDataDto ToDto(this UserRequestData model)
        {
            var dto = new UserRequestDataDto();
            if (model != null)
            {
                dto.ClientIdOrigin = model.ClientIdOrigin;
                dto.ClientIdDestination = model.ClientIdDestination;
                dto.StateId = model.StateId;
                dto.DateSolicitud = model.DateSolicitud;
                dto.DateAceptacion = model.DateAceptacion;
                dto.DateAnulacion = model.DateAnulacion;
                // UserData is converted through its own ToDto extension, which is called
                // statically and so does not throw when UserData is null.
                dto.UserData = model.UserData.ToDto();
            }
            return dto;
        }

        /// <summary>
        /// Always returns a List, empty when modelList is null. A null element still produces an
        /// entry: for input [a, null, b] the result has three DTOs, the middle one with default
        /// field values.
        /// </summary>
        public static IEnumerable<UserRequestDataDto> ToDto(this IEnumerable<UserRequestData> modelList)
        {
            var dtoList = new List<UserRequestDataDto>();
            if (modelList != null)
            {
                foreach (var model in modelList)
                {
                    dtoList.Add(model.ToDto());
                }
            }
            return dtoList;
        }

        public static UserRequestsDto ToDto(this UserRequests model)
        {
            var dto = new UserRequestsDto();
            if (model != null)
            {
                // ToDto here resolves to the IEnumerable overload above, so a null list becomes an
                // empty one; ToList then gives the List type these properties take.
                dto.RequestsRecieved = model.RequestsRecieved.ToDto().ToList();
                dto.RequestsSended = model.RequestsSended.ToDto().ToList();
            }
            return dto;
        }
    }
}
