/*
 * Maps user-related DTOs into domain objects: the user, extended user info, push messages and user
 * requests. The UserRequests conversion passes each request list through the list overload, which
 * maps every request and its nested UserData. Every level turns null into an empty object or an
 * empty list, so a UserRequestsDto with null lists still gives usable, empty lists.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Mapper.ToModel.Client;
using System.Collections.Generic;
using System.Linq;

namespace IXREMEX.Mapper.ToModel.User
{
    public static class UserDtoToModelMapping
    {
        /// <summary>
        /// Core.Domain.User is qualified because this class is inside a namespace named User.
        /// </summary>
        public static Core.Domain.User ToModel(this UserDto dto)
        {
            Core.Domain.User model = new Core.Domain.User();
            if (dto != null)
            {
                // The DTO exposes the identifier as UserId while the model calls it Id.
                model.Id = dto.UserId;
                model.Name = dto.Name;
                model.Surname = dto.Surname;
                model.Surname2 = dto.Surname2;
                model.Nif = dto.Nif;
                model.Registered = dto.Registered;
                model.UserStyle = dto.UserStyle;
            }
            return model;
        }

        public static Core.Domain.UserInfo ToModel(this UserInfoDto dto)
        {
            Core.Domain.UserInfo model = new Core.Domain.UserInfo();
            if (dto != null)
            {
                model.CliBankAccount = dto.CliBankAccount;
                model.CliCity = dto.CliCity;
                model.CliCp = dto.CliCp;
                model.CliDir = dto.CliDir;
                model.CliEmail = dto.CliEmail;
                model.CliName = dto.CliName;
                model.CliSurname1 = dto.CliSurname1;
                model.CliSurname2 = dto.CliSurname2;
                model.CliTlf = dto.CliTlf;
            }
            return model;
        }

        public static Core.Domain.PushUserInfo ToModel(this PushUserInfoDto dto)
        {
            // Null input yields a PushUserInfo with default Id, message and date.
            Core.Domain.PushUserInfo model = new PushUserInfo();
            if (dto != null)
            {
                model.Id = dto.Id;
                model.PushMessage = dto.PushMessage;
                model.SendDate = dto.SendDate;
            }
            return model;
        }

        public static IEnumerable<Core.Domain.PushUserInfo> ToModel(this IEnumerable<PushUserInfoDto> dtoList)
        {
            var modelList = new List<Core.Domain.PushUserInfo>();
            if (dtoList != null)
            {
                foreach (var dto in dtoList)
                {
                    modelList.Add(dto.ToModel());
                }
            }
            return modelList;
        }

        public static Core.Domain.UserRequestData ToModel(this UserRequestDataDto dto)
        {
            var model = new Core.Domain.UserRequestData();
            if (dto != null)
            {
                model.ClientIdOrigin = dto.ClientIdOrigin;
                model.ClientIdDestination = dto.ClientIdDestination;
                model.StateId = dto.StateId;
                model.DateSolicitud = dto.DateSolicitud;
                model.DateAceptacion = dto.DateAceptacion;
                model.DateAnulacion = dto.DateAnulacion;
                // Converted through its ToModel extension, which is a static call and does not
                // throw when UserData is null.
                model.UserData = dto.UserData.ToModel();
            }
            return model;
        }

        /// <summary>
        /// For input [a, null] the result holds two models, the second with default fields; null
        /// input gives an empty list.
        /// </summary>
        public static IEnumerable<Core.Domain.UserRequestData> ToModel(this IEnumerable<UserRequestDataDto> dtoList)
        {
            var modelList = new List<Core.Domain.UserRequestData>();
            if (dtoList != null)
            {
                foreach (var dto in dtoList)
                {
                    modelList.Add(dto.ToModel());
                }
            }
            return modelList;
        }

        public static Core.Domain.UserRequests ToModel(this UserRequestsDto dto)
        {
            var model = new Core.Domain.UserRequests();
            if (dto != null)
            {
                // Both lists go through the IEnumerable<UserRequestDataDto> overload, so a null
                // list becomes empty; ToList gives the List these properties take.
                model.RequestsRecieved = dto.RequestsRecieved.ToModel().ToList();
                model.RequestsSended = dto.RequestsSended.ToModel().ToList();
            }
            return model;
        }
    }
}
