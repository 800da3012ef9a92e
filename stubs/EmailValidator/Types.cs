// Stand-in for the email-validator component that both programs are clients of: the enums,
// event arguments, delegates and small types that the forms use, written from their callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace ComponentPro
{
    /// <summary>
    /// Arguments of a completed asynchronous operation that returns a result.
    /// </summary>
    public class ExtendedAsyncCompletedEventArgs<T> : AsyncCompletedEventArgs
    {
        private readonly T _result;

        public ExtendedAsyncCompletedEventArgs(T result, Exception error, bool cancelled)
            : base(error, cancelled, null)
        {
            _result = result;
        }

        /// <summary>
        /// The result of the operation.
        /// </summary>
        public T Result
        {
            get { return _result; }
        }
    }
}

namespace ComponentPro.Licensing.EmailValidator
{
    /// <summary>
    /// Thrown when the validator is created without a licence.
    /// </summary>
    public class UltimateLicenseException : Exception
    {
        public UltimateLicenseException(string message) : base(message)
        {
        }
    }
}

namespace ComponentPro.Net.Mail
{
    /// <summary>
    /// The kinds of proxy that the SMTP connection can go through.
    /// </summary>
    public enum ProxyType
    {
        None,
        Socks5,
        HttpConnect
    }

    /// <summary>
    /// The authentication methods of an HTTP CONNECT proxy.
    /// </summary>
    public enum ProxyHttpConnectAuthMethod
    {
        NoAuth,
        Basic
    }
}

namespace ComponentPro.Net
{
    /// <summary>
    /// The checks in the order they run, then CompletedSuccessfully.
    /// </summary>
    public enum ValidationLevel
    {
        Syntax,
        Lists,
        MailExchangeRecords,
        SmtpConnection,
        EmailExistenceInformation,
        CompletedSuccessfully
    }

    /// <summary>
    /// A mail exchange record of a domain.
    /// </summary>
    public class MailExchangeRecord
    {
        public MailExchangeRecord(string host, int preference)
        {
            Host = host;
            Preference = preference;
        }

        public string Host { get; private set; }

        public int Preference { get; private set; }

        public override string ToString()
        {
            return Preference + " " + Host;
        }
    }

    /// <summary>
    /// A list of e-mail addresses and domains, one a line in its file.
    /// </summary>
    public class EmailAddressList
    {
        private readonly HashSet<string> _entries = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Replaces the list with the entries of the file.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            lock (_entries)
            {
                _entries.Clear();
                foreach (string line in lines)
                {
                    if (line.Trim().Length > 0)
                    {
                        _entries.Add(line.Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Empties the list.
        /// </summary>
        public void Clear()
        {
            lock (_entries)
            {
                _entries.Clear();
            }
        }

        /// <summary>
        /// Whether the address or its domain is listed.
        /// </summary>
        public bool Contains(string emailAddress)
        {
            lock (_entries)
            {
                return _entries.Contains(emailAddress) ||
                       _entries.Contains(emailAddress.Substring(emailAddress.LastIndexOf('@') + 1));
            }
        }
    }

    /// <summary>
    /// Arguments of the EmailValidating event.
    /// </summary>
    public class EmailValidatingEventArgs : EventArgs
    {
        public EmailValidatingEventArgs(string emailAddress, int threadId)
        {
            EmailAddress = emailAddress;
            ThreadId = threadId;
        }

        public string EmailAddress { get; private set; }

        public int ThreadId { get; private set; }
    }

    /// <summary>
    /// Arguments of the EmailValidated event.
    /// </summary>
    public class EmailValidatedEventArgs : EmailValidatingEventArgs
    {
        public EmailValidatedEventArgs(string emailAddress, int threadId, ValidationLevel validatedLevel, Exception error)
            : base(emailAddress, threadId)
        {
            ValidatedLevel = validatedLevel;
            Error = error;
        }

        public ValidationLevel ValidatedLevel { get; private set; }

        public Exception Error { get; private set; }
    }

    /// <summary>
    /// Arguments of the Progress event; EmailAddress is null where only the percentage moved.
    /// </summary>
    public class EmailValidatorProgressEventArgs : EmailValidatingEventArgs
    {
        public EmailValidatorProgressEventArgs(string emailAddress, int threadId, ValidationLevel level, bool passed, int progressPercentage)
            : base(emailAddress, threadId)
        {
            Level = level;
            Passed = passed;
            ProgressPercentage = progressPercentage;
        }

        public ValidationLevel Level { get; private set; }

        public bool Passed { get; private set; }

        public int ProgressPercentage { get; private set; }
    }

    /// <summary>
    /// Arguments of the MessageLogging event: one SMTP line sent or received.
    /// </summary>
    public class EmailValidatorLogEventArgs : EventArgs
    {
        public EmailValidatorLogEventArgs(string smtpTranscript, int threadId)
        {
            SmtpTranscript = smtpTranscript;
            ThreadId = threadId;
        }

        public string SmtpTranscript { get; private set; }

        public int ThreadId { get; private set; }
    }

    /// <summary>
    /// What one worker thread of a multi-thread validation ended with.
    /// </summary>
    public class EmailValidatorThreadInfo
    {
        public EmailValidatorThreadInfo(int threadId, Exception lastException)
        {
            ThreadId = threadId;
            LastException = lastException;
        }

        public int ThreadId { get; private set; }

        public Exception LastException { get; private set; }
    }

    /// <summary>
    /// Arguments of the ThreadCompleted event.
    /// </summary>
    public class EmailValidatorThreadCompletedEventArgs : EventArgs
    {
        public EmailValidatorThreadCompletedEventArgs(int threadId, int emailsProcessed, int emailsPassed, Exception lastException)
        {
            ThreadId = threadId;
            EmailsProcessed = emailsProcessed;
            EmailsPassed = emailsPassed;
            LastException = lastException;
        }

        public int ThreadId { get; private set; }

        public Exception LastException { get; private set; }

        public int EmailsProcessed { get; private set; }

        public int EmailsPassed { get; private set; }
    }

    /// <summary>
    /// Arguments of the ThreadsCompleted event.
    /// </summary>
    public class EmailValidatorThreadsCompletedEventArgs : EventArgs
    {
        public EmailValidatorThreadsCompletedEventArgs(int emailsProcessed, int emailsPassed, EmailValidatorThreadInfo[] result)
        {
            EmailsProcessed = emailsProcessed;
            EmailsPassed = emailsPassed;
            Result = result;
        }

        public int EmailsProcessed { get; private set; }

        public int EmailsPassed { get; private set; }

        public EmailValidatorThreadInfo[] Result { get; private set; }
    }

    public delegate void EmailValidatingEventHandler(object sender, EmailValidatingEventArgs e);

    public delegate void EmailValidatedEventHandler(object sender, EmailValidatedEventArgs e);

    public delegate void EmailValidatorProgressEventHandler(object sender, EmailValidatorProgressEventArgs e);

    public delegate void EmailValidatorLogEventHandler(object sender, EmailValidatorLogEventArgs e);

    public delegate void EmailValidatorThreadCompletedEventHandler(object sender, EmailValidatorThreadCompletedEventArgs e);

    public delegate void EmailValidatorThreadsCompletedEventHandler(object sender, EmailValidatorThreadsCompletedEventArgs e);
}
