/*
 * Builds a 70 by 70 thumbnail whose source binds to the ImageSource of the inherited
 * ImageControlModel context, and lays a 25 by 25 mark over the grid's top-right corner. ShowDelete
 * sets the mark's visibility through the bindable property's change callback. Each image has its
 * own tap recognizer, and a tap raises the matching event with the current binding context cast to
 * ImageControlModel, which is null for a context of another type.
 */
using System;
using IXREMEX.Core.Domain;
using Xamarin.Forms;

namespace IXREMEX.Controls.Images
{
    /// <summary>
    /// Thumbnail of one ImageControlModel (its binding context) with an optional delete mark in
    /// the top right corner. Tapping the image raises ImageGeneralTappedEventHandler and tapping
    /// the mark raises DeleteButtonTappedEventHandler, both with the bound model.
    /// </summary>
    public class ImageWithDeleteButton : Grid
    {
        /// <summary>
        /// The callback runs only when the value changes. The default is false and the mark starts
        /// hidden, so the two stay in step.
        /// </summary>
        public static readonly BindableProperty ShowDeleteProperty =
            BindableProperty.Create(nameof(ShowDelete), typeof(bool), typeof(ImageWithDeleteButton), false,
                propertyChanged: (bindable, oldValue, newValue) => ((ImageWithDeleteButton)bindable)._deleteImage.IsVisible = (bool)newValue);

        public event EventHandler<ImageControlModel> DeleteButtonTappedEventHandler;
        public event EventHandler<ImageControlModel> ImageGeneralTappedEventHandler;

        private readonly Image _deleteImage;

        public bool ShowDelete
        {
            get => (bool)GetValue(ShowDeleteProperty);
            set => SetValue(ShowDeleteProperty, value);
        }

        public ImageWithDeleteButton()
        {
            // AspectFill crops photos of any shape to fill the square.
            var image = new Image { Aspect = Aspect.AspectFill, HeightRequest = 70, WidthRequest = 70 };
            image.SetBinding(Image.SourceProperty, nameof(ImageControlModel.ImageSource));
            var imageTap = new TapGestureRecognizer();
            // The context is read at tap time rather than at construction, so a reused cell
            // reports the item it currently shows.
            imageTap.Tapped += (sender, e) => ImageGeneralTappedEventHandler?.Invoke(this, BindingContext as ImageControlModel);
            image.GestureRecognizers.Add(imageTap);
            Children.Add(image);

            _deleteImage = new Image
            {
                IsVisible = ShowDelete,
                HeightRequest = 25,
                WidthRequest = 25,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start
            };
            // This is a dynamic resource, so the mark follows any later replacement of the app's
            // DeleteImageSource entry.
            _deleteImage.SetDynamicResource(Image.SourceProperty, "DeleteImageSource");
            var deleteTap = new TapGestureRecognizer();
            deleteTap.Tapped += (sender, e) => DeleteButtonTappedEventHandler?.Invoke(this, BindingContext as ImageControlModel);
            _deleteImage.GestureRecognizers.Add(deleteTap);
            // The mark is added after the thumbnail, so it is drawn on top of it in the same cell.
            Children.Add(_deleteImage);
        }
    }
}
