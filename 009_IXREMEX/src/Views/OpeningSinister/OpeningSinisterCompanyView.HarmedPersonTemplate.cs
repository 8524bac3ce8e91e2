/*
 * Builds the data template that draws each harmed-person item as a three-row grid: a header, a
 * block of details and a separator line. The header's title binds to the item's Count, and its
 * edit and delete buttons bind their commands to the page's binding context through
 * OpeningSinisterCompanyViewStack, passing the item itself as the parameter. The detail rows come
 * from AddDetailRow, each pairing a fixed caption with a value bound on the item. FindResource
 * looks up colours, styles and the converter in the page's resources first, then the
 * application's.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.OpeningSinister
{
    public partial class OpeningSinisterCompanyView : BaseContentPage
    {
        private DataTemplate CreateHarmedPersonTemplate( )
        {
            // The factory runs for each item the template renders, so every item gets its own
            // controls, and their bindings resolve against that item.
            return new DataTemplate( ( ) =>
            {
                var container = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 15
                };
                // Rows 0, 1 and 2 hold the header, details and separator in that order, each sized
                // to its content.
                container.RowDefinitions.Add( new RowDefinition { Height = GridLength.Auto } );
                container.RowDefinitions.Add( new RowDefinition { Height = GridLength.Auto } );
                container.RowDefinitions.Add( new RowDefinition { Height = GridLength.Auto } );

                var header = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = (Color)FindResource( "Gray1" ),
                    Padding = new Thickness( 18, 10, 18, 10 )
                };
                // The star column gives the title all spare width, so the two auto columns keep
                // the icons at the right edge.
                header.ColumnDefinitions.Add( new ColumnDefinition { Width = GridLength.Star } );
                header.ColumnDefinitions.Add( new ColumnDefinition { Width = GridLength.Auto } );
                header.ColumnDefinitions.Add( new ColumnDefinition { Width = GridLength.Auto } );

                var titleLabel = new Label
                {
                    Style = (Style)FindResource( "StandardLabelStyle" ),
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // For an item whose Count is 3 the title reads "Perjudicado - 3".
                titleLabel.SetBinding( Label.TextProperty, new Binding( "Count", stringFormat: "Perjudicado - {0}" ) );
                header.Children.Add( titleLabel, 0, 0 );

                var editButton = new AnimatedButton( );
                // The explicit source sends this path to the stack's binding context rather than
                // to the item, so the command is found on the page's view model.
                editButton.SetBinding( AnimatedButton.ClickCommandProperty, new Binding( "BindingContext.EditHarmedPersonCommand", source: OpeningSinisterCompanyViewStack ) );
                // The "." path passes the whole bound item as the command parameter, so the
                // command receives the person to edit.
                editButton.SetBinding( AnimatedButton.ClickCommandParameterProperty, new Binding( "." ) );
                editButton.Children.Add( new Image
                {
                    Source = "editBlack.png",
                    HeightRequest = 25,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                } );
                header.Children.Add( editButton, 1, 0 );

                var deleteButton = new AnimatedButton( );
                // As with edit, the command comes from the stack's context and the item is its
                // parameter.
                deleteButton.SetBinding( AnimatedButton.ClickCommandProperty, new Binding( "BindingContext.DeleteHarmedPersonCommand", source: OpeningSinisterCompanyViewStack ) );
                deleteButton.SetBinding( AnimatedButton.ClickCommandParameterProperty, new Binding( "." ) );
                deleteButton.Children.Add( new Image
                {
                    Source = "deleteBlack.png",
                    HeightRequest = 25,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                } );
                header.Children.Add( deleteButton, 2, 0 );

                container.Children.Add( header, 0, 0 );

                var details = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness( 18, 10, 18, 10 ),
                    ColumnSpacing = 30,
                    RowSpacing = 13
                };
                // There is one auto row for each of the four AddDetailRow calls below: captions go
                // in the auto column and values in the star column.
                details.RowDefinitions.Add( new RowDefinition { Height = GridLength.Auto } );
                details.RowDefinitions.Add( new RowDefinition { Height = GridLength.Auto } );
                details.RowDefinitions.Add( new RowDefinition { Height = GridLength.Auto } );
                details.RowDefinitions.Add( new RowDefinition { Height = GridLength.Auto } );
                details.ColumnDefinitions.Add( new ColumnDefinition { Width = GridLength.Auto } );
                details.ColumnDefinitions.Add( new ColumnDefinition { Width = GridLength.Star } );

                // HarmedPerson goes through the converter from resources before it is shown as
                // text.
                AddDetailRow( details, 0, IXREMEX.Properties.Resources.Harmed,
                    new Binding( "HarmedPerson", converter: (IValueConverter)FindResource( "BoolToHarmedPersonStringConverter" ) ) );
                AddDetailRow( details, 1, IXREMEX.Properties.Resources.Nombre, new Binding( "Name" ) );
                AddDetailRow( details, 2, IXREMEX.Properties.Resources.Mail, new Binding( "Email" ) );
                AddDetailRow( details, 3, IXREMEX.Properties.Resources.Telf, new Binding( "Telf" ) );

                container.Children.Add( details, 0, 1 );

                var separator = new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = (Color)FindResource( "Gray2" )
                };
                // The 1-unit BoxView in row 2 draws a line under each item.
                container.Children.Add( separator, 0, 2 );

                return container;
            } );
        }

        /// <summary>
        /// Places a bold caption in column 0 and a bound value label in column 1 of the given row.
        /// The caller must pass a grid with two columns and a row index it has defined.
        /// </summary>
        private static void AddDetailRow( Grid grid, int row, string caption, Binding valueBinding )
        {
            var captionLabel = new Label
            {
                Text = caption,
                FontAttributes = FontAttributes.Bold
            };
            grid.Children.Add( captionLabel, 0, row );

            var valueLabel = new Label( );
            valueLabel.SetBinding( Label.TextProperty, valueBinding );
            grid.Children.Add( valueLabel, 1, row );
        }

        private object FindResource( string key )
        {
            // Page resources are checked first, so a page key overrides an application key with
            // the same name.
            if ( Resources != null && Resources.TryGetValue( key, out object value ) )
            {
                return value;
            }

            // The application dictionary's indexer is used here, so the key must exist in one of
            // the two dictionaries.
            return Application.Current.Resources[key];
        }
    }
}
