/*
 * Maps document models to DTOs. A DocumentModel becomes a DocumentDto whose images go through the
 * collection overload, which maps each ImageControlModel with the single-image overload. Every
 * overload returns a new object, even for null input.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.Document;
using System.Collections.Generic;
using System.Linq;

namespace IXREMEX.Mapper.ToDto.Document
{
	public static class DocumentModelToDtoMapping
	{
		#region Mapping
		public static DocumentImageDto ToDto(this ImageControlModel model)
		{
			DocumentImageDto dto = new DocumentImageDto();
			if (model != null)
			{
				dto.Id = model.Id;
				dto.ImageBytes = model.ImageBytes;
				dto.ImageName = model.ImageName;
				dto.Path = model.Path;
			}
			return dto;
		}

		public static DocumentDto ToDto(this DocumentModel model)
		{
			DocumentDto dto = new DocumentDto();
			if (model != null)
			{
				dto.Id = model.Id;
				dto.DocumentType = model.DocumentType;
				// When Images is null the whole chain short-circuits, so Images on the DTO stays
				// null rather than becoming an empty list.
				dto.Images = model.Images?.ToList().ToDto();
				dto.Subtype = model.Subtype;
				dto.Description = model.Description;
			}
			return dto;
		}

		public static IEnumerable<DocumentImageDto> ToDto(this IEnumerable<ImageControlModel> modelList)
		{
			List<DocumentImageDto> documentDtoList = new List<DocumentImageDto>();
			if (modelList != null)
			{
				foreach (ImageControlModel model in modelList)
				{
					// A null element still adds an empty DocumentImageDto, so the output keeps one
					// entry per input item.
					documentDtoList.Add(model.ToDto());
				}
			}
			return documentDtoList;
		}
		#endregion
	}
}
