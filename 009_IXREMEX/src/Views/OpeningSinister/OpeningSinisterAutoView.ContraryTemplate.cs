/*
 * Builds in code the item template for one contrary entry. The template is a three-row grid: a
 * gray header with a bold title and a delete button, a fixed-height area showing the no-data text,
 * and a thin separator line. The delete button gets its command from the BindingContext of
 * OpeningSinisterAutoViewStack, and the item itself is passed as the command parameter. Style and
 * color lookups go through GetStaticResource, which checks the page's resources before the
 * application's.
 */
using Quatadex.Mobile.XamarinComponents.Pages;

using IXREMEX.Controls;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.OpeningSinister
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OpeningSinisterAutoView : BaseContentPage
    {
        private DataTemplate CreateContraryTemplate()
        {
            // The factory overload makes Xamarin call CreateContraryView for each item, so every
            // item gets its own separate tree of views rather than shared instances.
            return new DataTemplate(CreateContraryView);
        }

        private object CreateContraryView()
        {
            var contraryGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 15d
            };
            // Three Auto rows hold the header (row 0), the empty placeholder (row 1) and the
            // separator (row 2); each child is placed with Grid.SetRow.
            contraryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contraryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contraryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var headerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)GetStaticResource("Gray1"),
                Padding = new Thickness(18d, 10d, 18d, 10d)
            };
            // The star column gives the title all remaining width, while the Auto column shrinks
            // to fit the delete icon.
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetRow(headerGrid, 0);

            var titleLabel = new Label
            {
                Text = "Contrario - 1",
                Style = (Style)GetStaticResource("StandardLabelStyle"),
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(titleLabel, 0);
            headerGrid.Children.Add(titleLabel);

            var deleteButton = new AnimatedButton
            {
                IsEnabled = false
            };
            Grid.SetColumn(deleteButton, 1);
            // The item's own BindingContext is the list entry, so the command is looked up on the
            // stack's BindingContext instead; binding "." then passes the entry itself, telling
            // the command which one to delete.
            deleteButton.SetBinding(AnimatedButton.ClickCommandProperty, new Binding("BindingContext.DeleteContraryCommand", source: OpeningSinisterAutoViewStack));
            deleteButton.SetBinding(AnimatedButton.ClickCommandParameterProperty, new Binding("."));
            deleteButton.Children.Add(new Image
            {
                Source = ImageSource.FromFile("deleteGrey.png"),
                HeightRequest = 25d,
                VerticalOptions = LayoutOptions.CenterAndExpand
            });
            headerGrid.Children.Add(deleteButton);

            contraryGrid.Children.Add(headerGrid);

            // HeightRequest keeps the placeholder area 125 units tall even though its row is
            // Auto-sized.
            var emptyGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 125d
            };
            Grid.SetRow(emptyGrid, 1);

            var emptyLabel = new Label
            {
                Text = IXREMEX.Properties.Resources.NoDisponibleData,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(emptyLabel, 0);
            Grid.SetColumn(emptyLabel, 0);
            emptyGrid.Children.Add(emptyLabel);

            contraryGrid.Children.Add(emptyGrid);

            var separator = new BoxView
            {
                HeightRequest = 1d,
                BackgroundColor = (Color)GetStaticResource("ContrariesSeparatorLineColor")
            };
            Grid.SetRow(separator, 2);
            contraryGrid.Children.Add(separator);

            return contraryGrid;
        }

        /// <summary>
        /// A page-level entry with the same key takes precedence. The application dictionary is
        /// indexed without a check, so a key missing there fails instead of returning null.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
