/*
 * Builds the row template for the page's document list. Each row is a tappable button holding a
 * two-column grid: a check icon bound to the item's IsSelected and a label bound to its
 * Description. A tap sends the row's item to a selection command on the page's view model.
 */
using System.Diagnostics.CodeAnalysis;
using IXREMEX.Properties;
using Xamarin.Forms;
using Quatadex.Mobile.XamarinComponents.Pages;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Plugin.Geolocator;
using IXREMEX.Controls;
using IXREMEX.Core;
using IXREMEX.Helpers;

namespace IXREMEX.Views.OpeningSinister
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public partial class OpeningSinisterCompanyView : BaseContentPage
    {
        private DataTemplate CreateDocumentItemTemplate()
        {
            // The factory runs once for each row the list creates, so every lookup and binding
            // below is repeated per row.
            return new DataTemplate(() =>
            {
                var documentButton = new AnimatedButton
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // The row's own BindingContext is the document item, so the command is read from
                // the BindingContext of the element named OpeningSinisterCompanyViewStack. That
                // element must exist on the page when rows are built.
                documentButton.SetBinding(
                    AnimatedButton.ClickCommandProperty,
                    new Binding("BindingContext.DocumentIsSelectedCommand",
                        source: this.FindByName<Element>("OpeningSinisterCompanyViewStack")));
                // The "." path passes the whole bound item as the command parameter, not one of
                // its properties.
                documentButton.SetBinding(AnimatedButton.ClickCommandParameterProperty, new Binding("."));

                var grid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 0d,
                    ColumnSpacing = 7d
                };
                // The first column sizes to the icon. The second column takes all remaining width,
                // so long descriptions wrap there.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                var checkButton = new AnimatedButton
                {
                    Margin = new Thickness(15d, 10d, 0d, 10d),
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(checkButton, 0);
                Grid.SetRow(checkButton, 0);

                var checkImage = new Image
                {
                    HeightRequest = 18d
                };
                // The converter maps IsSelected to a checked or unchecked icon, so the image
                // follows the item's selection state.
                checkImage.SetBinding(
                    Image.SourceProperty,
                    new Binding("IsSelected",
                        converter: (IValueConverter)FindStaticResource("BoolToCheckedOrUncheckedIconConverter")));
                checkButton.Children.Add(checkImage);
                grid.Children.Add(checkButton);

                // The margins mirror the icon's: 15 on the outer edges and 10 above and below, so
                // the row stays symmetric.
                var descriptionLabel = new Label
                {
                    Margin = new Thickness(0d, 10d, 15d, 10d),
                    Style = (Style)FindStaticResource("StandardLabelStyle"),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(descriptionLabel, 1);
                Grid.SetRow(descriptionLabel, 0);
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
                grid.Children.Add(descriptionLabel);

                // Because the grid sits inside the outer button, a tap anywhere on the row fires
                // the selection command.
                documentButton.Children.Add(grid);
                return documentButton;
            });
        }
    }
}
