/*
 * Plays a single video whose URL comes from the injected media manager. Navigate pushes the page
 * first and only then loads the URL and starts playback through the CrossMediaManager singleton,
 * and the back command stops that playback before popping the page.
 */
using IXREMEX.Core.Managers;
using IXREMEX.Views.Video;
using System;
using System.Windows.Input;
using MediaManager;
using Quatadex.Mobile.Core.ViewModels;
using Xamarin.Forms;
using MediaManager.Playback;

namespace IXREMEX.ViewModels.Video
{
    public class VideoViewModel : BaseViewModel
    {
        /// <summary>
        /// Only source of the video URL; both SetInitialState and GetVideoSource query it afresh
        /// instead of reading the VideoSource property.
        /// </summary>
        private readonly IXREMEX.Core.Managers.IMediaManager _mediaManager;

        private string _videoSource;
        private ICommand _goBackCommand;

        public VideoViewModel(IViewModelServicesFactory serviceFactory, IXREMEX.Core.Managers.IMediaManager mediaManager) : base(serviceFactory)
        {
            _mediaManager = mediaManager;
        }

        public override async void Navigate()
        {
            await PushPage(this.Navigation, nameof(VideoView));

            SetInitialState();
        }
        #region Properties

        public string VideoSource
        {
            get => _videoSource;
            set
            {
                _videoSource = value;
                OnPropertyChanged(nameof(VideoSource));
            }
        }
        #endregion

        #region Commands

        public ICommand GoBackCommand
        {
            get
            {
                _goBackCommand = _goBackCommand ?? new Command(GoBackCommandExecute);
                return _goBackCommand;
            }
        }
        #endregion

        #region Commands implementation

        private void SetInitialState()
        {

            VideoSource = _mediaManager.GetUrlVideoFromDb();
            // Plays the value just stored in VideoSource, so the bound property and the played URL
            // match.
            CrossMediaManager.Current.Play(VideoSource);
        }
        private async void GoBackCommandExecute()
        {
            // Stop is awaited before the pop so playback does not continue after the page is
            // removed.
            await CrossMediaManager.Current.Stop();
            await PopPage(Navigation, CurrentPage);
        }
        #endregion

        #region Methods
        public void HideIsBusy()
        {
            base.IsBusy = false;
        }
        public string GetVideoSource()
        {
            return _mediaManager.GetUrlVideoFromDb();
        }

        #endregion
    }
}
