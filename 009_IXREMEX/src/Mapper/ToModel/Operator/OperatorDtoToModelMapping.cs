/*
 * Converts operator DTOs back into domain objects; the ToDto mapping for operators performs the
 * matching reverse step. GetOperatorDto delegates its nested role to the single OperatorRoleDto
 * overload. A list overload exists for roles. Each overload returns a new object or list, empty
 * when the input is null.
 */
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Dto.Call;
using System.Collections.Generic;

namespace IXREMEX.Mapper.ToModel.Operator
{
    public static class OperatorDtoToModelMapping
    {
        public static OperatorRoleModel ToModel(this OperatorRoleDto dto)
        {
            OperatorRoleModel model = new OperatorRoleModel();
            if (dto != null)
            {
                model.Id = dto.Id;
                model.Name = dto.Name;
                model.StatusChat = dto.StatusChat;
                model.StatusVideo = dto.StatusVideo;
            }

            return model;
        }

        public static IEnumerable<OperatorRoleModel> ToModel(this IEnumerable<OperatorRoleDto> dtoList)
        {
            var modelList = new List<OperatorRoleModel>();
            if (dtoList != null)
            {
                foreach (var dto in dtoList)
                {
                    modelList.Add(dto.ToModel());
                }
            }
            return modelList;
        }

        public static GetOperatorModel ToModel(this GetOperatorDto dto)
        {
            GetOperatorModel model = new GetOperatorModel();
            if (dto != null)
            {
                model.ConnectionType = dto.ConnectionType;
                // Called as a static extension, this copes with a null OperatorRoleModel by
                // returning an empty OperatorRoleModel.
                model.OperatorRoleModel = dto.OperatorRoleModel.ToModel();
            }

            return model;
        }

        /// <summary>
        /// The domain Operator needs its full name because this class sits in the
        /// IXREMEX.Mapper.ToModel.Operator namespace.
        /// </summary>
        public static Core.Domain.Call.Operator ToModel(this OperatorDto dto)
        {
            Core.Domain.Call.Operator model = new Core.Domain.Call.Operator();
            if (dto != null)
            {
                model.Id = dto.Id;
                model.NameDesc = dto.NameDesc;
                model.SessionId = dto.SessionId;
                model.Status = dto.Status;
                model.UserName = dto.UserName;
            }

            return model;
        }
    }
}
