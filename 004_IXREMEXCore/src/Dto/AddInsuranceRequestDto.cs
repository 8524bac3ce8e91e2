/*
 * Groups a client id, two enum values, several strings and a sequence of DocumentImageDto images
 * into one object with no logic of its own.
 */
using IXREMEX.Core.Dto.Document;
using IXREMEX.Core.Enums;
using System.Collections.Generic;

namespace IXREMEX.Core.Dto
{
    public class AddInsuranceRequestDto
    {
        public string InsuranceId { get; set; }
        public string Comment { get; set; }
        public int ClientId { get; set; }
        public HealthRequestTypeEnum HealthRequestType { get; set; }
        public string Localization { get; set; }
        /// <summary>
        /// Declared as IEnumerable, so it can hold any sequence, including a deferred one; when
        /// unset it is null, not empty.
        /// </summary>
        public IEnumerable<DocumentImageDto> ImageList { get; set; }
        public InsuranceTypeEnum InsuranceType { get; set; }
        public string UserValue { get; set; }
    }
}
