// Stands in for the config server, the result-upload server and the test server: the command line.
// dotnet run --project stubs/Server -- --http 8480 --test 8481,8482 [--data DIR] [--msg TEXT] [--lat X --lon Y --isp NAME]
using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Jalvevan.StandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            StandInServerOptions options = new StandInServerOptions();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string value = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--http": options.HttpPort = int.Parse(value, CultureInfo.InvariantCulture); break;
                        case "--test": options.TestPorts = Ports(value); break;
                        case "--data": options.DataDir = value; break;
                        case "--msg": options.Message = value; break;
                        case "--lat": options.Lat = double.Parse(value, CultureInfo.InvariantCulture); break;
                        case "--lon": options.Lon = double.Parse(value, CultureInfo.InvariantCulture); break;
                        case "--isp": options.Isp = value; break;
                        case "--refuse": options.RefusedPorts = Ports(value); break;
                        default: throw new ArgumentException("unknown option " + args[i]);
                    }
                    i++;
                    if (value == null) throw new ArgumentException("missing value for " + args[i - 1]);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine("usage: Server --http PORT --test PORT[,PORT...] [--data DIR] [--msg TEXT] [--lat X --lon Y --isp NAME] [--refuse PORT[,PORT...]]");
                return 2;
            }

            using (StandInServer server = new StandInServer(options))
            {
                try
                {
                    server.Start();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("cannot listen: " + e.Message);
                    return 1;
                }
                Console.WriteLine("stand-in server listening on 127.0.0.1: http {0}, test {1}, data {2}",
                    server.HttpPort, string.Join(",", server.TestPorts), server.DataDir);
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.WaitOne();
            }
            return 0;
        }

        // "PORT[,PORT...]"
        static int[] Ports(string value)
        {
            return value.Split(',').Select(p => int.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
