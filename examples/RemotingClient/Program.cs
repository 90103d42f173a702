// Example client: the part of the product's other program that wakes the running utdman through
// remoting, so that it dequeues the download request that was just queued.
using System;
using System.Configuration;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using utdlib;

namespace RemotingClient
{
    class Program
    {
        static int Main(string[] args)
        {
            string url = ConfigurationManager.AppSettings["utdmanRemotingUrl"];
            ChannelServices.RegisterChannel(new TcpClientChannel(), false);
            IRemoting utdman = (IRemoting)Activator.GetObject(typeof(IRemoting), url);
            bool dequeueing = utdman.DequeueDownloadUrlRequest();
            Console.WriteLine("utdman at {0} dequeues the download requests: {1}", url, dequeueing);
            return dequeueing ? 0 : 1;
        }
    }
}
