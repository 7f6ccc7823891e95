// Stand-in for the Nancy 1.x web framework (not served): only the members that PFHttpInterface
// calls. Modules register routes through Get/Post/Delete; a request's model is bound from its JSON
// body and query string and checked by the FluentValidation validator of its type; results go out
// as JSON (camel-cased names, as Nancy's own writer does), strings as text/html.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using FluentValidation;
using Nancy.IO;
using Newtonsoft.Json.Linq;

namespace Nancy
{
    /// <summary>
    /// Only four codes are defined here. Nancy's enum covers the full set of HTTP status codes.
    /// </summary>
    public enum HttpStatusCode
    {
        OK = 200,
        BadRequest = 400,
        NotFound = 404,
        InternalServerError = 500,
    }

    public abstract class NancyModule
    {
        internal readonly Dictionary<string, Func<dynamic, dynamic>> Routes = new Dictionary<string, Func<dynamic, dynamic>>(StringComparer.OrdinalIgnoreCase);

        protected NancyModule()
        {
            Get = new RouteBuilder(this, "GET");
            Post = new RouteBuilder(this, "POST");
            Delete = new RouteBuilder(this, "DELETE");
        }

        public RouteBuilder Get { get; }
        public RouteBuilder Post { get; }
        public RouteBuilder Delete { get; }
        public NancyContext Context { get; set; }
        public Request Request => Context.Request;
        public Negotiator Negotiate => new Negotiator(Context);
    }

    public class RouteBuilder
    {
        private readonly NancyModule module;
        private readonly string method;

        internal RouteBuilder(NancyModule module, string method)
        {
            this.module = module;
            this.method = method;
        }

        public Func<dynamic, dynamic> this[string path]
        {
            // Routes are keyed by method and path through Dictionary.Add, so registering the same
            // method and path a second time throws ArgumentException in this stub.
            set { module.Routes.Add(RouteKey(method, path), value); }
        }

        internal static string RouteKey(string method, string path) => method + " " + path.TrimEnd('/');
    }

    public class Request
    {
        internal NameValueCollection Query;
        public Url Url { get; internal set; }
        public RequestStream Body { get; internal set; }
    }

    public class Url
    {
        public string Path { get; internal set; }
    }

    public class NancyContext
    {
        public Request Request { get; internal set; }
        public Response Response { get; set; }
        public NegotiationContext NegotiationContext { get; } = new NegotiationContext();
    }

    public class NegotiationContext
    {
        internal object DefaultModel;
        public HttpStatusCode? StatusCode { get; set; }
    }

    public class Response
    {
        internal string ContentType = "text/html";
        public HttpStatusCode StatusCode { get; set; }
        public Action<Stream> Contents { get; set; } = s => { };
    }

    public class Negotiator
    {
        private readonly NancyContext context;

        internal Negotiator(NancyContext context)
        {
            this.context = context;
        }

        public Negotiator WithModel(object model)
        {
            context.NegotiationContext.DefaultModel = model;
            return this;
        }

        public Negotiator WithStatusCode(HttpStatusCode statusCode)
        {
            context.NegotiationContext.StatusCode = statusCode;
            return this;
        }
    }
}

namespace Nancy.IO
{
    public class RequestStream : MemoryStream
    {
        internal RequestStream(byte[] body) : base(body) { }
    }
}

namespace Nancy.Extensions
{
    public static class StreamExtensions
    {
        public static string AsString(this Stream stream, Encoding encoding = null)
        {
            stream.Position = 0;
            return new StreamReader(stream, encoding ?? Encoding.UTF8).ReadToEnd();
        }
    }
}

namespace Nancy.ModelBinding
{
    using Nancy.Extensions;

    public static class ModuleExtensions
    {
        /// <summary>
        /// Query string values, overlaid by the JSON body; a JSON array body binds as a whole.
        /// The body is left at its start for later readers.
        /// </summary>
        public static T Bind<T>(this NancyModule module)
        {
            var values = new JObject();
            foreach (string key in module.Request.Query)
            {
                values[key] = module.Request.Query[key];
            }
            var body = module.Request.Body.AsString();
            module.Request.Body.Position = 0;
            var token = body.Trim().Length == 0 ? null : JToken.Parse(body);
            if (token is JObject)
            {
                values.Merge(token);
            }
            else if (token != null)
            {
                return token.ToObject<T>();
            }
            return values.ToObject<T>();
        }
    }
}

namespace Nancy.Validation
{
    public static class ModuleExtensions
    {
        /// <summary>Runs the validator written for exactly T, if any; without one the model is valid.</summary>
        public static ModelValidationResult Validate<T>(this NancyModule module, T instance)
        {
            var errors = new Dictionary<string, IList<ModelValidationError>>();
            var type = Hosting.Self.NancyHost.Types(typeof(AbstractValidator<T>)).FirstOrDefault();
            if (type != null)
            {
                foreach (var failure in ((AbstractValidator<T>)Activator.CreateInstance(type)).Validate(instance).Errors)
                {
                    if (!errors.ContainsKey(failure.PropertyName))
                    {
                        errors[failure.PropertyName] = new List<ModelValidationError>();
                    }
                    errors[failure.PropertyName].Add(new ModelValidationError { ErrorMessage = failure.ErrorMessage });
                }
            }
            return new ModelValidationResult { Errors = errors };
        }
    }

    public class ModelValidationResult
    {
        public bool IsValid => Errors.Count == 0;
        public IDictionary<string, IList<ModelValidationError>> Errors { get; internal set; }
    }

    public class ModelValidationError
    {
        public string ErrorMessage { get; internal set; }
    }
}

namespace Nancy.Bootstrapper
{
    /// <summary>Every implementation in the loaded assemblies runs at the start of each request.</summary>
    public interface IRequestStartup
    {
        void Initialize(IPipelines pipelines, NancyContext context);
    }

    public interface IPipelines
    {
        Pipeline<Func<NancyContext, Exception, dynamic>> OnError { get; set; }
        Pipeline<Action<NancyContext>> AfterRequest { get; set; }
    }

    public class Pipeline<T> : List<T>
    {
        public static Pipeline<T> operator +(Pipeline<T> pipeline, T item)
        {
            pipeline.Add(item);
            return pipeline;
        }
    }

    internal class Pipelines : IPipelines
    {
        public Pipeline<Func<NancyContext, Exception, dynamic>> OnError { get; set; } = new Pipeline<Func<NancyContext, Exception, dynamic>>();
        public Pipeline<Action<NancyContext>> AfterRequest { get; set; } = new Pipeline<Action<NancyContext>>();
    }
}

namespace Nancy.Security
{
    /// <summary>Nancy's security helpers: the namespace is imported, nothing in it is called.</summary>
    public static class ModuleSecurity
    {
    }
}
