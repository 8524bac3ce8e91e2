/*
 * Builds a wrapping grid of option tiles for the Insurance bound to DetailOptionsMenu, shows it in
 * that menu and hides the navigation bar. The grid is rebuilt when the menu's binding context or
 * width changes. Both handlers share _insurance and _lastWidth, so the layout needs both the model
 * and a measured width. If binding comes before the first size change, _lastWidth is still 0 and
 * each tile lands on its own row until a width arrives.
 */
using System;
using Quatadex.Mobile.XamarinComponents.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IXREMEX.ViewModels;
using IXREMEX.Core.Domain;
using IXREMEX.Views.InsuranceDetail;

namespace IXREMEX.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InsuranceDetailView
    {
        private Insurance _insurance;
        private double _lastWidth;
        public InsuranceDetailView()
        {
            InitializeComponent();
            SubscribeToDisplayAlertMessage(nameof(InsuranceDetailView));
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as InsuranceDetailViewModel)?.GoBackCommand.Execute(null);
            // Returning true consumes the press, so the page is not popped by default and
            // navigation is left to GoBackCommand.
            return true;
        }

        private void DetailOptionsMenu_OnBindingContextChanged(object sender, EventArgs e)
        {
            if (DetailOptionsMenu?.BindingContext is Insurance model)
            {
                _insurance = model;
                LoadGridOptionsDetail();
            }
        }

        private void DetailOptionsMenu_OnSizeChanged(object sender, EventArgs e)
        {
            // Ignores layout passes before the menu has a positive measured width.
            if (DetailOptionsMenu == null || !(DetailOptionsMenu.Width > 0)) return;
            // An unchanged width skips the rebuild on repeated size events.
            if (DetailOptionsMenu?.Width == _lastWidth) return;
            _lastWidth = DetailOptionsMenu.Width;
            LoadGridOptionsDetail();
        }

        private void LoadGridOptionsDetail()
        {
            // With no model there is nothing to lay out; the binding handler calls again once one
            // is set.
            if (_insurance == null) return;
            var options = new Grid { HorizontalOptions = LayoutOptions.Start };
            options.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto });
            // Fractional tiles-per-row for 150-unit tiles. For example, a width of 360 gives 2.4,
            // and a wrap happens once the next tile would pass that.
            var columns = _lastWidth / 150;
            var row = 0;
            var column = 0;
            if (_insurance.ShowReceipts)
            {
                if (new DataTemplate(typeof(InsuranceDetail.InsuranceDetailReciboTemplate)).CreateContent() is View receiptOption)
                {
                    options.Children.Add(receiptOption, column, row);
                    column++;
                }
            }

            // This check runs even when no receipt tile was added, so with column 0 it wraps only
            // below a 150 width and leaves an empty auto row.
            if (column + 1 > columns)
            {
                column = 0;
                row++;
                options.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            if (_insurance.ShowSinisters)
            {
                if (new DataTemplate(typeof(InsuranceDetailSiniestroTemplate)).CreateContent() is View sinisterOption)
                {
                    options.Children.Add(sinisterOption, column, row);
                    column++;
                }
            }

            // With a 360 width (2.4), receipts and sinisters leave column at 2, and 3 > 2.4 moves
            // the duplicate tile to row 1, column 0.
            if (column + 1 > columns)
            {
                column = 0;
                row++;
                options.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            // As the last tile, column is not advanced.
            if (_insurance.Duplicado)
            {
                if (new DataTemplate(typeof(InsuranceDetail.InsuranceDetailDuplicadoTemplate)).CreateContent() is View duplicatedOption)
                {
                    options.Children.Add(duplicatedOption, column, row);
                }
            }

            // Clearing first replaces the previous grid so rebuilds don't stack.
            DetailOptionsMenu?.Children.Clear();
            DetailOptionsMenu?.Children.Add(options);
        }
    }
}
