/*
 * Declares the media sources: camera or gallery photos as bytes, a camera photo wrapped in a
 * FileModel, a synchronous video URL lookup, and bytes downloaded from a URL.
 */
using IXREMEX.Core.Domain;
using System.Threading.Tasks;

namespace IXREMEX.Core.Managers
{
    public interface IMediaManager
    {
        Task<byte[]> GetPhotoFromCamera();

        Task<byte[]> GetPhotoFromGallery();

        string GetUrlVideoFromDb();

        Task<byte[]> DownloadFileFromUrl(string url);

        Task<FileModel> GetPhotoFromCameraMediaFile();
    }
}
