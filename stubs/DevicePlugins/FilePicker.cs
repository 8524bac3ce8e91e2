// Stand-in for Plugin.FilePicker (CrossFilePicker.Current.PickFile -> Abstractions.FileData): the device's
// file chooser. ChooseFile is the device's choice (a path; null = cancelled), set by the start program or a
// test; the chosen file is read from disk.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.FilePicker.Abstractions;

namespace Plugin.FilePicker.Abstractions
{
    public class FileData
    {
        public byte[] DataArray { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
    }
}

namespace Plugin.FilePicker
{
    public class FilePicker
    {
        public Func<string> ChooseFile { get; set; }

        public Task<FileData> PickFile(string[] allowedTypes = null)
        {
            var path = ChooseFile?.Invoke();
            if (string.IsNullOrEmpty(path)) return Task.FromResult<FileData>(null);
            return Task.FromResult(new FileData { DataArray = File.ReadAllBytes(path), FileName = Path.GetFileName(path), FilePath = path });
        }
    }

    public static class CrossFilePicker
    {
        public static FilePicker Current { get; } = new FilePicker();
    }
}
