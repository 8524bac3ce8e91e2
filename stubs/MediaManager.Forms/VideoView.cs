// Stand-in for MediaManager.Forms.VideoView (Plugin.MediaManager.Forms): the player's surface on a page.
// Setting Source hands the source to the device's player (CrossMediaManager.Current).
using Xamarin.Forms;

namespace MediaManager.Forms
{
    public class VideoView : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(object), typeof(VideoView),
            propertyChanged: (b, o, n) => CrossMediaManager.Current.Source = n?.ToString());

        public object Source
        {
            get => GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }
    }
}
