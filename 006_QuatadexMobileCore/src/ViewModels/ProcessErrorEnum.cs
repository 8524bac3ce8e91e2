/*
 * Lists process error kinds; the non-zero values are distinct powers of two.
 */
namespace Quatadex.Mobile.Core.ViewModels
{
    public enum ProcessErrorEnum
    {
        Nothing = 0,
        LoadingData = 2,
        SavingData = 4,
        CloseOnError = 8,
        CloseCancelData = 16,
    }
}
