/*
 * Copies a domain Contact's email and telephone onto a new ContactDto. A null contact returns that
 * DTO with both fields unset.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;

namespace IXREMEX.Mapper.ToDto.Contact
{
	public static class ContactModelToDtoMapping
	{
		#region Mapping
		public static ContactDto ToDto(this IXREMEX.Core.Domain.Contact model)
		{
			ContactDto dto = new ContactDto();
			if (model != null)
			{
				dto.ContactEmail = model.ContactEmail;
				dto.ContactTel = model.ContactTel;
			}
			return dto;
		}
		#endregion
	}
}
