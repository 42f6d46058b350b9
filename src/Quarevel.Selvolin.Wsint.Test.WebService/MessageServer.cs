/*
 * Serves a WCF operation returning identical strings, built once from the NUM_MSGS and MSG_SIZE
 * app settings and cached statically.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;

namespace Server.WS
{
    [ServiceContract]
    public interface IMessageServer
    {
        [OperationContract]
        String[] GetMessages();
    }

    public class MessageServer : IMessageServer
    {
        static MessageServer instance;
        String[] messages;

        public static MessageServer GetInstance()
        {
            if (instance == null)
            {
                int numMsgs = int.Parse(ConfigurationManager.AppSettings["NUM_MSGS"]);
                int msgSize = int.Parse(ConfigurationManager.AppSettings["MSG_SIZE"]);
                // With NUM_MSGS 3 and MSG_SIZE 4, this yields three elements, each "xxxx".
                instance = new MessageServer { messages = Enumerable.Repeat(new String('x', msgSize), numMsgs).ToArray() };
            }
            return instance;
        }

        public String[] GetMessages()
        {
            // Reads the shared instance, because the messages field stays null on instances WCF
            // constructs itself.
            return GetInstance().messages;
        }
    }
}
