/*
 * Builds the per-item template for the claim typology list. Each item becomes an AnimatedButton
 * holding a two-row grid: a label bound to the item's Description, then a one-unit separator line.
 * Tapping runs GetSinisterCausesCommand from the view model behind OpeningSinisterAutoViewStack,
 * passing the tapped item. The label style is looked up with FindStaticResource.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.Controls;
using Xamarin.Forms;

namespace IXREMEX.Views.OpeningSinister
{
    public partial class OpeningSinisterAutoView : BaseContentPage
    {
        #region Templates

        /// <summary>
        /// Plantilla de cada tipología de siniestro: botón con la descripción y una línea separadora
        /// </summary>
        private DataTemplate CreateTypologyItemTemplate()
        {
            // The factory lambda runs for each generated item, so every row gets its own controls.
            return new DataTemplate(() =>
            {
                var button = new AnimatedButton
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // The source is the page's stack element rather than the item, so the command
                // resolves from the page's view model.
                button.SetBinding(AnimatedButton.ClickCommandProperty, new Binding("BindingContext.GetSinisterCausesCommand", source: OpeningSinisterAutoViewStack));
                // The "." path passes the whole bound item as the command parameter.
                button.SetBinding(AnimatedButton.ClickCommandParameterProperty, new Binding("."));

                var grid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 0
                };
                // Both rows are Auto: row 0 sizes to the label and row 1 to the separator.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var description = new Label
                {
                    Margin = new Thickness(15, 10, 15, 10),
                    Style = FindStaticResource("StandardLabelStyle") as Style,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetRow(description, 0);
                description.SetBinding(Label.TextProperty, "Description");
                grid.Children.Add(description);

                var separator = new BoxView
                {
                    HeightRequest = 1
                };
                Grid.SetRow(separator, 1);
                // A dynamic resource lets the separator follow later changes to the colour
                // resource.
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "LineSeparatorColor");
                grid.Children.Add(separator);

                button.Children.Add(grid);
                return button;
            });
        }

        private object FindStaticResource(string key)
        {
            // Page resources are checked first, so a page-level key overrides an application-level
            // one.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;

            return null;
        }

        #endregion
    }
}
