/*
 * Builds the row template for a list of selectable documents. Each row is a full-size animated
 * button that sends its own item to the page-level DocumentIsSelectedCommand. Inside the button, a
 * two-column grid shows a check icon driven by the item's IsSelected value next to a label showing
 * its Description.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.OpeningSinister
{
    public partial class OpeningSinisterAutoView : BaseContentPage
    {
        private DataTemplate CreateDocumentItemTemplate()
        {
            // The factory lambda runs once for each row the list creates, so every row gets its
            // own button, grid, icon and label.
            return new DataTemplate(() =>
            {
                var itemButton = new AnimatedButton
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // A row's BindingContext is its document item, so the command is looked up through
                // OpeningSinisterAutoViewStack's BindingContext instead.
                itemButton.SetBinding(AnimatedButton.ClickCommandProperty,
                    new Binding("BindingContext.DocumentIsSelectedCommand", source: OpeningSinisterAutoViewStack));
                // The "." path passes the row's item itself as the command parameter.
                itemButton.SetBinding(AnimatedButton.ClickCommandParameterProperty, new Binding("."));

                var grid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 0,
                    ColumnSpacing = 7
                };
                // The Auto column takes only the check button's width, and the star column gives
                // the description all the width that is left.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                var checkButton = new AnimatedButton
                {
                    Margin = new Thickness(15, 10, 0, 10),
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(checkButton, 0);
                Grid.SetRow(checkButton, 0);

                var checkIcon = new Image { HeightRequest = 18 };
                // The converter turns the boolean IsSelected into the checked or unchecked icon
                // source.
                checkIcon.SetBinding(Image.SourceProperty,
                    new Binding("IsSelected", converter: (IValueConverter)FindStaticResource("BoolToCheckedOrUncheckedIconConverter")));
                checkButton.Children.Add(checkIcon);
                grid.Children.Add(checkButton);

                var descriptionLabel = new Label
                {
                    Margin = new Thickness(0, 10, 15, 10),
                    Style = (Style)FindStaticResource("StandardLabelStyle"),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(descriptionLabel, 1);
                Grid.SetRow(descriptionLabel, 0);
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
                grid.Children.Add(descriptionLabel);

                itemButton.Children.Add(grid);
                return itemButton;
            });
        }
    }
}
