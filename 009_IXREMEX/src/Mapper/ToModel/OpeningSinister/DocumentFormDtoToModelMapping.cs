/*
 * Unwraps a DocumentsFormDto envelope into a DocumentsFormModel. The list inside data passes
 * through the list overload, which maps each doc_id and doc_descripcion pair onto Id and
 * Description. Null envelopes, lists and items each become empty objects or lists.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;
using System.Collections.Generic;

namespace IXREMEX.Mapper.ToModel.OpeningSinister
{
    public static class DocumentFormDtoToModelMapping
    {
        public static DocumentsFormModel ToModel(this DocumentsFormDto dto)
        {
            DocumentsFormModel model = new DocumentsFormModel();
            if (dto != null)
            {
                // Resolves to the IEnumerable<DocumentFormDto> overload below, so a null data
                // member becomes an empty Documents list.
                model.Documents = dto.data.ToModel();
            }

            return model;
        }

        public static IEnumerable<DocumentFormModel> ToModel(this IEnumerable<DocumentFormDto> dtoList)
        {
            var modelList = new List<DocumentFormModel>();
            if (dtoList != null)
            {
                foreach (var dto in dtoList)
                {
                    modelList.Add(dto.ToModel());
                }
            }
            return modelList;
        }

        public static DocumentFormModel ToModel(this DocumentFormDto dto)
        {
            DocumentFormModel model = new DocumentFormModel();
            if (dto != null)
            {
                // The snake_case DTO members map onto differently named model properties; a rename
                // on either side must be matched here.
                model.Id = dto.doc_id;
                model.Description = dto.doc_descripcion;
            }
            return model;
        }
    }
}
