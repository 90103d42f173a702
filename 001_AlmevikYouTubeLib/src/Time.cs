/*
 * Enumerates upload-time windows from UploadTimeUndefined at zero, which is also the default
 * value, up to AllTime at four.
 */
namespace Almevik.YouTube.Lib
{
    public enum Time
    {
        UploadTimeUndefined = 0,
        Today = 1,
        ThisWeek = 2,
        ThisMonth = 3,
        AllTime = 4
    }
}
