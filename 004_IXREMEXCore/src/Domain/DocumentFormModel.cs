using System.ComponentModel;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// A document type the claims server accepts. IsSelected is toggled in the shown picker, so it
    /// notifies.
    /// </summary>
    public class DocumentFormModel : INotifyPropertyChanged
    {
        private bool _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; set; }
        public string Description { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }
    }
}
