/*
 * Copies the session fields of a TokSessionDto, including its key, token, location and routing and
 * archive flags, onto a new TokSession. A null DTO gives an unset session.
 */
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Dto.Call;

namespace IXREMEX.Mapper.ToModel.Session
{
    public static class SessionDtoToModelMapping
    {
        public static TokSession ToModel(this TokSessionDto dto)
        {
            TokSession model = new TokSession();
            if (dto != null)
            {
                model.ApiKey = dto.ApiKey;
                model.ArchiveModeManual = dto.ArchiveModeManual;
                model.Location = dto.Location;
                model.Id = dto.Id;
                model.Routed = dto.Routed;
                model.Token = dto.Token;
            }

            return model;
        }
    }
}
