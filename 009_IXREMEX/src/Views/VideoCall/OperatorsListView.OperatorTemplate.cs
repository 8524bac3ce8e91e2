/*
 * Builds, in code, the row template for the operators list. Each row is a padded container holding
 * an AnimatedButton that wraps a two-row, four-column grid: the operator icon, the name, and video
 * and chat status icons on the first row, with a separator line on the second. Tapping a row runs
 * the list's OperatorSelectedCommand with that row's item as the parameter. Value converters for
 * the status bindings are looked up by key, first in the page's resources and then in the
 * application's.
 */
using IXREMEX.Controls;
using IXREMEX.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.VideoCall
{
    public partial class OperatorsListView : Quatadex.Mobile.XamarinComponents.Pages.BaseContentPage
    {
        #region Item template

        private DataTemplate CreateOperatorItemTemplate()
        {
            // The factory lambda runs whenever the list needs a new cell, so each cell gets its
            // own set of controls.
            return new DataTemplate(() =>
            {
                var container = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(15, 5, 15, 5)
                };
                // A dynamic resource is looked up by key and follows later changes to that
                // resource.
                container.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");

                var button = new AnimatedButton
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Inside the row, BindingContext is the operator item, so the command is read from
                // the ListView's own BindingContext instead.
                button.SetBinding(AnimatedButton.ClickCommandProperty, new Binding("BindingContext.OperatorSelectedCommand", source: ListViewOperators));
                // The "." path passes the whole bound item to the command.
                button.SetBinding(AnimatedButton.ClickCommandParameterProperty, new Binding("."));

                var grid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 0
                };
                // Row 0 holds the content and row 1 holds the separator. Column 1 is star-sized
                // and takes the width left over after the three auto-sized columns for the icon
                // and the two status images.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                // Operator icon
                var iconLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(10, 0, 0, 0)
                };
                Grid.SetRow(iconLayout, 0);
                Grid.SetColumn(iconLayout, 0);
                // Spanning both rows keeps the icon vertically centred against the name and the
                // separator together.
                Grid.SetRowSpan(iconLayout, 2);
                iconLayout.Children.Add(new Image
                {
                    Source = "operator.png",
                    HeightRequest = 30,
                    Margin = new Thickness(0),
                    VerticalOptions = LayoutOptions.Center
                });
                grid.Children.Add(iconLayout);

                // Operator name
                var nameLayout = new StackLayout
                {
                    Padding = new Thickness(10, 10, 0, 0),
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(nameLayout, 0);
                Grid.SetColumn(nameLayout, 1);
                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                nameLabel.SetDynamicResource(VisualElement.StyleProperty, "StandardLabelStyle");
                nameLayout.Children.Add(nameLabel);
                grid.Children.Add(nameLayout);

                // Video status
                var videoLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(videoLayout, 0);
                Grid.SetColumn(videoLayout, 2);
                // The whole video cell is shown or hidden by StatusVideo, while its image source
                // comes from a separate converter on the same value.
                videoLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("StatusVideo", converter: FindConverter("OperatorStatusEnumToVisibleConverter")));
                var videoImage = CreateStatusImage();
                videoImage.SetBinding(Image.SourceProperty, new Binding("StatusVideo", converter: FindConverter("VideoStatusEnumToImageConverter")));
                videoLayout.Children.Add(videoImage);
                grid.Children.Add(videoLayout);

                // Chat status
                var chatLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(chatLayout, 0);
                Grid.SetColumn(chatLayout, 3);
                // Same pattern as the video cell, driven by StatusChat.
                chatLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("StatusChat", converter: FindConverter("OperatorStatusEnumToVisibleConverter")));
                var chatImage = CreateStatusImage();
                chatImage.SetBinding(Image.SourceProperty, new Binding("StatusChat", converter: FindConverter("ChatStatusEnumToImageConverter")));
                chatLayout.Children.Add(chatImage);
                grid.Children.Add(chatLayout);

                // Separator
                var separatorLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(0, 10, 0, 0)
                };
                Grid.SetRow(separatorLayout, 1);
                Grid.SetColumn(separatorLayout, 0);
                // Spanning all four columns draws the line across the full row width.
                Grid.SetColumnSpan(separatorLayout, 4);
                var separator = new BoxView
                {
                    HeightRequest = 1
                };
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "SeparatorColor");
                separatorLayout.Children.Add(separator);
                grid.Children.Add(separatorLayout);

                // The grid sits inside the button, so the whole row area responds to taps.
                button.Children.Add(grid);
                container.Children.Add(button);

                return new ViewCell { View = container };
            });
        }

        /// <summary>
        /// Shared by both status cells so that the video and chat icons have the same 25 by 25 size
        /// and the same placement.
        /// </summary>
        private static Image CreateStatusImage()
        {
            return new Image
            {
                HeightRequest = 25,
                WidthRequest = 25,
                Margin = new Thickness(10, 10, 10, 0),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End
            };
        }

        private IValueConverter FindConverter(string key)
        {
            // Page resources are checked first, so a converter defined on the page takes
            // precedence over an application-level one with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as IValueConverter;

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as IValueConverter;

            // A null result leaves the binding with no converter.
            return null;
        }

        #endregion
    }
}
