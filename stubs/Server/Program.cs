// Stand-in for the game server: run it before the client. Arguments: the game port and the
// balancer's HTTP port (9933 and 8931 by default, the ports the client's parameters name), and
// `new` for an account that has no team name yet.
// Commands on standard input: `end-season` ends the league's season for the players connected.
using System;
using System.Linq;
using System.Threading;

namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int[] ports = args.Where(a => a.All(char.IsDigit)).Select(int.Parse).ToArray();
            int port = ports.Length > 0 ? ports[0] : 9933;
            int httpPort = ports.Length > 1 ? ports[1] : 8931;
            using (GameServer server = new GameServer(port, httpPort))
            {
                if (args.Contains("new"))
                    server.Account.Profile.display_name = string.Empty;
                server.Start();
                Console.WriteLine("Game server on 127.0.0.1:{0}, balancer on {1}", server.Port, server.BalancerUrl);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim() == "end-season")
                        lock (server.Account)
                            server.Push(server.Account.EndSeason());
                }
                new ManualResetEvent(false).WaitOne();
            }
        }
    }
}
