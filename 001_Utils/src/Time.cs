using System;
using System.Globalization;

namespace Utils {
    public static class Time {
        static CultureInfo _culture = CultureInfo.CreateSpecificCulture("en-US");

        public static DateTime TruncateSeconds(DateTime dtTime) {
            // Also drops milliseconds, and the result's Kind is always Unspecified.
            return new DateTime(dtTime.Year, dtTime.Month, dtTime.Day, dtTime.Hour, dtTime.Minute, 0);
        } // public static DateTime TruncateSeconds(DateTime dtTime) {

        public static DateTime RoundToNearestSecond(DateTime dtTime) {
            // Adding half a second before dividing rounds up from 0.5: 12:00:00.5 becomes
            // 12:00:01.
            return new DateTime(((dtTime.Ticks + TimeSpan.TicksPerSecond / 2) / TimeSpan.TicksPerSecond) * TimeSpan.TicksPerSecond);
        } // public static DateTime RoundToNearestSecond(DateTime dtTime) {

        public static DateTime ParseSystemDateString(string str) {
            // The fixed culture means text parses the same way whatever the machine's regional
            // settings.
            return DateTime.Parse(str, _culture);
        } // public static DateTime ParseSystemDateString(string str) {

        public static string ToSystemDateString(DateTime dt) {
            return dt.ToString(_culture);
        } // public static string ToSystemDateString(DateTime dt) {
    } // Time
} // namespace Utils {
