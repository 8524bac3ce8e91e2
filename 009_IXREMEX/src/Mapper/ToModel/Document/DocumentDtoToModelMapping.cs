/*
 * Maps document DTOs to domain models at three levels: images, documents that own a set of images,
 * and document subtypes, each with a list overload. The document mapping feeds its Images through
 * the image list overload and wraps the result in an ObservableCollection. Every overload turns
 * null input into an empty object or empty list, so nested data never comes back null.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Dto.Document;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace IXREMEX.Mapper.ToModel.Document
{
    public static class DocumentDtoToModelMapping
    {
        public static ImageControlModel ToModel(this DocumentImageDto dto)
        {
            var model = new ImageControlModel();
            if (dto != null)
            {
                model.Id = dto.Id;
                model.ImageBytes = dto.ImageBytes;
                model.ImageName = dto.ImageName;
                model.Path = dto.Path;
            }

            return model;
        }

        /// <summary>
        /// Returns one ImageControlModel per input item, including defaults for null items, or an
        /// empty list when dtoList is null.
        /// </summary>
        public static IEnumerable<ImageControlModel> ToModel(this IEnumerable<DocumentImageDto> dtoList)
        {
            var modelList = new List<ImageControlModel>();
            if (dtoList != null)
            {
                foreach (var dto in dtoList)
                {
                    modelList.Add(dto.ToModel());
                }
            }
            return modelList;
        }

        /// <summary>
        /// This calls the single DocumentDto overload defined below; declaration order inside the
        /// class does not matter for the call.
        /// </summary>
        public static IEnumerable<DocumentModel> ToModel(this IEnumerable<DocumentDto> dtoList)
        {
            var modelList = new List<DocumentModel>();
            if (dtoList != null)
            {
                foreach (var dto in dtoList)
                {
                    modelList.Add(dto.ToModel());
                }
            }
            return modelList;
        }

        public static DocumentModel ToModel(this DocumentDto dto)
        {
            var model = new DocumentModel();
            if (dto != null)
            {
                model.Id = dto.Id;
                // The image list overload returns an empty list for null Images, so the
                // ObservableCollection is always created and may be empty.
                model.Images = new ObservableCollection<ImageControlModel>(dto.Images.ToModel());
                model.DocumentType = dto.DocumentType;
                model.Subtype = dto.Subtype;
                model.Description = dto.Description;
            }

            return model;
        }

        public static DocumentSubtype ToModel(this DocumentSubtypeDto dto)
        {
            var model = new DocumentSubtype();
            if (dto != null)
            {
                model.Id = dto.Id;
                model.Subtype = dto.Subtype;
            }

            return model;
        }

        /// <summary>
        /// Same shape as the other list overloads: null input gives an empty list, and null
        /// elements become default DocumentSubtype objects.
        /// </summary>
        public static IEnumerable<DocumentSubtype> ToModel(this IEnumerable<DocumentSubtypeDto> dtoList)
        {
            var modelList = new List<DocumentSubtype>();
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
