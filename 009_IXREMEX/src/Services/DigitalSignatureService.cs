/*
 * Sends a PDF to an external signing endpoint as a form-encoded POST and hands back the raw
 * response text, or null when the request throws.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using IXREMEX.Core.Services.DigitalSignature;

namespace IXREMEX.Services
{
    public class DigitalSignatureService : IDigitalSignatureService
    {
        public DigitalSignatureService()
        {
        }

        public async Task<string> SendFileToSign(byte[] pdfBytes, string urlSureact)
        {
            // Turns standard Base64 into the URL-safe form by cutting the padding and replacing +
            // with - and / with _, so the bytes FB FF, which encode as +/8=, are sent as -_8.
            var base64 = Convert.ToBase64String(pdfBytes);
            base64 = base64.Split('=')[0];
            base64 = base64.Replace('+', '-');
            base64 = base64.Replace('/', '_');

            var API_URL = urlSureact;
            var API_STRING_PARAMS = $"id=YOUR_SIGNATURE_APP_ID&companyTextToFind=El tomador:&clientTextToFind=El asegurado:&languageId=1&fileName=copia.pdf&doc={base64}";
            var stringContent = new StringContent(API_STRING_PARAMS, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");

            var httpClient = new HttpClient();
            try
            {
                var response = await httpClient.PostAsync(new Uri(API_URL), stringContent);
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
