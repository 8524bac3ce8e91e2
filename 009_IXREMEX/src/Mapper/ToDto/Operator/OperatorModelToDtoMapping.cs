/*
 * Converts operator-related domain objects into their DTOs. GetOperatorModel's conversion
 * delegates its nested role to the OperatorRoleModel overload, and each overload returns a new,
 * possibly empty DTO, never null.
 */
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Dto.Call;

namespace IXREMEX.Mapper.ToDto.Operator
{
    public static class OperatorModelToDtoMapping
    {
        /// <summary>
        /// Inside the IXREMEX.Mapper.ToDto.Operator namespace the simple name Operator resolves to
        /// that namespace, so the domain type has to be written fully qualified.
        /// </summary>
        public static OperatorDto ToDto(this Core.Domain.Call.Operator model)
        {
            OperatorDto dto = new OperatorDto();
            if (model != null)
            {
                dto.Id = model.Id;
                dto.NameDesc = model.NameDesc;
                dto.SessionId = model.SessionId;
                dto.Status = model.Status;
                dto.UserName = model.UserName;
            }

            return dto;
        }

        public static OperatorRoleDto ToDto(this OperatorRoleModel model)
        {
            OperatorRoleDto dto = new OperatorRoleDto();
            if (model != null)
            {
                dto.Id = model.Id;
                dto.Name = model.Name;
                dto.StatusChat = model.StatusChat;
                dto.StatusVideo = model.StatusVideo;
            }

            return dto;
        }

        public static GetOperatorDto ToDto(this GetOperatorModel model)
        {
            GetOperatorDto dto = new GetOperatorDto();
            if (model != null)
            {
                dto.ConnectionType = model.ConnectionType;
                // Extension methods are static calls, so this works even when OperatorRoleModel is
                // null: the overload above then returns an empty OperatorRoleDto instead of
                // throwing.
                dto.OperatorRoleModel = model.OperatorRoleModel.ToDto();
            }

            return dto;
        }
    }
}
