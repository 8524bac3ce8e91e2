/*
 * Waits for a verification SMS and extracts its code. ReadSmsFromInbox records the start time,
 * then once a second reads the whole inbox through GetSmsContents and passes it, with that time,
 * to GetIxremexCodeFromSmsList. Polling stops at the first non-empty code or after 30 attempts.
 * Each message is carried as a pair of its date column, as text, and its body.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Net;
using IXREMEX.Core.Services.Sms;
using AndroidX.Core.Content;
using Android;
using Android.Renderscripts;
using Java.Util;
using Log = Android.Util.Log;

namespace IXREMEX.Droid.Services
{
    public class SmsService: ISmsService
    {
        public async Task<string> ReadSmsFromInbox()
        {
            string result;
            try
            {
                // Captured before polling starts, so messages that arrived earlier are ignored.
                var nowDate = new Date();
                var attempts = 0;
                do
                {
                    // The delay comes first, so the first check happens about one second after the
                    // call. With 30 attempts, the wait tops out around 30 seconds, and then an
                    // empty string is returned.
                    await Task.Delay(1000);
                    var smsList = GetSmsContents();
                    result = GetIxremexCodeFromSmsList(smsList, nowDate);
                    attempts++;
                }
                while (string.IsNullOrEmpty(result) && attempts < 30);
            }
            catch (System.Exception)
            {
                // Any failure while querying or parsing ends polling at once with an empty string.
                return string.Empty;
            }
            return result;
        }

        private string GetIxremexCodeFromSmsList(IEnumerable<KeyValuePair<string, string>> listSms, Date dateStart)
        {
            var result = string.Empty;

            // Only the first message, in cursor order, whose body contains the phrase is
            // considered. When none does, FirstOrDefault yields a default pair whose Key is null,
            // and the next check relies on that.
            var lastSms = listSms.FirstOrDefault(s => s.Value.Contains("Codigo de verificacion"));

            // The date column holds milliseconds since the epoch, which is what Java's Date(long)
            // expects.
            if (lastSms.Key != null && new Date(System.Convert.ToInt64(lastSms.Key)).After(dateStart))
            {
                var codeSms = lastSms.Value.Split(' ');
                // The code is the last space-separated word: "Codigo de verificacion: 482913"
                // yields "482913".
                result = codeSms[codeSms.Length-1];
            }

            return result;
        }

        private IEnumerable<KeyValuePair<string, string>> GetSmsContents()
        {
            var smsList = new List<KeyValuePair<string, string>>();
            var uri = Uri.Parse("content://sms/inbox");
            // The using declaration disposes the cursor when the method returns. An empty inbox
            // makes MoveToFirst return false, so the result is an empty list.
            using var cursor = Application.Context.ContentResolver.Query(uri, null, null, null, null);

            if (cursor.MoveToFirst())
            {
                do
                {
                    string datetime = cursor.GetString(cursor.GetColumnIndexOrThrow("date"));
                    string body = cursor.GetString(cursor.GetColumnIndexOrThrow("body"));
                    var smsRecord = new KeyValuePair<string, string>(datetime, body);
                    smsList.Add(smsRecord);
                } while (cursor.MoveToNext());
            }
            return smsList;
        }
    }
}
