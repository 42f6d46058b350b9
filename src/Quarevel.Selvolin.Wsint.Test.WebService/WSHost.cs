/*
 * Hosts the MessageServer service at a base address read from app settings, keeps it open until
 * the console reads a line, then closes it; any exception prints its stack trace instead.
 */
using System;
using System.ServiceModel;
using System.Configuration;

using Server.WS;

namespace Quarevel.Selvolin.Wsint.Test.WebService
{
    public class WSHost
    {
        public static void Main(string[] args)
        {
            try
            {
                // A missing key yields null, which makes the Uri constructor throw into the catch
                // below.
                String baseMessageService = ConfigurationManager.AppSettings["baseMessageService"];

                Uri messageURI = new Uri(baseMessageService);

                MessageServer.GetInstance();
                ServiceHost messageHost = new ServiceHost(typeof(MessageServer), messageURI);
                messageHost.Open();
                Console.WriteLine("Server running at " + messageHost.BaseAddresses[0]);

                Console.WriteLine("The server is running. Press any key to stop it.");
                // Blocks until a line is entered, and the host serves requests meanwhile.
                Console.ReadLine();

                messageHost.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
                // Keeps the console window open after a failure.
                Console.ReadLine();
            }
        }
    }
}
