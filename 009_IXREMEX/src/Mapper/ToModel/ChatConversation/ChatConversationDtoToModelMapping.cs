/*
 * Turns chat DTOs into domain models at two levels, single messages and whole conversations, each
 * with a list overload. The conversation mapping passes its message collection through the message
 * list overload, so a conversation with a null message list still ends up with an empty
 * ChatMessages list. No overload returns null.
 */
using IXREMEX.Core.Domain.Chat;
using IXREMEX.Core.Dto.Call;
using System.Collections.Generic;
using System.Linq;

namespace IXREMEX.Mapper.ToModel.ChatConversation
{
    public static class ChatConversationDtoToModelMapping
    {
        public static ChatMsgModel ToModel(this ChatMsgDto dto)
        {
            ChatMsgModel model = new ChatMsgModel();
            if (dto != null)
            {
                model.ConvId = dto.ConvId;
                model.DateSended = dto.DateSended;
                model.Id = dto.Id;
                model.IsClientMsg = dto.IsClientMsg;
                model.Msg = dto.Msg;
            }

            return model;
        }

        /// <summary>
        /// For null dtoList the result is an empty list. Null entries are kept as default-valued
        /// ChatMsgModel objects, so the output count equals the input count.
        /// </summary>
        public static IEnumerable<ChatMsgModel> ToModel(this IEnumerable<ChatMsgDto> dtoList)
        {
            var modelList = new List<ChatMsgModel>();
            if (dtoList != null)
            {
                foreach (var dto in dtoList)
                {
                    modelList.Add(dto.ToModel());
                }
            }
            return modelList;
        }

        public static ChatConversationModel ToModel(this ChatConversationExtDto dto)
        {
            ChatConversationModel model = new ChatConversationModel();
            if (dto != null)
            {
                model.AppId = dto.AppId;
                model.AppName = dto.AppName;
                // This resolves to the IEnumerable<ChatMsgDto> overload, which tolerates a null
                // ChatMessages; ToList materializes it for the model's list property.
                model.ChatMessages = dto.ChatMessages.ToModel().ToList(); 
                model.ClientId = dto.ClientId;
                model.ClientName = dto.ClientName;
                model.CreationDate = dto.CreationDate;
                model.FinishDate = dto.FinishDate;
                model.Id = dto.Id;
                model.OperatorId = dto.OperatorId;
                model.RolId = dto.RolId;
                model.RolName = dto.RolName;
            }

            return model;
        }

        /// <summary>
        /// Same pattern as the message list: one model per input entry, empty list for null input.
        /// </summary>
        public static IEnumerable<ChatConversationModel> ToModel(this IEnumerable<ChatConversationExtDto> dtoList)
        {
            var modelList = new List<ChatConversationModel>();
            if (dtoList != null)
            {
                foreach (var dto in dtoList)
                {
                    modelList.Add(dto.ToModel());
                }
            }
            return modelList;
        }
    }
}
