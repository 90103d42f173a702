// Example client: the part of the product's other program that queues a download request for the
// user stored in the settings and wakes the running utdman through remoting, so that it dequeues
// the request at once.
//   RemotingClient.exe [download-address [action-type [output-type]]]
using System;
using System.Configuration;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using utdlib;
using wswlib;

namespace RemotingClient
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length > 0)
            {
                RegistryCurrentUserWrapper.Init();
                AlmevikWSWrapper almevikWS = new AlmevikWSWrapper();
                string username = Utility.GetUsername();
                if (string.IsNullOrEmpty(username))
                {
                    // Registers a temporary user name, as My Account does, for utdman's workers.
                    username = Utility.CreateTempAccountUsername();
                    string error;
                    almevikWS.CreateUser(username, Utility.GetPassword(), string.Empty, out error);
                    Utility.SetUsername(username);
                    Utility.SetIsRegisterUserProvideOrTempUsername(true);
                }
                ActionType action = args.Length > 1 ? (ActionType)Enum.Parse(typeof(ActionType), args[1]) : ActionType.Regular;
                string outputType = args.Length > 2 ? args[2] : "flv";
                int id = almevikWS.EnqueueDownloadUrlRequest3(Environment.MachineName, username, Utility.GetPassword(), args[0], action, outputType, DateTime.Now);
                Console.WriteLine("Queued download request {0}: {1}", id, args[0]);
            }

            string url = ConfigurationManager.AppSettings["utdmanRemotingUrl"];
            ChannelServices.RegisterChannel(new TcpClientChannel(), false);
            IRemoting utdman = (IRemoting)Activator.GetObject(typeof(IRemoting), url);
            bool dequeueing = utdman.DequeueDownloadUrlRequest();
            Console.WriteLine("utdman at {0} dequeues the download requests: {1}", url, dequeueing);
            return dequeueing ? 0 : 1;
        }
    }
}
