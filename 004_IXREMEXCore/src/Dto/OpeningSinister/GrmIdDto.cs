/*
 * Wraps a single grm_id integer, which reads zero when never set.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class GrmIdDto
    {
        public int grm_id { get; set; }
    }
}
