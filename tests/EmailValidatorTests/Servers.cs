/*
 * Starts the local network the validation tests depend on and stops it again. A fresh temporary
 * directory holds the mail server's mailbox list, the HTTP proxy's configuration and both proxy
 * logs. StartAll launches the DNS server, two mail servers and the two proxies as child processes
 * and returns only once each one accepts TCP connections. The log properties let the tests see
 * which connections the proxies made. xUnit creates one instance for the whole Servers collection
 * and disposes it at the end, which kills every recorded process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

namespace EmailValidatorTests
{
    /// <summary>
    /// The servers on this machine that the validations reach: dnsmasq for DNS, the mail server
    /// stand-in (fast on 127.0.0.1, slow on 127.0.0.2), a SOCKS5 proxy and an HTTP CONNECT proxy.
    /// </summary>
    public sealed class Servers : IDisposable
    {
        /// <summary>
        /// Shared by the proxy command lines below and by the tests that type these values into the
        /// proxy dialogs.
        /// </summary>
        public const string Socks5Port = "11080";
        public const string HttpPort = "18888";
        public const string ProxyUser = "user";
        public const string ProxyPassword = "secret";

        private readonly List<Process> _processes = new List<Process>();
        private string _socksLog;
        private string _httpLog;

        public Servers()
        {
            // If any start fails, the processes already running are killed before the exception is
            // rethrown, since no instance reaches xUnit to be disposed.
            try
            {
                StartAll();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private void StartAll()
        {
            // A new directory per fixture, so logs from an earlier run are never read.
            string dir = Path.Combine(Path.GetTempPath(), "EmailValidatorTests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The test runner's app domain has no separator at the end of its base directory, as a program's own start has.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(AppDomain.CurrentDomain);
            // Leaves exactly one trailing slash, for example "/x/bin" becomes "/x/bin/" and
            // "/x/bin/" stays as it is, which the concatenation on the next line depends on.
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            string mailServer = AppDomain.CurrentDomain.BaseDirectory + "MailServer.exe";
            // Points at the DNS server started below on port 15353.
            Environment.SetEnvironmentVariable("EMAIL_VALIDATOR_DNS_SERVER", "127.0.0.1:15353");

            string mailboxes = Path.Combine(dir, "mailboxes.txt");
            // The addresses the mail servers accept; the tests expect a 550 reply for any other
            // mailbox.
            File.WriteAllLines(mailboxes, new[] { "john@example.com", "mary@example.com", "ann@slow.example.net", "bob@slow.example.net" });
            _socksLog = Path.Combine(dir, "microsocks.log");
            _httpLog = Path.Combine(dir, "tinyproxy.log");
            string tinyproxyConf = Path.Combine(dir, "tinyproxy.conf");
            // Only local connections are allowed, Basic authentication uses the shared user, and
            // connect-level logging writes the CONNECT lines that the tests look for in HttpLog.
            File.WriteAllLines(tinyproxyConf, new[]
            {
                "Port " + HttpPort, "Listen 127.0.0.1", "Allow 127.0.0.1", "LogLevel Connect",
                "LogFile \"" + _httpLog + "\"", "BasicAuth " + ProxyUser + " " + ProxyPassword
            });

            Start("dnsmasq", "-k -C /dev/null -u root --port=15353 --listen-address=127.0.0.1 --bind-interfaces --no-resolv --no-hosts " +
                             "--local=/example.com/ --local=/example.net/ --local=/example.org/ " +
                             "--mx-host=example.com,mx2.example.com,20 --mx-host=example.com,mx.example.com,10 " +
                             "--host-record=mx.example.com,127.0.0.1 --host-record=mx2.example.com,127.0.0.1 " +
                             "--mx-host=slow.example.net,mx.slow.example.net,10 --host-record=mx.slow.example.net,127.0.0.2 " +
                             "--host-record=nomx.example.org,127.0.0.1");
            Start("mono", mailServer + " 127.0.0.1 25 " + mailboxes);
            // A second instance on another loopback address, which the slow.example.net MX record
            // points to.
            Start("mono", mailServer + " 127.0.0.2 25 " + mailboxes + " 200");
            // Run through sh so that stderr can be sent to the log file; exec replaces the shell,
            // so Kill stops the proxy itself.
            Start("sh", "-c \"exec microsocks -i 127.0.0.1 -p " + Socks5Port + " -u " + ProxyUser + " -P " + ProxyPassword + " 2> " + _socksLog + "\"");
            Start("tinyproxy", "-d -c " + tinyproxyConf);

            // Blocks until each listener answers, so the first test does not race the servers'
            // start-up.
            foreach (string endPoint in new[] { "127.0.0.1:15353", "127.0.0.1:25", "127.0.0.2:25", "127.0.0.1:" + Socks5Port, "127.0.0.1:" + HttpPort })
            {
                WaitForPort(endPoint.Split(':')[0], int.Parse(endPoint.Split(':')[1]));
            }
        }

        /// <summary>
        /// What the SOCKS5 proxy has logged of its connections.
        /// </summary>
        public string SocksLog
        {
            // Empty until the proxy has written its first line, so counting lines before any
            // connection gives 1.
            get { return File.Exists(_socksLog) ? File.ReadAllText(_socksLog) : string.Empty; }
        }

        /// <summary>
        /// What the HTTP proxy has logged of its connections.
        /// </summary>
        public string HttpLog
        {
            get { return File.Exists(_httpLog) ? File.ReadAllText(_httpLog) : string.Empty; }
        }

        private void Start(string fileName, string arguments)
        {
            // Each process is recorded as soon as it starts, so Dispose also finds those started
            // before a later failure.
            _processes.Add(Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false }));
        }

        private static void WaitForPort(string host, int port)
        {
            // Tries up to 101 times, 100 ms apart, about ten seconds in total, then rethrows the
            // last SocketException.
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (new TcpClient(host, port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    if (attempt == 100)
                    {
                        throw;
                    }
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            foreach (Process process in _processes)
            {
                try
                {
                    // Kill throws InvalidOperationException for a process that has already exited;
                    // catching it lets the remaining processes still be killed.
                    process.Kill();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
    }

    /// <summary>
    /// Binds the name used by the Collection attributes to one shared Servers instance.
    /// </summary>
    [CollectionDefinition("Servers")]
    public class ServersCollection : ICollectionFixture<Servers>
    {
    }
}
