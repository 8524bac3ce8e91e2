/*
 * Declares async file handling by file name: opening, saving bytes, checking existence, and
 * reading an image back as bytes.
 */
using System.Threading.Tasks;

namespace IXREMEX.Core.Services
{
    public interface IFileManagerService
    {
        Task OpenFile(string filename);

        Task SaveFile(string filename, byte[] file);

        Task<bool> ExistFile(string filename);

        Task<byte[]> GetFileImage(string filename);
    }
}
