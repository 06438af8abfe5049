// Stand-in SQL Server for the site's System.Data.SqlClient: listens on 127.0.0.1 at the port given
// first on the command line, loads the T-SQL script given second, and speaks TDS 7.4 (Tds.cs),
// handing each statement to SQLite after translating the T-SQL the site and the script use (Database.cs).
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace SqlServer
{
    static class Program
    {
        static async Task Main(string[] args)
        {
            var database = new Database();
            database.RunScript(System.IO.File.ReadAllText(args[1]));
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => new TdsSession(client, database).Run());
            }
        }
    }
}
