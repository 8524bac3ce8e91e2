/*
 * A login page with no navigation bar that sizes its image area to whatever height the login form
 * and banner leave free. Each time LoginContent changes size, the handler compares page width and
 * height to choose a portrait or landscape image resource and sets height requests on the image
 * stack and the image. While LoginContent has no positive height, 300 is subtracted instead of its
 * height. Dispose clears the binding context and content once.
 */
using System;
using IXREMEX.Controls;
using IXREMEX.Properties;
using Quatadex.Mobile.XamarinComponents.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views
{
    public partial class LoginView : BaseContentPage, IDisposable
    {
        /// <summary>
        /// Set after the first Dispose(bool) call so later calls return early.
        /// </summary>
        private bool _disposed;

        public LoginView()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing) {
                // Any exception while clearing is swallowed, and _disposed is still set
                // afterwards.
                try
                {
                    this.BindingContext = null;
                    this.Content = null;
                } 
                catch (Exception) {}
            }
            
            _disposed = true;
        }
        
        /// <summary>
        /// Width &lt; Height is treated as portrait; a square or wider page takes the landscape
        /// branch.
        /// </summary>
        private void LoginContent_OnSizeChanged(object sender, EventArgs e)
        {
            if(LoginContent.Height > 0)
            {
                if (Width < Height)
                {
                    BackgroundLoginImage.SetDynamicResource(Image.SourceProperty, "ImageLogin");
                    // Leftover height, e.g. page 800, login 500, banner 60 gives 240 for both the
                    // stack and the image.
                    ImageStackLayout.HeightRequest = Height - LoginContent.Height - BannerContent.Height;
                    BackgroundLoginImage.VerticalOptions = LayoutOptions.FillAndExpand;
                    BackgroundLoginImage.WidthRequest = Width;
                    BackgroundLoginImage.HeightRequest = Height - LoginContent.Height - BannerContent.Height;
                }
                else
                {
                    ImageStackLayout.HeightRequest = Height - LoginContent.Height - BannerContent.Height;
                    var valor = Height - LoginContent.Height - BannerContent.Height;
                    // In landscape the image height is a third of the page width, and the stack is
                    // kept at least that tall. E.g. width 900 gives 300; leftover 200 is below
                    // 300, so the stack gets 300.
                    var relacion = Width / 3;
                                     
                    if(valor < relacion)
                    {
                        ImageStackLayout.HeightRequest = Width / 3;
                    }
                    else
                    {
                        ImageStackLayout.HeightRequest = valor;   
                    }                    
                    BackgroundLoginImage.SetDynamicResource(Image.SourceProperty, "ImageLoginLandscape");
                    BackgroundLoginImage.WidthRequest = Width;
                    BackgroundLoginImage.HeightRequest = Width / 3;                        
                    BackgroundLoginImage.VerticalOptions = LayoutOptions.StartAndExpand;
                }
            }
            else
            {
                if (Width < Height)
                {
                    BackgroundLoginImage.SetDynamicResource(Image.SourceProperty, "ImageLogin");
                    
                    // In this portrait case only the stack height is set; the image's
                    // HeightRequest keeps its earlier value.
                    ImageStackLayout.HeightRequest = Height - 300 - BannerContent.Height;

                    BackgroundLoginImage.VerticalOptions = LayoutOptions.FillAndExpand;
                    BackgroundLoginImage.WidthRequest = Width;
                }
                else
                {
                    ImageStackLayout.HeightRequest = Height - 300 - BannerContent.Height;
                    var valor = Height - 300 - BannerContent.Height;
                    var relacion = Width / 3;
                                     
                    if(valor < relacion)
                    {
                        ImageStackLayout.HeightRequest = Width / 3;
                    }
                    else
                    {
                        ImageStackLayout.HeightRequest = valor;   
                    }
                    BackgroundLoginImage.SetDynamicResource(Image.SourceProperty, "ImageLoginLandscape");
                    BackgroundLoginImage.WidthRequest = Width;
                    // Same third-of-width rule as the measured landscape case, so the image height
                    // does not depend on LoginContent here.
                    BackgroundLoginImage.HeightRequest = Width / 3;
                    BackgroundLoginImage.VerticalOptions = LayoutOptions.StartAndExpand;
                }
            }            
        }
    }
}
