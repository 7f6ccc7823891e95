using Nancy.Hosting.Self;
using System;
using System.Threading;

namespace PFHttpInterface
{
    public class HttpHost
    {
        private static Action exec = () =>
         {
             try
             {
                 var hostConfigs = new HostConfiguration()
                 {
                     UrlReservations = { CreateAutomatically = true }
                 };

                 // HostPort must hold an absolute URL, or Uri throws and the error is only written
                 // to stderr.
                 var url = Config.GetString("HostPort");

                 using (var host = new NancyHost(hostConfigs, new Uri(url)))
                 {
                     host.Start();
                     // Keeps the thread inside the using block; leaving it would dispose the host
                     // and stop listening.
                     while (true)
                     {
                         Thread.Sleep(TimeSpan.FromHours(10));
                     }
                 }
             }
             catch (Exception ex)
             {
                 Console.Error.WriteLine(ex);
             }
         };

        public static void StartListen()
        {
            // Returns at once while the host runs on a thread pool thread.
            exec.BeginInvoke(null, null);
        }
    }
}
