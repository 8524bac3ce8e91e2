/*
 * Builds, in code, the list cell for one permission request: a two-column grid with a DNI row and
 * a request-state row, followed by a thin separator, all inside a padded stack. The values come
 * from bindings on the cell's BindingContext. The state's text and colour pass through converters
 * that FindConverter looks up by key, first in the page's resources and then in the application's.
 * Styles and colours are set as dynamic resources, so they follow later changes to those resource
 * keys.
 */
using IXREMEX.Properties;
using IXREMEX.ViewModels.Permission;
using Quatadex.Mobile.XamarinComponents.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Permission
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PermissionsView : BaseContentPage
    {
        #region Methods

        #region Private

        /// <summary>
        /// Builds the cell that shows one permission request.
        /// </summary>
        private ViewCell CreatePermissionItemCell()
        {
            // Column 0 is auto-sized to fit the bold captions, and the star-sized column 1 takes
            // the remaining width for the values.
            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 10d,
                Padding = new Thickness(10d, 0d, 10d, 0d)
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var dniCaption = new Label
            {
                Text = IXREMEX.Properties.Resources.DNI,
                FontAttributes = FontAttributes.Bold
            };
            dniCaption.SetDynamicResource(VisualElement.StyleProperty, "StandardLabelStyle");
            // Grid.Children.Add takes the column first, then the row, so the caption goes in
            // column 0 and row 0.
            grid.Children.Add(CreateCellColumn(dniCaption), 0, 0);

            var dniValue = new Label();
            // The path is resolved against the cell's BindingContext, which is the item the cell
            // currently displays.
            dniValue.SetBinding(Label.TextProperty, "UserData.Dni");
            dniValue.SetDynamicResource(VisualElement.StyleProperty, "StandardLabelStyle");
            grid.Children.Add(CreateCellColumn(dniValue), 1, 0);

            var stateCaption = new Label
            {
                Text = IXREMEX.Properties.Resources.RequestState,
                FontAttributes = FontAttributes.Bold
            };
            stateCaption.SetDynamicResource(VisualElement.StyleProperty, "StandardLabelStyle");
            grid.Children.Add(CreateCellColumn(stateCaption), 0, 1);

            var stateValue = new Label();
            // The text and the colour both bind to StateId with different converters. If the key
            // is not found, FindConverter returns null and the binding runs with no converter.
            stateValue.SetBinding(Label.TextProperty, new Binding("StateId", converter: FindConverter("RequestStateEnumToStringConverter")));
            stateValue.SetDynamicResource(VisualElement.StyleProperty, "StandardLabelStyle");
            stateValue.SetBinding(Label.TextColorProperty, new Binding("StateId", converter: FindConverter("RequestStateEnumToColorConverter")));
            grid.Children.Add(CreateCellColumn(stateValue), 1, 1);

            // The 1-unit height together with the background colour draws the line.
            var separator = new BoxView { HeightRequest = 1d };
            separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "SeparatorColor");

            // The 10-unit top padding puts space between the grid and the separator.
            var separatorLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0d, 10d, 0d, 0d)
            };
            separatorLayout.Children.Add(separator);

            var content = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(15d, 10d, 15d, 10d)
            };
            content.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");
            content.Children.Add(grid);
            content.Children.Add(separatorLayout);

            // The outer padding of 15 left/right and 10 top/bottom wraps both the grid and the
            // separator.
            return new ViewCell { View = content };
        }

        /// <summary>
        /// Wraps a single view in a horizontal, full-width stack with zero padding before it goes
        /// into a grid slot.
        /// </summary>
        private static StackLayout CreateCellColumn(View child)
        {
            var layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0d, 0d, 0d, 0d)
            };
            layout.Children.Add(child);
            return layout;
        }

        private IValueConverter FindConverter(string key)
        {
            object value;
            // Page resources are checked first, so a converter defined on the page overrides an
            // application-level one with the same key.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value as IValueConverter;
            // The null-conditional operator covers the case where Application.Current is not set.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as IValueConverter;
            return null;
        }

        #endregion

        #endregion
    }
}
