/*
 * Pairs a name with an integer Value that RightType reads and writes through plain casts, so the
 * two always stay in step.
 */
namespace IXREMEX.UI.Models.Administration
{
    public class Right
    {
        public string Name { get; set; }
        public int Value { get; set; }
        public RightType RightType
        {
            get { return (RightType)Value; }
            set { Value = (int)value; }
        }
    }
}
