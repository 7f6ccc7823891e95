// Stand-in for Nancy 1.x self-hosting (Nancy.Hosting.Self, not served): an HttpListener on the given
// base URIs. As in Nancy, every module and request start-up in the assemblies that reference Nancy
// is found; the routes are collected when the host is made, and each request gets a new module.
// UrlReservations is kept but does nothing: HttpListener on Mono needs no URL reservation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Nancy.Bootstrapper;
using Nancy.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Nancy.Hosting.Self
{
    public class HostConfiguration
    {
        public UrlReservations UrlReservations { get; set; } = new UrlReservations();
    }

    public class UrlReservations
    {
        public bool CreateAutomatically { get; set; }
    }

    public class NancyHost : IDisposable
    {
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() };
        private readonly Dictionary<string, Type> routes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        private readonly HttpListener listener = new HttpListener();
        private readonly Uri[] baseUris;

        public NancyHost(HostConfiguration configuration, params Uri[] baseUris)
        {
            this.baseUris = baseUris;
            foreach (var type in Types(typeof(NancyModule)))
            {
                foreach (var key in ((NancyModule)Activator.CreateInstance(type)).Routes.Keys)
                {
                    routes.Add(key, type);
                }
            }
        }

        internal static IEnumerable<Type> Types(Type baseType)
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetName().Name == "Nancy" || a.GetReferencedAssemblies().Any(r => r.Name == "Nancy"))
                .SelectMany(a => a.GetTypes())
                .Where(t => !t.IsAbstract && !t.IsInterface && baseType.IsAssignableFrom(t));
        }

        public void Start()
        {
            foreach (var uri in baseUris)
            {
                listener.Prefixes.Add(uri.ToString().TrimEnd('/') + "/");
            }
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            try
            {
                while (true)
                {
                    var context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }
            catch (Exception)
            {
                // the listener was closed
            }
        }

        private void Handle(HttpListenerContext http)
        {
            try
            {
                var ctx = NewContext(http.Request);
                var pipelines = new Pipelines();
                foreach (var type in Types(typeof(IRequestStartup)))
                {
                    ((IRequestStartup)Activator.CreateInstance(type)).Initialize(pipelines, ctx);
                }
                var key = RouteBuilder.RouteKey(http.Request.HttpMethod, ctx.Request.Url.Path);
                Type moduleType;
                if (!routes.TryGetValue(key, out moduleType))
                {
                    ctx.Response = new Response { StatusCode = HttpStatusCode.NotFound };
                }
                else
                {
                    object result;
                    try
                    {
                        var module = (NancyModule)Activator.CreateInstance(moduleType);
                        module.Context = ctx;
                        // Nancy hands a route its captured URL segments as a dynamic dictionary;
                        // this stub passes null, so a route here must not read its parameters.
                        result = module.Routes[key](null);
                    }
                    catch (Exception e)
                    {
                        result = pipelines.OnError.Select(f => (object)f(ctx, e)).FirstOrDefault(r => r != null)
                            ?? new Response { StatusCode = HttpStatusCode.InternalServerError };
                    }
                    ctx.Response = ToResponse(result, ctx);
                }
                foreach (var after in pipelines.AfterRequest)
                {
                    after(ctx);
                }
                var body = new MemoryStream();
                ctx.Response.Contents(body);
                http.Response.StatusCode = (int)ctx.Response.StatusCode;
                http.Response.ContentType = ctx.Response.ContentType;
                http.Response.Close(body.ToArray(), false);
            }
            catch (ObjectDisposedException)
            {
                // the listener has answered the request itself (411 to a POST without a body)
            }
            catch (Exception)
            {
                http.Response.StatusCode = (int)HttpStatusCode.InternalServerError;
                http.Response.Close();
            }
        }

        private NancyContext NewContext(HttpListenerRequest request)
        {
            var body = new MemoryStream();
            request.InputStream.CopyTo(body);
            var basePath = baseUris.First(u => u.Port == request.Url.Port).AbsolutePath.TrimEnd('/');
            return new NancyContext
            {
                Request = new Request
                {
                    Query = request.QueryString,
                    Url = new Url { Path = request.Url.AbsolutePath.Substring(basePath.Length) },
                    Body = new RequestStream(body.ToArray()),
                },
            };
        }

        /// <summary>A string is the page, a Negotiator sends its model, anything else is sent as JSON.</summary>
        private static Response ToResponse(object result, NancyContext ctx)
        {
            if (result is Response)
            {
                return (Response)result;
            }
            var model = result is Negotiator ? ctx.NegotiationContext.DefaultModel : result;
            var bytes = Encoding.UTF8.GetBytes(model as string ?? JsonConvert.SerializeObject(model, JsonSettings));
            return new Response
            {
                StatusCode = ctx.NegotiationContext.StatusCode ?? HttpStatusCode.OK,
                ContentType = model is string ? "text/html" : "application/json",
                Contents = s => s.Write(bytes, 0, bytes.Length),
            };
        }
    }
}
