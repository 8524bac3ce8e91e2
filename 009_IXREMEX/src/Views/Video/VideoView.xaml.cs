/*
 * Plays the video whose source the bound VideoViewModel supplies, sizes the player to a 16:9 box
 * inside the page width, and sends the play, pause, stop and back-button actions to the shared
 * CrossMediaManager player and the view model.
 */
using IXREMEX.ViewModels.Video;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Quatadex.Mobile.XamarinComponents.Pages;
using MediaManager;

namespace IXREMEX.Views.Video
{
    public partial class VideoView : BaseContentPage
    {
        public VideoView()
        {
            InitializeComponent();

            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            var VM = BindingContext as VideoViewModel;
            // If no VideoViewModel is bound, the source is set to null.
            MyVideoView.Source = VM?.GetVideoSource();
            CrossMediaManager.Current.Pause();
            CrossMediaManager.Current.Play();
        }

        protected override bool OnBackButtonPressed()
        {
            var VM = BindingContext as VideoViewModel;

            VM?.GoBackCommand.Execute(null);

            // Returning true blocks the default back navigation, so leaving happens only through
            // GoBackCommand, and nothing happens if no VideoViewModel is bound.
            return true;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            MyVideoView.WidthRequest = width - 20;
            // Keeps a 20-unit margin at 16:9; for example, a width of 380 gives 360 by 202.5.
            MyVideoView.HeightRequest = (width - 20) * 9 / 16;
            base.OnSizeAllocated(width, height);
        }

        /// <summary>
        /// These handlers act on the shared CrossMediaManager player, not directly on MyVideoView.
        /// </summary>
        void PlayClicked(object sender, EventArgs e)
        {
            CrossMediaManager.Current.Play();
        }

        void PauseClicked(object sender, EventArgs e)
        {
            CrossMediaManager.Current.Pause();
        }

        void StopClicked(object sender, EventArgs e)
        {
            CrossMediaManager.Current.Stop();
        }
    }
}
