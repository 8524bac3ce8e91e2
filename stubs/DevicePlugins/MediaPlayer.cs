// Stand-in for Plugin.MediaManager (CrossMediaManager.Current Play/Pause/Stop): the device's media player.
// Nothing is decoded; the player keeps the source and state, and prints each change.
using System;
using System.Threading.Tasks;
using MediaManager.Playback;

namespace MediaManager.Playback
{
    public enum MediaPlayerState { Stopped, Playing, Paused }
}

namespace MediaManager
{
    public class MediaPlayer
    {
        public string Source { get; set; }
        public MediaPlayerState State { get; private set; } = MediaPlayerState.Stopped;

        public Task Play(string source)
        {
            Source = source;
            return Play();
        }

        public Task Play() => Set(MediaPlayerState.Playing);
        public Task Pause() => Set(MediaPlayerState.Paused);
        public Task Stop() => Set(MediaPlayerState.Stopped);

        private Task Set(MediaPlayerState state)
        {
            State = state;
            Console.WriteLine($"[player] {state} {Source}");
            return Task.CompletedTask;
        }
    }

    public static class CrossMediaManager
    {
        public static MediaPlayer Current { get; } = new MediaPlayer();
    }
}
