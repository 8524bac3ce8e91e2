/*
 * Builds a ClientDto from a domain Client by copying the identifier, Dni, name and both surnames
 * field for field. Callers never get null back, since a null client yields an empty,
 * default-valued DTO.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;

namespace IXREMEX.Mapper.ToDto.Client
{
    public static class ClientToDtoMaping
    {
        #region Mapping
        public static ClientDto ToDto(this IXREMEX.Core.Domain.Client model)
        {
            ClientDto dto =  new ClientDto();
            if (model != null)
            {
                dto.ClientId = model.ClientId;
                dto.Dni = model.Dni;
                dto.Name = model.Name;
                dto.Surname1 = model.Surname1;
                dto.Surname2 = model.Surname2;
            }

            return dto;
        }
        #endregion
    }
}
