// Stand-in for Xamarin.Essentials Launcher, Browser, Email and Share: each hands its address to
// Xamarin.Forms Device.OpenUri (the host shows what would open). Email becomes a mailto: URI and
// Share a data:text/plain URI holding the text.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException(string message) : base(message) { }
    }

    public static class Launcher
    {
        // Schemes the stand-in phone has an app for (browser, dialer, mail, store, messages, maps,
        // and the social apps the share page links to).
        static readonly HashSet<string> schemes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "http", "https", "tel", "mailto", "market", "sms", "geo", "whatsapp", "fb", "fb-messenger", "twitter" };

        public static Task<bool> TryOpenAsync(string uri) => TryOpenAsync(new Uri(uri));

        public static Task<bool> TryOpenAsync(Uri uri)
        {
            if (!schemes.Contains(uri.Scheme)) return Task.FromResult(false);
            Forms.Device.OpenUri(uri);
            return Task.FromResult(true);
        }

        public static Task OpenAsync(Uri uri)
        {
            Forms.Device.OpenUri(uri);
            return Task.CompletedTask;
        }
    }

    public enum BrowserLaunchMode { SystemPreferred = 0, External = 1 }

    public static class Browser
    {
        // No (string, BrowserLaunchMode) overload: the app's OpenAsync(new(url), mode) must bind to Uri.
        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri), BrowserLaunchMode.SystemPreferred);

        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            Forms.Device.OpenUri(uri);
            return Task.CompletedTask;
        }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> To { get; set; } = new List<string>();
    }

    public static class Email
    {
        public static Task ComposeAsync(EmailMessage message)
        {
            var to = string.Join(",", message.To ?? new List<string>());
            Forms.Device.OpenUri(new Uri("mailto:" + to + "?subject=" + Uri.EscapeDataString(message.Subject ?? "")
                + "&body=" + Uri.EscapeDataString(message.Body ?? "")));
            return Task.CompletedTask;
        }
    }

    public class ShareTextRequest
    {
        public string Text { get; set; }
        public string Title { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            Forms.Device.OpenUri(new Uri("data:text/plain," + Uri.EscapeDataString(request.Text ?? "")));
            return Task.CompletedTask;
        }
    }
}
