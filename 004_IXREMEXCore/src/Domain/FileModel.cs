using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// A file attached to a claim under one document type. The row is shown before a file is
    /// picked, so the name and HasContent notify when they are filled in.
    /// </summary>
    public class FileModel : INotifyPropertyChanged
    {
        private string _fileName;
        private bool _hasContent;

        public event PropertyChangedEventHandler PropertyChanged;

        public string FileName
        {
            get => _fileName;
            set { _fileName = value; OnPropertyChanged(); }
        }

        public bool HasContent
        {
            get => _hasContent;
            set { _hasContent = value; OnPropertyChanged(); }
        }

        public string FilePath { get; set; }
        public byte[] DataArray { get; set; }
        public string Content { get; set; }
        public int DocumentTypeId { get; set; }
        public string DocumentTypeDescription { get; set; }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
