using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Repositories;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace IXREMEX.Managers
{
    /// <summary>
    /// Camera and gallery through Plugin.Media (CrossMedia), file downloads, and the video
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
            using var photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions());
            return await ReadBytes(photo);
        }

        public async Task<byte[]> GetPhotoFromGallery()
        {
            using var photo = await CrossMedia.Current.PickPhotoAsync();
            return await ReadBytes(photo);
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
            using var photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions());
            var bytes = await ReadBytes(photo);
            if (bytes == null)
            {
                return null;
            }
            return new FileModel
            {
                DataArray = bytes,
                Content = Convert.ToBase64String(bytes),
                FileName = Path.GetFileName(photo.Path),
                FilePath = photo.Path
            };
        }

        private static async Task<byte[]> ReadBytes(MediaFile mediaFile)
        {
            if (mediaFile == null)
            {
                return null;
            }
            using (var stream = mediaFile.GetStream())
            using (var memoryStream = new MemoryStream())
            {
                await stream.CopyToAsync(memoryStream);
                return memoryStream.ToArray();
            }
        }
    }
}
