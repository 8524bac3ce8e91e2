/*
 * Builds the row template for a typology list and a helper that looks up named styles. Each row is
 * an AnimatedButton holding a two-row grid: the item's Description text above a one-unit separator
 * line. Tapping a row runs a command taken from the page's own view model, with the tapped item
 * passed as the parameter. The label style comes from FindStyle.
 */
using Quatadex.Mobile.XamarinComponents.Pages;

namespace IXREMEX.Views.OpeningSinister
{
    using Quatadex.Mobile.XamarinComponents.Pages;
    using IXREMEX.Controls;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class OpeningSinisterCompanyView : BaseContentPage
    {
        private DataTemplate CreateTypologyItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var button = new AnimatedButton
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Inside a template the BindingContext is the list item, so the binding reads from
                // the page's stack element to reach the page's view model command.
                button.SetBinding(AnimatedButton.ClickCommandProperty,
                    new Binding("BindingContext.GetSinisterCausesFromTypologyCommand", source: OpeningSinisterCompanyViewStack));
                // The "." path passes the bound item itself, not one of its properties, to the
                // command.
                button.SetBinding(AnimatedButton.ClickCommandParameterProperty, new Binding("."));

                var grid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 0
                };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var descriptionLabel = new Label
                {
                    Margin = new Thickness(15, 10, 15, 10),
                    Style = FindStyle("StandardLabelStyle"),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
                Grid.SetRow(descriptionLabel, 0);
                grid.Children.Add(descriptionLabel);

                var separator = new BoxView
                {
                    HeightRequest = 1
                };
                // A dynamic resource makes the separator pick up later changes to
                // LineSeparatorColor.
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "LineSeparatorColor");
                Grid.SetRow(separator, 1);
                grid.Children.Add(separator);

                button.Children.Add(grid);
                return button;
            });
        }

        /// <summary>
        /// Page resources win over application resources. A key found on the page whose value is
        /// not a Style yields null without checking the application.
        /// </summary>
        private Style FindStyle(string key)
        {
            object value;
            if (Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            // Returning null leaves the label's default styling in place.
            return null;
        }
    }
}
