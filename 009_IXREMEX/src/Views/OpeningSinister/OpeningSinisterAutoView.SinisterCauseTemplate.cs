/*
 * Builds the item template for a list of sinister causes. Each item is an AnimatedButton wrapping
 * a two-row grid, with the item's description on top and a one-unit separator line below. Tapping
 * an item runs a command found on OpeningSinisterAutoViewStack's binding context, passing the
 * tapped item.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.Controls;
using IXREMEX.Core.Managers;
using Xamarin.Forms;

namespace IXREMEX.Views.OpeningSinister
{
    public partial class OpeningSinisterAutoView : BaseContentPage
    {
        #region Private Methods

        /// <summary>
        /// Init DataTemplate Controls.
        /// </summary>
        /// <returns>Returns DataTemplate</returns>
        private DataTemplate CreateSinisterCauseItemTemplate()
        {
            // The factory lambda runs once for each item the list creates, so every item gets its
            // own set of controls.
            return new DataTemplate(() =>
            {
                var animatedButton = new AnimatedButton()
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // The binding source is OpeningSinisterAutoViewStack rather than the item, so the
                // path reaches the command on that element's binding context.
                animatedButton.SetBinding(AnimatedButton.ClickCommandProperty, new Binding("BindingContext.SetSinisterCauseSelectedItemCommand", source: OpeningSinisterAutoViewStack));
                // The path "." binds the whole data item, so the command receives the item that
                // was tapped.
                animatedButton.SetBinding(AnimatedButton.ClickCommandParameterProperty, new Binding("."));

                //Grid que contendra toda la información.
                var informacionGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, RowSpacing = 0, RowDefinitions = new RowDefinitionCollection()
                { new RowDefinition() { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },  new RowDefinition() { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") } } };

                var descriptionLabel = new Label { Margin = new Thickness(15, 10, 15, 10),
                    Style = Application.Current.Resources.ContainsKey("StandardLabelStyle") ? (Style)Application.Current.Resources["StandardLabelStyle"] : null,HorizontalOptions=LayoutOptions.StartAndExpand,VerticalOptions=LayoutOptions.CenterAndExpand };
                Grid.SetRow(descriptionLabel, 0);
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
                informacionGrid.Children.Add(descriptionLabel);

                //BoxView para saber donde termina el list item.
                var lineSeparatorBoxView = new BoxView { HeightRequest = 1 };
                Grid.SetRow(lineSeparatorBoxView, 1);
                // A dynamic resource lets the separator color follow later changes to that
                // resource entry.
                lineSeparatorBoxView.SetDynamicResource(VisualElement.BackgroundColorProperty, "LineSeparatorColor");
                informacionGrid.Children.Add(lineSeparatorBoxView);

                //Agregamos el grid al AnimatedButton.
                animatedButton.Children.Add(informacionGrid);

                // The button is each item's root view.
                return animatedButton;
            });
        }

        #endregion
    }
}
