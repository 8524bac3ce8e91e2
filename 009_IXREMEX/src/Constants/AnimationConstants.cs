namespace IXREMEX.Constants
{
    /// <summary>
    /// The tap animation of the list tiles: dim and shrink, then back to full size and opacity.
    /// </summary>
    public static class AnimationConstants
    {
        public const uint AnimationTimeMilisec = 100;
        public const double OpacityAnimation = 0.5;
        public const double OpacityFinalAnimation = 1;
        public const double ScaleAnimation = 0.9;
        public const double ScaleFinalAnimation = 1;
    }
}
