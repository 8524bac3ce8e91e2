/*
 * Holds the first four fields of OpeningSinisterAutoModel: Poliza, LicensePlate and two NIFs.
 */
namespace IXREMEX.Core.Domain
{
    public class OpeningSinisterAutoDataModel
    {
        public string Poliza { get; set; }
        public string LicensePlate { get; set; }
        public string NifHolder { get; set; }
        public string NifCollaborator { get; set; }
    }
}
