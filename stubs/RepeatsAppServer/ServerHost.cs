// Stands in for the pharmacy's backend host: serves RepeatsAppSrv.svc (SOAP 1.1, DataContractSerializer)
// on a loopback address. Run it as a program, or start it in-process from tests with ServerHost.Start.
using System;
using System.IO;
using System.Linq;
using System.ServiceModel.Channels;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using SoapCore;

namespace RepeatsAppServer
{
    public sealed class ServerHost : IDisposable
    {
        public const string DefaultUrl = "http://127.0.0.1:5080";
        public const string ServicePath = "/RepeatsAppSrv.svc";

        private readonly WebApplication app;

        private ServerHost(WebApplication app, Store store)
        {
            this.app = app;
            Store = store;
            Url = AddressOf(app.Services.GetRequiredService<IServer>());
        }

        /// <summary>The first address the server listens on.</summary>
        internal static string AddressOf(IServer server) => server.Features.Get<IServerAddressesFeature>().Addresses.First();

        /// <summary>The address it listens on (the real port when started on port 0).</summary>
        public string Url { get; }

        /// <summary>The endpoint the app's RepeatService should use.</summary>
        public string EndpointUrl => Url.TrimEnd('/') + ServicePath;

        public Store Store { get; }

        /// <summary>
        /// Starts the service on <paramref name="url"/> (e.g. http://127.0.0.1:0) and returns once it
        /// listens. Settings: REPEATS_SEED (seed file), REPEATS_SESSION_MINUTES (idle minutes before
        /// a session expires, default 20), REPEATS_MIN_VERSION / REPEATS_LATEST_VERSION.
        /// </summary>
        public static ServerHost Start(string url)
        {
            var seed = Environment.GetEnvironmentVariable("REPEATS_SEED") ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
            var minutes = double.TryParse(Environment.GetEnvironmentVariable("REPEATS_SESSION_MINUTES"), out var m) ? m : 20;
            var store = new Store(seed, TimeSpan.FromMinutes(minutes));

            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.WebHost.UseUrls(url);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton(store);
            builder.Services.AddSingleton<IRepeatsAppSrvServer, RepeatsAppSrv>();

            var app = builder.Build();
            ((IApplicationBuilder)app).UseSoapEndpoint<IRepeatsAppSrvServer>(options =>
            {
                options.Path = ServicePath;
                options.EncoderOptions = new[] { new SoapEncoderOptions { MessageVersion = MessageVersion.Soap11, WriteEncoding = new UTF8Encoding(false) } };
                options.SoapSerializer = SoapSerializer.DataContractSerializer;
            });
            app.Start();
            return new ServerHost(app, store);
        }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)app).Dispose();
        }

        /// <summary>dotnet run --project stubs/RepeatsAppServer [-- --urls http://127.0.0.1:5080]</summary>
        public static void Main(string[] args)
        {
            var at = Array.IndexOf(args, "--urls");
            var url = at >= 0 && at + 1 < args.Length ? args[at + 1]
                : Environment.GetEnvironmentVariable("REPEATS_SERVER_URL") ?? DefaultUrl;
            using var host = Start(url);
            Console.WriteLine($"Repeats service stand-in listening on {host.EndpointUrl} (Ctrl+C to stop)");
            host.app.WaitForShutdown();
        }
    }
}
