// Stand-in for a mail server, for the validator's runs and tests on this machine. It answers the
// SMTP dialogue and accepts RCPT TO only for the mailboxes listed in its file, one a line,
// refusing the others with 550. Start: mono MailServer.exe ADDRESS PORT MAILBOXES-FILE [DELAY-MS]
// (the delay slows each reply, so a running validation can be cancelled).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MailServer
{
    /// <summary>
    /// A small SMTP server that knows a fixed list of mailboxes.
    /// </summary>
    public static class Program
    {
        private static HashSet<string> _mailboxes;
        private static int _delay;

        public static void Main(string[] args)
        {
            _mailboxes = new HashSet<string>(File.ReadAllLines(args[2]).Select(line => line.Trim()),
                StringComparer.OrdinalIgnoreCase);
            _delay = args.Length > 3 ? int.Parse(args[3]) : 0;
            var listener = new TcpListener(IPAddress.Parse(args[0]), int.Parse(args[1]));
            listener.Start();
            Console.WriteLine("Mail server listening on {0}:{1}", args[0], args[1]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                try
                {
                    Reply(writer, "220 localhost mail server stand-in ready");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string command = line.Split(' ')[0].ToUpperInvariant();
                        if (command == "QUIT")
                        {
                            Reply(writer, "221 Bye");
                            return;
                        }
                        if (command == "RCPT")
                        {
                            string mailbox = line.Substring(line.IndexOf(':') + 1).Trim().Trim('<', '>');
                            Reply(writer, _mailboxes.Contains(mailbox) ? "250 OK" : "550 No such mailbox: " + mailbox);
                        }
                        else
                        {
                            Reply(writer, command == "HELO" || command == "EHLO" || command == "MAIL" ||
                                          command == "RSET" || command == "NOOP" ? "250 OK" : "502 Command not implemented");
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private static void Reply(StreamWriter writer, string reply)
        {
            Thread.Sleep(_delay);
            writer.WriteLine(reply);
        }
    }
}
