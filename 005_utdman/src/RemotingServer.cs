/*
 * Remoting endpoint that lets another process wake a waiting thread by setting a shared static
 * event, reporting whether that worked.
 */
using System;
using System.Threading;
using utdlib;

namespace utdman
{
    public class RemotingServer : MarshalByRefObject, IRemoting
    {
        public static AutoResetEvent DequeueDownloadUrlRequestAutoResetEvent;

        public bool DequeueDownloadUrlRequest()
        {
            try
            {
                // Returns false while no event has been assigned or when Set throws.
                if (DequeueDownloadUrlRequestAutoResetEvent != null)
                {
                    DequeueDownloadUrlRequestAutoResetEvent.Set();
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
