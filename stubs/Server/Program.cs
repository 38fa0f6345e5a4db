// Stand-in for the LantaVo servers (member API, Mars v1 and v2, the sign-in service, developer API, trip API, static files, multimedia, Magnolia, Salesforce, IP lookup):
// one program on 127.0.0.1, port from the first argument (default 5080), state in memory, seeded from Data/.
// The apps reach it through LANTAVO_SERVER, which replaces the scheme and host of every base URL, so each server keeps its own paths.
using System;
using System.IO;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace LantaVo.Stubs.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 && int.TryParse(args[0], out var p) ? p : 5080;
            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            // Names go out as written: each response spells them as the model the app reads it into does.
            builder.Services.Configure<JsonOptions>(o =>
            {
                o.SerializerOptions.PropertyNamingPolicy = null;
                o.SerializerOptions.Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
            });

            Store.Load(Path.Combine(AppContext.BaseDirectory, "Data"));

            var app = builder.Build();
            // Mars v2 takes its API key as the "apikey" query parameter; a request without one is refused.
            app.Use(async (context, next) =>
            {
                if (context.Request.Path.StartsWithSegments("/api/v2") && string.IsNullOrEmpty(context.Request.Query["apikey"]))
                {
                    context.Response.StatusCode = 401;
                    await context.Response.WriteAsJsonAsync(Store.Error("ApiKeyMissing", "The apikey query parameter is required."));
                    return;
                }
                await next();
            });
            MemberApi.Map(app);
            Mars.Map(app);
            MarsV2.Map(app);
            MarsInvoices.Map(app);
            SignIn.Map(app);
            DeveloperApi.Map(app);
            StaticFiles.Map(app);
            Multimedia.Map(app);
            Magnolia.Map(app);
            SalesForce.Map(app);

            // IP lookup: the caller's address as plain text.
            app.MapGet("/ip", (HttpContext context) => Results.Text(context.Connection.RemoteIpAddress?.ToString() ?? "0.0.0.0"));

            Console.WriteLine($"LantaVo server stand-in listening on http://127.0.0.1:{port}");
            app.Run();
        }
    }
}
