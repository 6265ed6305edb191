// Stand-in for the game's servers, started by its own command: dotnet run --project stubs/GameServer -- [--login-port N] [--data-port N] [--account name:password ...]
using System;
using System.Threading;

namespace GameServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int login = 0, data = 0;
            var accounts = new System.Collections.Generic.List<string[]>();
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--login-port": login = int.Parse(value); i++; break;
                    case "--data-port": data = int.Parse(value); i++; break;
                    case "--account": accounts.Add(value.Split(':')); i++; break;
                    default:
                        Console.Error.WriteLine("usage: GameServer [--login-port N] [--data-port N] [--account name:password ...]");
                        return 2;
                }
            }
            using (var server = new Server(login, data).Start())
            {
                foreach (string[] a in accounts) server.State.AddAccount(a[0], a[1]);
                Console.WriteLine("login " + server.LoginUrl);
                Console.WriteLine("data " + Server.Host + ":" + server.DataPort);
                // UploadData.Server names port 80; WaitForServer's check appends "80" to it, reaching 8080.
                var upload = new UploadService().Start(80);
                var check = new UploadService().Start(8080);
                Console.WriteLine("upload http://" + Server.Host + ":" + upload.Port + "/ and :" + check.Port + "/");
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.Wait();
                upload.Stop();
                check.Stop();
            }
            return 0;
        }
    }
}
