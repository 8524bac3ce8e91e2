using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Repositories;
using Xamarin.Essentials;

namespace IXREMEX.Managers
{
    /// <summary>
    /// Camera and gallery through Xamarin.Essentials' MediaPicker, file downloads, and the video
    /// URL of the stored branding style.
    /// </summary>
    public class MediaManager : IMediaManager
    {
        private readonly IStyleRepository _styleRepository;

        public MediaManager(IStyleRepository styleRepository)
        {
            _styleRepository = styleRepository;
        }

        /// <summary>
        /// Null when the user cancels.
        /// </summary>
        public async Task<byte[]> GetPhotoFromCamera()
        {
            return await ReadBytes(await MediaPicker.CapturePhotoAsync());
        }

        public async Task<byte[]> GetPhotoFromGallery()
        {
            return await ReadBytes(await MediaPicker.PickPhotoAsync());
        }

        /// <summary>
        /// The VideoUrl of the style saved at login; null when no style is stored.
        /// </summary>
        public string GetUrlVideoFromDb()
        {
            var userStyle = _styleRepository.GetUserStyle();
            if (userStyle == null)
            {
                return null;
            }
            return JsonConvert.DeserializeObject<UserStyleDto>(userStyle.Data)?.VideoUrl;
        }

        public async Task<byte[]> DownloadFileFromUrl(string url)
        {
            using (var client = new HttpClient())
            {
                return await client.GetByteArrayAsync(url);
            }
        }

        /// <summary>
        /// The photo as a claim file: its bytes, name, path and the bytes in Base64 as Content.
        /// Null when the user cancels.
        /// </summary>
        public async Task<FileModel> GetPhotoFromCameraMediaFile()
        {
            var photo = await MediaPicker.CapturePhotoAsync();
            var bytes = await ReadBytes(photo);
            if (bytes == null)
            {
                return null;
            }
            return new FileModel
            {
                DataArray = bytes,
                Content = Convert.ToBase64String(bytes),
                FileName = photo.FileName,
                FilePath = photo.FullPath
            };
        }

        private static async Task<byte[]> ReadBytes(FileResult fileResult)
        {
            if (fileResult == null)
            {
                return null;
            }
            using (var stream = await fileResult.OpenReadAsync())
            using (var memoryStream = new MemoryStream())
            {
                await stream.CopyToAsync(memoryStream);
                return memoryStream.ToArray();
            }
        }
    }
}
