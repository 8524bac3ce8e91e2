/*
 * Builds the item template for a list of affected parties. Each row has a gray header with a bold
 * fixed title and a delete icon, then a "no data available" placeholder, then a thin separator
 * line. The template sets no bindings, so every item it renders looks the same. Colors and the
 * label style come from the application's resource dictionary.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Quatadex.Mobile.Core.Settings;
using Quatadex.Mobile.XamarinComponents.Pages;

using Plugin.Media;
using Plugin.Media.Abstractions;

using IXREMEX.Core;
using IXREMEX.Data.Repositories;
using IXREMEX.Helpers;
using IXREMEX.ViewModels;
using IXREMEX.Properties;
using IXREMEX.Views.OpeningSinister;
using IXREMEX.Controls;

namespace IXREMEX.Views.OpeningSinister
{
    public partial class OpeningSinisterCompanyView : BaseContentPage
    {
		/// <summary>
		/// The factory lambda runs once for each item the list realizes. Each item therefore gets
		/// its own new controls instead of sharing one view tree.
		/// </summary>
		private DataTemplate LoadDataTemplate()
        {
            return new DataTemplate(() =>
            {
                #region ROW DEFINITIONS
                // All three rows are sized to their content. Top to bottom they hold the header,
                // the placeholder and the separator. Converting the string "Auto" gives the same
                // value as GridLength.Auto.
                RowDefinition rowDefinition1 = new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") };
                RowDefinition rowDefinition2 = new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") };
                RowDefinition rowDefinition3 = new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") };
                #endregion

                #region Grid
                Grid gridBaseDetail = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 15
                };

                gridBaseDetail.RowDefinitions.Add(rowDefinition1);
                gridBaseDetail.RowDefinitions.Add(rowDefinition2);
                gridBaseDetail.RowDefinitions.Add(rowDefinition3);
                #endregion

                #region Grid Data
                // The header grid's columns are set just below. The star column gives the title
                // all the width left over after the Auto column fits the delete button.
                Grid gridTopDetail = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = (Color)Application.Current.Resources["Gray1"],
                    Padding = new Thickness(18, 10, 18, 10)
                };
                
                ColumnDefinition columnDefinition1 = new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") };
                ColumnDefinition columnDefinition2 = new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") };
                gridTopDetail.ColumnDefinitions.Add(columnDefinition1);
                gridTopDetail.ColumnDefinitions.Add(columnDefinition2);
                #endregion

                #region Label Name
                Label lblNombre = new Label
                {
                    Text = "Perjudicado - 1",
                    Style = (Style)Application.Current.Resources["StandardLabelStyle"],
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                #endregion
                
                #region Button Delete Contraparty
				
				// The button is created disabled, so it takes no taps as built here. Because it
				// has a Children collection, the delete image is added to it as content.
				AnimatedButton btnCloseCompany = new AnimatedButton
					{
    					IsEnabled = false
					};
					
				Image imgCloseCompany = new Image
    			{
    			    Source = "deleteGrey.png",
    			    HeightRequest = 25,
    			    VerticalOptions = LayoutOptions.CenterAndExpand
    			};
    			btnCloseCompany.Children.Add(imgCloseCompany);
				#endregion
                
                #region Label No Data
                // A fixed HeightRequest of 125 keeps the placeholder row visible. The row is Auto,
                // and the centered label alone would otherwise size it.
                Grid gridNoData = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 125
                };

                Label nodatatoload = new Label
                {
                    Text = Properties.Resources.NoDisponibleData,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                gridNoData.Children.Add(nodatatoload);
                #endregion

                #region Grid Assambly
                // Children.Add takes the column before the row. The title goes to column 0, row 0,
                // and the button to column 1, row 0.
                gridTopDetail.Children.Add(lblNombre,0,0);
				gridTopDetail.Children.Add(btnCloseCompany, 1, 0); 
                gridBaseDetail.Children.Add(gridTopDetail, 0, 0);
                gridBaseDetail.Children.Add(gridNoData, 0, 1);
                // A 1-unit BoxView in row 2 draws a divider under each item.
                BoxView boxView = new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = (Color)Application.Current.Resources["Gray2"]
                };
                gridBaseDetail.Children.Add(boxView, 0, 2);
                #endregion
                // The outer grid is the root view that the list shows for the item.
                return gridBaseDetail;
            });
        }

    }
}
