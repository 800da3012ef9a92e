// Stand-in for the email-validator component that both programs are clients of. It really
// validates: the syntax, the black and white lists, the domain's MX records (DNS through the
// DnsClient package) and the SMTP dialogue with the best MX host, directly or through a SOCKS5
// or HTTP CONNECT proxy. The DNS server asked is the system's, or the one that the environment
// variable EMAIL_VALIDATOR_DNS_SERVER names ("127.0.0.1:15353").
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using ComponentPro.Licensing.EmailValidator;
using ComponentPro.Net.Mail;
using DnsClient;

namespace ComponentPro.Net
{
    /// <summary>
    /// Validates e-mail addresses and looks up the MX records of domains.
    /// </summary>
    public class EmailValidator : Component
    {
        #region Fields

        /// <summary>
        /// Set by the tests alone; nothing else grants the licence.
        /// </summary>
        internal static bool LicenseGranted;

        private static readonly Dictionary<string, KeyValuePair<DateTime, MailExchangeRecord[]>> MxCache =
            new Dictionary<string, KeyValuePair<DateTime, MailExchangeRecord[]>>(StringComparer.OrdinalIgnoreCase);

        private volatile bool _cancel;

        #endregion

        #region Constructor

        public EmailValidator()
        {
            if (!LicenseGranted)
            {
                throw new UltimateLicenseException("The email validator is not licensed on this machine.");
            }

            BlackList = new EmailAddressList();
            WhiteList = new EmailAddressList();
            SmtpFromEmail = "postmaster@localhost";
            SmtpHeloDomain = "localhost";
            SmtpPort = 25;
            SmtpTimeout = 15000;
            DnsTimeout = 15000;
            ValidationLevel = ValidationLevel.EmailExistenceInformation;
            UseMailExchangeRecordCache = true;
            MailExchangeRecordCacheTimeout = 30;
            EmailSyntaxPattern = @"^[\w\.\-+]+@([\w\-]+\.)+[A-Za-z]{2,}$";
            ProxyHost = string.Empty;
            ProxyPort = 1080;
        }

        #endregion

        #region Properties

        public EmailAddressList BlackList { get; private set; }

        public EmailAddressList WhiteList { get; private set; }

        public string SmtpFromEmail { get; set; }

        public string SmtpHeloDomain { get; set; }

        public int SmtpPort { get; set; }

        /// <summary>
        /// Milliseconds to connect and to wait for each SMTP reply.
        /// </summary>
        public int SmtpTimeout { get; set; }

        /// <summary>
        /// Milliseconds to wait for a DNS answer.
        /// </summary>
        public int DnsTimeout { get; set; }

        /// <summary>
        /// The last check to run.
        /// </summary>
        public ValidationLevel ValidationLevel { get; set; }

        public bool UseMailExchangeRecordCache { get; set; }

        /// <summary>
        /// Minutes that looked-up MX records are kept.
        /// </summary>
        public int MailExchangeRecordCacheTimeout { get; set; }

        public string EmailSyntaxPattern { get; set; }

        public string ProxyHost { get; set; }

        public int ProxyPort { get; set; }

        public string ProxyUserName { get; set; }

        public string ProxyPassword { get; set; }

        public string ProxyDomain { get; set; }

        public ProxyHttpConnectAuthMethod ProxyHttpConnectAuthMethodMethod { get; set; }

        public ProxyType ProxyType { get; set; }

        #endregion

        #region Events

        public event EventHandler<ExtendedAsyncCompletedEventArgs<ValidationLevel>> ValidateCompleted;
        public event AsyncCompletedEventHandler ValidateEmailsCompleted;
        public event EventHandler<ExtendedAsyncCompletedEventArgs<MailExchangeRecord[]>> GetMailExchangeRecordsCompleted;
        public event EmailValidatingEventHandler EmailValidating;
        public event EmailValidatedEventHandler EmailValidated;
        public event EmailValidatorProgressEventHandler Progress;
        public event EmailValidatorLogEventHandler MessageLogging;
        public event EmailValidatorThreadCompletedEventHandler ThreadCompleted;
        public event EmailValidatorThreadsCompletedEventHandler ThreadsCompleted;

        #endregion

        #region Operations

        /// <summary>
        /// Empties the cache of MX records.
        /// </summary>
        public static void ClearDnsCache()
        {
            lock (MxCache)
            {
                MxCache.Clear();
            }
        }

        /// <summary>
        /// Stops the running operation at the next address or check.
        /// </summary>
        public void Cancel()
        {
            _cancel = true;
        }

        /// <summary>
        /// Validates one address off the calling thread; ends in ValidateCompleted.
        /// </summary>
        public void ValidateAsync(string emailAddress)
        {
            RunAsync(() =>
            {
                ValidationLevel level;
                Exception error;
                bool finished = Validate(emailAddress, 0, 0, 1, out level, out error);
                return new ExtendedAsyncCompletedEventArgs<ValidationLevel>(level, error, !finished);
            }, ex => new ExtendedAsyncCompletedEventArgs<ValidationLevel>(ValidationLevel.Syntax, ex, false),
                e => ValidateCompleted?.Invoke(this, e));
        }

        /// <summary>
        /// Validates each address of a file, one a line, off the calling thread; ends in ValidateEmailsCompleted.
        /// </summary>
        public void ValidateTextFileAsync(string fileName)
        {
            RunAsync(() =>
            {
                string[] addresses = ReadAddresses(fileName);
                ValidateShare(addresses, 0, addresses.Length, new int[1]);
                return new AsyncCompletedEventArgs(null, _cancel, null);
            }, ex => new AsyncCompletedEventArgs(ex, false, null), e => ValidateEmailsCompleted?.Invoke(this, e));
        }

        /// <summary>
        /// Looks up the MX records of a domain off the calling thread; ends in GetMailExchangeRecordsCompleted.
        /// </summary>
        public void GetMailExchangeRecordsAsync(string domain)
        {
            RunAsync(() => new ExtendedAsyncCompletedEventArgs<MailExchangeRecord[]>(GetMailExchangeRecords(domain), null, false),
                ex => new ExtendedAsyncCompletedEventArgs<MailExchangeRecord[]>(null, ex, false),
                e => GetMailExchangeRecordsCompleted?.Invoke(this, e));
        }

        /// <summary>
        /// Shares the addresses of a file among worker threads; each raises ThreadCompleted, then ThreadsCompleted follows.
        /// </summary>
        /// <param name="runInBackground">true returns at once; false returns when the workers are done.</param>
        public void MultiThreadsValidateTextFile(string fileName, int threadCount, bool runInBackground)
        {
            string[] addresses = ReadAddresses(fileName);
            _cancel = false;
            var results = new EmailValidatorThreadCompletedEventArgs[threadCount];
            var done = new int[1];
            int running = threadCount;
            var threads = new Thread[threadCount];
            for (int i = 0; i < threadCount; i++)
            {
                int threadId = i;
                string[] share = addresses.Where((address, index) => index % threadCount == threadId).ToArray();
                threads[i] = new Thread(() =>
                {
                    results[threadId] = ValidateShare(share, threadId, addresses.Length, done);
                    ThreadCompleted?.Invoke(this, results[threadId]);
                    if (Interlocked.Decrement(ref running) == 0)
                    {
                        ThreadsCompleted?.Invoke(this, new EmailValidatorThreadsCompletedEventArgs(
                            results.Sum(r => r.EmailsProcessed), results.Sum(r => r.EmailsPassed),
                            results.Select(r => new EmailValidatorThreadInfo(r.ThreadId, r.LastException)).ToArray()));
                    }
                }) { IsBackground = true };
                threads[i].Start();
            }
            if (!runInBackground)
            {
                foreach (Thread thread in threads)
                {
                    thread.Join();
                }
            }
        }

        /// <summary>
        /// The MX records of a domain, best first; none where the domain has none.
        /// </summary>
        private MailExchangeRecord[] GetMailExchangeRecords(string domain)
        {
            KeyValuePair<DateTime, MailExchangeRecord[]> cached;
            lock (MxCache)
            {
                if (UseMailExchangeRecordCache && MxCache.TryGetValue(domain, out cached) && cached.Key > DateTime.UtcNow)
                {
                    return cached.Value;
                }
            }

            MailExchangeRecord[] records = CreateLookupClient().Query(domain, QueryType.MX).Answers.MxRecords()
                .OrderBy(r => r.Preference)
                .Select(r => new MailExchangeRecord(r.Exchange.Value.TrimEnd('.'), r.Preference))
                .ToArray();
            if (UseMailExchangeRecordCache)
            {
                lock (MxCache)
                {
                    MxCache[domain] = new KeyValuePair<DateTime, MailExchangeRecord[]>(
                        DateTime.UtcNow.AddMinutes(MailExchangeRecordCacheTimeout), records);
                }
            }
            return records;
        }

        private LookupClient CreateLookupClient()
        {
            string server = Environment.GetEnvironmentVariable("EMAIL_VALIDATOR_DNS_SERVER");
            LookupClientOptions options = string.IsNullOrEmpty(server)
                ? new LookupClientOptions()
                : new LookupClientOptions(new IPEndPoint(IPAddress.Parse(server.Substring(0, server.LastIndexOf(':'))),
                    int.Parse(server.Substring(server.LastIndexOf(':') + 1))));
            options.Timeout = TimeSpan.FromMilliseconds(DnsTimeout);
            options.Retries = 0;
            options.UseCache = false;
            options.ThrowDnsErrors = false;
            return new LookupClient(options);
        }

        #endregion

        #region Validation

        private static string[] ReadAddresses(string fileName)
        {
            return File.ReadAllLines(fileName).Select(line => line.Trim()).Where(line => line.Length > 0).ToArray();
        }

        /// <summary>
        /// Runs the work off the calling thread and raises its completed event on the calling thread.
        /// </summary>
        private void RunAsync<T>(Func<T> work, Func<Exception, T> failed, Action<T> completed)
        {
            _cancel = false;
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            new Thread(() =>
            {
                T args;
                try
                {
                    args = work();
                }
                catch (Exception ex)
                {
                    args = failed(ex);
                }
                operation.PostOperationCompleted(state => completed((T)state), args);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Validates the addresses of one thread and counts them; stops early when cancelled.
        /// </summary>
        private EmailValidatorThreadCompletedEventArgs ValidateShare(string[] addresses, int threadId, int total, int[] done)
        {
            int processed = 0, passed = 0;
            Exception lastException = null;
            foreach (string address in addresses)
            {
                ValidationLevel level;
                Exception error;
                if (!Validate(address, threadId, done[0], total, out level, out error))
                {
                    break;
                }
                processed++;
                if (error != null)
                {
                    lastException = error;
                }
                else if (level == ValidationLevel.CompletedSuccessfully)
                {
                    passed++;
                }
                Progress?.Invoke(this, new EmailValidatorProgressEventArgs(null, threadId, level, error == null,
                    Interlocked.Increment(ref done[0]) * 100 / total));
            }
            return new EmailValidatorThreadCompletedEventArgs(threadId, processed, passed, lastException);
        }

        /// <summary>
        /// Runs the checks up to ValidationLevel and stops at the first that fails.
        /// </summary>
        /// <returns>false where the validation was cancelled before it finished.</returns>
        private bool Validate(string address, int threadId, int done, int total, out ValidationLevel level, out Exception error)
        {
            error = null;
            level = ValidationLevel.Syntax;
            if (_cancel)
            {
                return false;
            }
            EmailValidating?.Invoke(this, new EmailValidatingEventArgs(address, threadId));
            var last = (ValidationLevel)Math.Min((int)ValidationLevel, (int)ValidationLevel.EmailExistenceInformation);
            MailExchangeRecord[] records = null;
            SmtpDialogue smtp = null;
            bool whiteListed = false;
            try
            {
                for (; level <= last; level++)
                {
                    if (_cancel)
                    {
                        return false;
                    }
                    bool passed = false;
                    try
                    {
                        switch (level)
                        {
                            case ValidationLevel.Syntax:
                                passed = Regex.IsMatch(address, EmailSyntaxPattern);
                                break;
                            case ValidationLevel.Lists:
                                whiteListed = WhiteList.Contains(address);
                                passed = whiteListed || !BlackList.Contains(address);
                                break;
                            case ValidationLevel.MailExchangeRecords:
                                records = GetMailExchangeRecords(address.Substring(address.LastIndexOf('@') + 1));
                                passed = records.Length > 0;
                                break;
                            case ValidationLevel.SmtpConnection:
                                smtp = new SmtpDialogue(this, threadId);
                                passed = smtp.Open(records[0].Host);
                                break;
                            default:
                                passed = smtp.Command("MAIL FROM:<" + SmtpFromEmail + ">") &&
                                         smtp.Command("RCPT TO:<" + address + ">");
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    Progress?.Invoke(this, new EmailValidatorProgressEventArgs(address, threadId, level, passed,
                        (done * (int)(last + 1) + (int)level + 1) * 100 / (total * (int)(last + 1))));
                    if (!passed)
                    {
                        break;
                    }
                    if (whiteListed)
                    {
                        level = ValidationLevel.CompletedSuccessfully;
                    }
                }
            }
            finally
            {
                if (smtp != null)
                {
                    smtp.Close();
                }
            }
            if (level > last)
            {
                level = ValidationLevel.CompletedSuccessfully;
            }
            EmailValidated?.Invoke(this, new EmailValidatedEventArgs(address, threadId, level, error));
            return true;
        }

        #endregion

        #region SMTP

        /// <summary>
        /// One SMTP dialogue with a mail server, directly or through the proxy.
        /// </summary>
        private class SmtpDialogue
        {
            private readonly EmailValidator _validator;
            private readonly int _threadId;
            private TcpClient _client;
            private Stream _stream;
            private StreamReader _reader;

            public SmtpDialogue(EmailValidator validator, int threadId)
            {
                _validator = validator;
                _threadId = threadId;
            }

            /// <summary>
            /// Connects to the host, reads the greeting and says HELO.
            /// </summary>
            public bool Open(string host)
            {
                IPAddress address = IPAddress.TryParse(host, out address) ? address :
                    _validator.CreateLookupClient().Query(host, QueryType.A).Answers.ARecords().First().Address;
                bool direct = _validator.ProxyType == ProxyType.None;
                _client = new TcpClient(AddressFamily.InterNetwork)
                {
                    ReceiveTimeout = _validator.SmtpTimeout,
                    SendTimeout = _validator.SmtpTimeout
                };
                if (!_client.ConnectAsync(direct ? address.ToString() : _validator.ProxyHost,
                        direct ? _validator.SmtpPort : _validator.ProxyPort).Wait(_validator.SmtpTimeout))
                {
                    throw new TimeoutException("The connection to " + host + " timed out.");
                }
                _stream = _client.GetStream();
                if (_validator.ProxyType == ProxyType.Socks5)
                {
                    ConnectSocks5(address);
                }
                else if (_validator.ProxyType == ProxyType.HttpConnect)
                {
                    ConnectHttp(address);
                }
                _reader = new StreamReader(_stream, Encoding.ASCII);
                return Reply() && Command("HELO " + _validator.SmtpHeloDomain);
            }

            /// <summary>
            /// Sends a command; true where the server accepts it.
            /// </summary>
            public bool Command(string command)
            {
                byte[] line = Encoding.ASCII.GetBytes(command + "\r\n");
                _validator.MessageLogging?.Invoke(_validator, new EmailValidatorLogEventArgs(command + "\r\n", _threadId));
                _stream.Write(line, 0, line.Length);
                return Reply();
            }

            public void Close()
            {
                try
                {
                    if (_reader != null)
                    {
                        Command("QUIT");
                    }
                }
                catch (IOException)
                {
                }
                if (_client != null)
                {
                    _client.Close();
                }
            }

            /// <summary>
            /// Reads a reply, all its lines; true for a 2xx reply.
            /// </summary>
            private bool Reply()
            {
                string line;
                do
                {
                    line = _reader.ReadLine();
                    if (line == null)
                    {
                        throw new IOException("The mail server closed the connection.");
                    }
                    _validator.MessageLogging?.Invoke(_validator, new EmailValidatorLogEventArgs(line + "\r\n", _threadId));
                } while (line.Length > 3 && line[3] == '-');
                return line.StartsWith("2");
            }

            private void ConnectSocks5(IPAddress address)
            {
                bool login = !string.IsNullOrEmpty(_validator.ProxyUserName);
                Exchange(new byte[] { 5, 1, (byte)(login ? 2 : 0) }, 2);
                if (login)
                {
                    byte[] user = Encoding.UTF8.GetBytes(_validator.ProxyUserName);
                    byte[] password = Encoding.UTF8.GetBytes(_validator.ProxyPassword ?? string.Empty);
                    byte[] reply = Exchange(new[] { (byte)1, (byte)user.Length }.Concat(user)
                        .Concat(new[] { (byte)password.Length }).Concat(password).ToArray(), 2);
                    if (reply[1] != 0)
                    {
                        throw new IOException("The SOCKS5 proxy refused the user name or password.");
                    }
                }
                byte[] connect = Exchange(new byte[] { 5, 1, 0, 1 }.Concat(address.GetAddressBytes())
                    .Concat(new[] { (byte)(_validator.SmtpPort >> 8), (byte)_validator.SmtpPort }).ToArray(), 10);
                if (connect[1] != 0)
                {
                    throw new IOException("The SOCKS5 proxy could not connect: reply " + connect[1] + ".");
                }
            }

            private void ConnectHttp(IPAddress address)
            {
                string target = address + ":" + _validator.SmtpPort;
                string request = "CONNECT " + target + " HTTP/1.1\r\nHost: " + target + "\r\n";
                if (_validator.ProxyHttpConnectAuthMethodMethod == ProxyHttpConnectAuthMethod.Basic)
                {
                    request += "Proxy-Authorization: Basic " + Convert.ToBase64String(
                        Encoding.UTF8.GetBytes(_validator.ProxyUserName + ":" + _validator.ProxyPassword)) + "\r\n";
                }
                byte[] bytes = Encoding.ASCII.GetBytes(request + "\r\n");
                _stream.Write(bytes, 0, bytes.Length);
                var header = new StringBuilder();
                while (!header.ToString().EndsWith("\r\n\r\n"))
                {
                    int b = _stream.ReadByte();
                    if (b < 0)
                    {
                        throw new IOException("The HTTP proxy closed the connection.");
                    }
                    header.Append((char)b);
                }
                string status = header.ToString().Split(' ')[1];
                if (status != "200")
                {
                    throw new IOException("The HTTP proxy refused the connection: status " + status + ".");
                }
            }

            private byte[] Exchange(byte[] request, int replyLength)
            {
                _stream.Write(request, 0, request.Length);
                var reply = new byte[replyLength];
                for (int read = 0; read < replyLength;)
                {
                    int count = _stream.Read(reply, read, replyLength - read);
                    if (count == 0)
                    {
                        throw new IOException("The SOCKS5 proxy closed the connection.");
                    }
                    read += count;
                }
                return reply;
            }
        }

        #endregion
    }
}
