/*
 * Self-hosts both web services under one base address, each at its own .svc path, and keeps them
 * running until Enter is pressed; the tests also call StartHosts.
 */
using System;
using System.ServiceModel.Web;
using Cap.Services.ServicesImpl;

namespace Cap
{
    /// <summary>
    /// Console start: hosts both services with WebServiceHost, as IIS does in the real deployment.
    /// </summary>
    public class Program
    {
        public static WebServiceHost[] StartHosts(string baseAddress)
        {
            WebServiceHost[] hosts =
            {
                new WebServiceHost(typeof(DCResponseServices), new Uri(baseAddress + "DCResponseServices.svc")),
                new WebServiceHost(typeof(IntelligentCallService), new Uri(baseAddress + "IntelligentCallService.svc"))
            };
            foreach (WebServiceHost host in hosts)
                host.Open();
            return hosts;
        }

        public static void Main(string[] args)
        {
            string baseAddress = args.Length > 0 ? args[0] : "http://localhost:8080/";
            StartHosts(baseAddress);
            Console.WriteLine("Listening on " + baseAddress + "DCResponseServices.svc and IntelligentCallService.svc; press Enter to stop.");
            // Blocks so that the process and its open hosts stay alive.
            Console.ReadLine();
        }
    }
}
