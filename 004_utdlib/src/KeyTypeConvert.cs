/*
 * Maps each QueryKeyType to the DownloadType of the same name, and returns DownloadType.None for
 * any value outside the five listed.
 */
using System;

namespace utdlib
{
    public class KeyTypeConvert
    {
        public static DownloadType Convert(QueryKeyType keyType)
        {
            switch (keyType)
            {
                case QueryKeyType.SingleVideos: return DownloadType.SingleVideos;
                case QueryKeyType.User: return DownloadType.User;
                case QueryKeyType.Group: return DownloadType.Group;
                case QueryKeyType.Favorite: return DownloadType.Favorite;
                case QueryKeyType.Playlist: return DownloadType.Playlist;
            }
            return DownloadType.None;
        }
    }
}
