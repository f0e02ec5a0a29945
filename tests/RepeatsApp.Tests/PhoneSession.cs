// Drives the app as a person would: the server stand-in runs in the test's process on a free loopback
// port, the PhoneHost program in a child process with a fresh data folder, and each command is typed
// once the app is idle. Each phone is its own process, as each start of the app is on a phone.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using RepeatsAppServer;

namespace RepeatsApp.Tests
{
    public sealed class PhoneSession : IDisposable
    {
        public ServerHost Server { get; }
        public string DataDir { get; } = Directory.CreateTempSubdirectory("repeats-test-").FullName;
        /// <summary>What the last command printed, ending with the screen.</summary>
        public string Screen { get; private set; }

        readonly StringBuilder output = new StringBuilder();
        Process process;
        bool exited;
        readonly string serviceUrl;

        /// <param name="serviceUrl">where the app looks for the service, if not at the server (e.g. a closed port)</param>
        public PhoneSession(ServerHost server = null, string serviceUrl = null)
        {
            Server = server ?? ServerHost.Start("http://127.0.0.1:0");
            this.serviceUrl = serviceUrl;
        }

        /// <summary>Starts the app on the phone; a card is what the payer will enter in the payment drop-in.</summary>
        public string Start(string card = null)
        {
            string runner = Path.Combine(AppContext.BaseDirectory.Replace("RepeatsApp.Tests", "PhoneRunner"), "PhoneRunner.dll");
            var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
            info.ArgumentList.Add(runner);
            if (card != null) { info.ArgumentList.Add("--card"); info.ArgumentList.Add(card); }
            info.Environment["REPEATS_SERVICE_URL"] = serviceUrl ?? Server.EndpointUrl;
            info.Environment["REPEATS_DATA_DIR"] = DataDir;
            exited = false;
            process = Process.Start(info);
            new Thread(Pump) { IsBackground = true }.Start(process);
            return Screen = Next();
        }

        /// <summary>Closes the app and starts it again on the same phone.</summary>
        public string Restart()
        {
            Quit();
            return Start();
        }

        public string Run(string command)
        {
            process.StandardInput.WriteLine(command);
            return Screen = Next();
        }

        /// <summary>The number of the first item on the current screen whose line holds the text.</summary>
        public int Find(string text)
        {
            string page = Screen.Substring(Math.Max(0, Screen.LastIndexOf("=== ", StringComparison.Ordinal)));
            var item = Regex.Matches(page, @"^\[(\d+)\](.*)$", RegexOptions.Multiline)
                .FirstOrDefault(m => m.Groups[2].Value.Contains(text, StringComparison.OrdinalIgnoreCase));
            if (item == null) throw new InvalidOperationException($"No item \"{text}\" on the screen:\n{Screen}");
            return int.Parse(item.Groups[1].Value);
        }

        public string Tap(string text) => Run($"tap {Find(text)}");

        public string Type(string text, string value) => Run($"type {Find(text)} {value}");

        void Pump(object started)
        {
            var reader = ((Process)started).StandardOutput;
            int c;
            while ((c = reader.Read()) >= 0)
                lock (output) { output.Append((char)c); Monitor.PulseAll(output); }
            lock (output) { exited = true; Monitor.PulseAll(output); }
        }

        // Everything printed up to the next prompt.
        string Next()
        {
            var deadline = DateTime.UtcNow.AddSeconds(90);
            lock (output)
            {
                while (!(output.ToString().EndsWith("\n> ") || output.ToString() == "> ") && !exited)
                    if (!Monitor.Wait(output, deadline - DateTime.UtcNow > TimeSpan.Zero ? deadline - DateTime.UtcNow : TimeSpan.Zero))
                        throw new TimeoutException("The phone did not answer:\n" + output);
                string text = output.ToString();
                output.Clear();
                return text;
            }
        }

        void Quit()
        {
            if (process == null) return;
            if (!process.HasExited)
            {
                process.StandardInput.WriteLine("quit");
                if (!process.WaitForExit(10000)) process.Kill(true);
            }
            process.WaitForExit();
            lock (output) while (!exited) Monitor.Wait(output, 1000);
            output.Clear();
            process.Dispose();
            process = null;
        }

        public void Dispose()
        {
            Quit();
            Server.Dispose();
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
