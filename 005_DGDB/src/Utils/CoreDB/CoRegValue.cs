/*
 * Plain holder of a type string, value string and cached date.
 */
using System;

namespace DG.DB.Utils.CoreDB
{
    public class CoRegValue
    {
        public string sType = string.Empty;
        public string sValue = string.Empty;
        public System.DateTime dtCachedDate = Basic.DateNull;
    }
}
