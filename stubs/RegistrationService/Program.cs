// Stand-in for the registration and update web service (see RegistrationServer): the console program.
//   mono RegistrationService.exe <port> [<data folder>] [--until-stdin-closes]
// listens on http://127.0.0.1:<port>/ (the service address is then http://127.0.0.1:<port>/wsregistration.asmx, or any
// other path) and answers from the data folder (default: the data folder beside this program). It prints one line
// when it listens and runs until it is stopped, or with --until-stdin-closes until its input closes (so that a test
// runner that started it never leaves it behind).
using System;
using System.IO;
using System.Threading;

namespace RegistrationService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: RegistrationService.exe <port> [<data folder>] [--until-stdin-closes]");
                return 2;
            }
            string folder = args.Length > 1 && !args[1].StartsWith("--") ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            new RegistrationServer(port, folder).Start();
            Console.WriteLine("Registration service stand-in listening on http://127.0.0.1:" + port + "/ (data: " + Path.GetFullPath(folder) + ")");
            if (Array.IndexOf(args, "--until-stdin-closes") > 0)
                while (Console.In.ReadLine() != null) { }
            else
                Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
