/*
 * Holds only a Nif and a Poliza, both as strings.
 */
namespace IXREMEX.Core.Domain
{
    public class FormBaseDataModel
    {
        public string Nif { get; set; }
        public string Poliza { get; set; }
    }
}
