// Stand-in for the NorlaNex document server: the console start of DocumentServer.
using System;
using System.Threading;

namespace NorlaNexServer
{
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: NorlaNexServer.exe <port> <data folder>");
                return 1;
            }
            DocumentServer server = new DocumentServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("NorlaNex stand-in server at " + server.Url + " serving " + args[1] + "; stop it with Ctrl+C.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
