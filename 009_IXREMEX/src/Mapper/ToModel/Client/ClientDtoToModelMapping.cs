/*
 * Maps a ClientDto to the domain Client by copying its identity and name fields. The type is
 * written as Core.Domain.Client because the enclosing namespace ends in Client, which would shadow
 * the short name.
 */
using IXREMEX.Core.Dto;

namespace IXREMEX.Mapper.ToModel.Client
{
    public static class ClientDtoToModelMapping
    {
        public static Core.Domain.Client ToModel(this ClientDto dto)
        {
            Core.Domain.Client model = new Core.Domain.Client();
            if (dto != null)
            {
                model.Dni = dto.Dni;
                model.ClientId = dto.ClientId;
                model.Name = dto.Name;
                model.Surname1 = dto.Surname1;
                model.Surname2 = dto.Surname2;
            }
            return model;
        }
    }
}
