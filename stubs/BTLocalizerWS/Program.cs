// Stand-in for the language-package service (BTLocalizerWS) that BTLocalizerGUI's WCF proxy calls.
namespace BTLocalizerWS
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.ServiceModel;
    using System.Threading;
    using BTLocalizerGUI.LocalizerWCF;

    /// <summary>
    /// Hosts the service over basicHttpBinding until the process is stopped.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Arguments: [LPZ folder [base address]], else the config's LPZFolder and BaseAddress.
        /// </summary>
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["LPZFolder"];
            string address = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["BaseAddress"];
            LocalizerService service = new LocalizerService(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder));
            ServiceHost host = new ServiceHost(service, new Uri(address));
            host.AddServiceEndpoint(typeof(IWCFService), new BasicHttpBinding(), string.Empty);
            host.Open();
            Console.WriteLine("BTLocalizerWS listening at " + address + ", serving " + service.getLPZPath());
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
