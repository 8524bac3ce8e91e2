/*
 * Flags enum with bit values 1, 2 and 4, so Items|Labor is 3.
 */
using System;

namespace IXREMEX.UI.EnumTypes
{
    [Flags]
    public enum AdjustmentFlag
    {
        Items = 1,
        Labor = 2,
        Travel = 4
    }
}
