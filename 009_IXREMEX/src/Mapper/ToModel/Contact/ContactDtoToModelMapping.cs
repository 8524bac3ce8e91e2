/*
 * Copies the two contact fields onto a new domain Contact. The full type name avoids the namespace
 * named Contact.
 */
using IXREMEX.Core.Dto;

namespace IXREMEX.Mapper.ToModel.Contact
{
    public static class ContactDtoToModelMapping
    {
        public static Core.Domain.Contact ToModel(this ContactDto dto)
        {
            var model = new Core.Domain.Contact();
            if (dto != null)
            {
                model.ContactEmail = dto.ContactEmail;
                model.ContactTel = dto.ContactTel;
            }
            return model;
        }
    }
}
