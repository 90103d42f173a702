/*
 * Enumerates video formats, with FormatUndefined at zero so that a default-initialised value reads
 * as undefined.
 */
namespace Almevik.YouTube.Lib
{
    public enum VideoFormat
    {
        FormatUndefined = 0,
        RTSP = 1,
        Embeddable = 2,
        Mobile = 3
    }
}
