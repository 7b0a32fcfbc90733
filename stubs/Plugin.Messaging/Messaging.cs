// Stand-in for Xam.Plugins.Messaging, which no registry here serves: the phone's mail app. Only the
// members the app calls; a message handed to the mail app is printed as "EMAIL to | subject | body".
using System;

namespace Plugin.Messaging
{
    public static class CrossMessaging
    {
        public static Messaging Current { get; } = new Messaging();
    }

    public class Messaging
    {
        public EmailMessenger EmailMessenger { get; } = new EmailMessenger();
    }

    public class EmailMessenger
    {
        // The phone has a mail app that takes HTML bodies and, unless a test says otherwise, attachments.
        public bool CanSendEmail => true;
        public bool CanSendEmailBodyAsHtml => true;
        public bool CanSendEmailAttachments { get; set; } = true;

        public void SendEmail(EmailMessage email)
        {
            Console.WriteLine("EMAIL " + email.To + " | " + email.Subject + " | " + email.Body);
        }
    }

    public class EmailMessage
    {
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }

    public class EmailMessageBuilder
    {
        readonly EmailMessage _email = new EmailMessage();

        public EmailMessageBuilder To(string to) { _email.To = to; return this; }
        public EmailMessageBuilder Subject(string subject) { _email.Subject = subject; return this; }
        public EmailMessageBuilder BodyAsHtml(string body) { _email.Body = body; return this; }
        public EmailMessage Build() => _email;
    }
}
