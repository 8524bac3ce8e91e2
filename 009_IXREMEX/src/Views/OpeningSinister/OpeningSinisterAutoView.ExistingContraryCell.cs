/*
 * Builds in code the visual cell for one existing contrary entry. The cell has a grey header with
 * a bound count and a delete button, a three-row grid of caption and value pairs, and a separator
 * line. CreateExistingContraryView assembles the root grid, AddDetailRow fills each detail row,
 * and FindResource resolves styles and colors from the page first, then from the application.
 * Every binding except the delete command resolves against the cell's own binding context, so the
 * cell shows data only once that context is set.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.Controls;
using IXREMEX.Helpers;
using IXREMEX.Helpers.Converter;
using IXREMEX.Properties;
using IXREMEX.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.OpeningSinister
{
    public partial class OpeningSinisterAutoView : BaseContentPage
    {
        #region Data template

        /// <summary>
        /// Each call builds a new, independent tree of controls, so no control instance is shared
        /// between cells.
        /// </summary>
        private object CreateExistingContraryView()
        {
            var rootGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 15
            };
            // The three rows hold the header, the details and the separator in that order, each
            // sized to its content.
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Header with the contrary number and the delete button
            var headerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)FindResource("Gray1"),
                Padding = new Thickness(18, 10, 18, 10)
            };
            // The star column takes all leftover width, which keeps the delete button at the right
            // edge at its natural size.
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetRow(headerGrid, 0);

            var headerLabel = new Label
            {
                Style = (Style)FindResource("StandardLabelStyle"),
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(headerLabel, 0);
            // The format fills in the item's Count, so a Count of 2 displays "Contrario - 2".
            headerLabel.SetBinding(Label.TextProperty, new Binding("Count", stringFormat: "Contrario - {0}"));
            headerGrid.Children.Add(headerLabel);

            var deleteButton = new AnimatedButton();
            Grid.SetColumn(deleteButton, 1);
            // The command is read from the binding context of OpeningSinisterAutoViewStack rather
            // than from the cell, whose context is the contrary item. That item reaches the
            // command as its parameter through the "." binding below.
            deleteButton.SetBinding(AnimatedButton.ClickCommandProperty, new Binding("BindingContext.DeleteContraryCommand", source: OpeningSinisterAutoViewStack));
            deleteButton.SetBinding(AnimatedButton.ClickCommandParameterProperty, new Binding("."));
            deleteButton.Children.Add(new Image
            {
                Source = ImageSource.FromFile("deleteBlack.png"),
                HeightRequest = 25,
                VerticalOptions = LayoutOptions.CenterAndExpand
            });
            headerGrid.Children.Add(deleteButton);

            rootGrid.Children.Add(headerGrid);

            // Contrary details
            var detailGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(18, 10, 18, 10),
                ColumnSpacing = 30,
                RowSpacing = 13
            };
            // These three rows match the row indexes 0 to 2 passed to AddDetailRow below, so an
            // extra detail also needs an extra row definition here.
            detailGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            detailGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            detailGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            detailGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            detailGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            Grid.SetRow(detailGrid, 1);

            // The captions are fixed resource strings, while the value paths are resolved against
            // the item in the binding context.
            AddDetailRow(detailGrid, 0, IXREMEX.Properties.Resources.LicensePlate, "LicensePlate");
            AddDetailRow(detailGrid, 1, IXREMEX.Properties.Resources.InsuranceCompany, "Cia");
            AddDetailRow(detailGrid, 2, IXREMEX.Properties.Resources.Poliza, "Poliza");

            rootGrid.Children.Add(detailGrid);

            // Separator line
            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = (Color)FindResource("ContrariesSeparatorLineColor")
            };
            Grid.SetRow(separator, 2);
            rootGrid.Children.Add(separator);

            return rootGrid;
        }

        /// <summary>
        /// Puts a bold static caption in column 0 and a label bound to valuePath in column 1 of the
        /// given row.
        /// </summary>
        private static void AddDetailRow(Grid grid, int row, string caption, string valuePath)
        {
            var captionLabel = new Label
            {
                Text = caption,
                FontAttributes = FontAttributes.Bold
            };
            Grid.SetRow(captionLabel, row);
            Grid.SetColumn(captionLabel, 0);
            grid.Children.Add(captionLabel);

            var valueLabel = new Label();
            Grid.SetRow(valueLabel, row);
            Grid.SetColumn(valueLabel, 1);
            valueLabel.SetBinding(Label.TextProperty, new Binding(valuePath));
            grid.Children.Add(valueLabel);
        }

        /// <summary>
        /// Checking the page dictionary first lets the page override an application resource that
        /// has the same key. If neither dictionary has the key, the application indexer throws
        /// rather than returning null.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            return Application.Current.Resources[key];
        }

        #endregion Data template
    }
}
