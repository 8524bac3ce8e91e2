/*
 * Builds in code the item template for the page's list of documents. Each item is a three-row
 * grid: a gray header with the document type and a faded add icon, a file row with the name, an
 * "added" mark and icon buttons, and a thin separator. The mark and the attach and camera buttons
 * take visibility from the item's HasContent in opposite senses, so a row shows either the mark or
 * those two buttons. The buttons take their commands from the BindingContext of
 * OpeningSinisterCompanyViewStack and pass the item itself as parameter. Resources are looked up
 * on the page first, then on the application.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.Controls;
using IXREMEX.Properties;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.OpeningSinister
{
    public partial class OpeningSinisterCompanyView : BaseContentPage
    {
        /// <summary>
        /// Wrapping the factory method rather than one built view means the list calls
        /// CreateDocumentItemView for each item it renders, so every item gets its own controls
        /// bound to its own data.
        /// </summary>
        private DataTemplate CreateFileItemTemplate()
        {
            return new DataTemplate(CreateDocumentItemView);
        }

        private View CreateDocumentItemView()
        {
            var container = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 20
            };
            // The three auto rows hold the header, the file row and the separator in that order,
            // with RowSpacing 20 between them.
            container.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            container.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            container.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Header: document type and a faded add icon
            var header = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)FindStaticResource("Gray1"),
                Padding = new Thickness(18, 10, 18, 10)
            };
            // The star column gives the type label all width the icon column does not need, so
            // long descriptions push against the icon rather than past it.
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var typeLabel = new Label();
            Grid.SetColumn(typeLabel, 0);
            typeLabel.SetBinding(Label.TextProperty, "DocumentTypeDescription");
            typeLabel.Style = (Style)FindStaticResource("StandardLabelStyle");
            typeLabel.FontAttributes = FontAttributes.Bold;
            typeLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            header.Children.Add(typeLabel);

            var addButton = new AnimatedButton();
            Grid.SetColumn(addButton, 1);
            addButton.Children.Add(new Image
            {
                Source = "add.png",
                HeightRequest = 25,
                Opacity = 0.2,
                VerticalOptions = LayoutOptions.CenterAndExpand
            });
            header.Children.Add(addButton);

            Grid.SetRow(header, 0);
            container.Children.Add(header);

            // File row: name, added mark and actions
            var fileRow = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(13, 0, 13, 0),
                ColumnSpacing = 20
            };
            fileRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            fileRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            fileRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            fileRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var fileNameLabel = new Label();
            Grid.SetColumn(fileNameLabel, 0);
            // The file name passes through EmptyStringToFileNameStringConverter, and middle
            // truncation keeps both the start and the extension of a long name visible inside the
            // star column.
            fileNameLabel.SetBinding(Label.TextProperty, new Binding("FileName", converter: (IValueConverter)FindStaticResource("EmptyStringToFileNameStringConverter")));
            fileNameLabel.LineBreakMode = LineBreakMode.MiddleTruncation;
            fileRow.Children.Add(fileNameLabel);

            var addedMark = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The mark shares column 1 with the attach button; since one binds HasContent and the
            // other its negation, they take the same slot in turn rather than side by side.
            Grid.SetColumn(addedMark, 1);
            // The mark is visible only while the item's HasContent is true.
            addedMark.SetBinding(IsVisibleProperty, "HasContent");
            addedMark.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            addedMark.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var addedLabel = new Label
            {
                Text = Properties.Resources.Added,
                TextColor = Color.FromHex("#40BE00"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(addedLabel, 0);
            addedMark.Children.Add(addedLabel);

            var checkImage = new Image
            {
                Source = "check.png",
                HeightRequest = 25,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(checkImage, 1);
            addedMark.Children.Add(checkImage);

            fileRow.Children.Add(addedMark);

            var attachButton = CreateActionButton(1, "BindingContext.AddDocumentCommand", "folder.png", true);
            fileRow.Children.Add(attachButton);

            var cameraButton = CreateActionButton(2, "BindingContext.AddPhotoFromCameraCommand", "camera.png", true);
            fileRow.Children.Add(cameraButton);

            // Passing false leaves the delete button with no visibility binding, so it shows
            // whether or not the item has content.
            var deleteButton = CreateActionButton(3, "BindingContext.DeleteAddedFileFromListCommand", "deleteBlack.png", false);
            fileRow.Children.Add(deleteButton);

            Grid.SetRow(fileRow, 1);
            container.Children.Add(fileRow);

            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = (Color)FindStaticResource("ContrariesSeparatorLineColor")
            };
            Grid.SetRow(separator, 2);
            container.Children.Add(separator);

            return container;
        }

        /// <summary>
        /// Builds one icon button for the file row in the given column; when hiddenWhenHasContent
        /// is true its IsVisible follows HasContent through BoolNegativeConverter.
        /// </summary>
        private AnimatedButton CreateActionButton(int column, string commandPath, string icon, bool hiddenWhenHasContent)
        {
            var button = new AnimatedButton();
            Grid.SetColumn(button, column);

            if (hiddenWhenHasContent)
            {
                button.SetBinding(IsVisibleProperty, new Binding("HasContent", converter: (IValueConverter)FindStaticResource("BoolNegativeConverter")));
            }

            // The binding source is the page element, not the list item, so the "BindingContext."
            // prefix reads the command from that element's BindingContext; each item's row then
            // shares the page-level command.
            button.SetBinding(AnimatedButton.ClickCommandProperty, new Binding(commandPath, source: OpeningSinisterCompanyViewStack));
            // The "." path binds the whole item as the command parameter, which is how the shared
            // command learns which document row was tapped.
            button.SetBinding(AnimatedButton.ClickCommandParameterProperty, new Binding("."));

            button.Children.Add(new Image
            {
                Source = icon,
                HeightRequest = 25,
                VerticalOptions = LayoutOptions.CenterAndExpand
            });

            return button;
        }

        private object FindStaticResource(string key)
        {
            // Page resources win over application resources when both hold the key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            // A missing key gives null; unboxing that to Color at the call sites throws
            // NullReferenceException, while the Style and converter casts just yield null.
            return null;
        }
    }
}
