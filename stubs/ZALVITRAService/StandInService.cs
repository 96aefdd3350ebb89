// Stand-in for the back-end server, which is not rebuilt here. It serves the contract interfaces
// IFICManagement and IFRSQuery over HTTP as the client proxies call them, with no code of its own
// per operation: it records each call and answers from what it was given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DORBERIA.ZALVITRA.Service
{
    /// <summary>
    /// One call the stand-in received: the operation and its arguments, read into the parameter
    /// types.
    /// </summary>
    public class StandInCall
    {
        public string Operation { get; set; }
        public object[] Arguments { get; set; }
    }

    /// <summary>
    /// Answers POST /{service}/{operation}, whose body is the argument list as a JSON array. The
    /// answer is the first argument whose type fits the return type; else the last object of that
    /// type any call brought or Put gave it; else the type's default. An operation declared to
    /// return object is answered only with the last object Put gave, or null. Void answers an empty 200.
    /// </summary>
    public class StandInService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<object> objects = new List<object>();
        private readonly List<object> given = new List<object>();
        private readonly List<StandInCall> calls = new List<StandInCall>();
        private Thread thread;

        public StandInService(string url)
        {
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
        }

        /// <summary>
        /// The calls received so far, oldest first.
        /// </summary>
        public StandInCall[] Calls
        {
            get { lock (calls) return calls.ToArray(); }
        }

        /// <summary>
        /// Gives the stand-in an object to answer with.
        /// </summary>
        public void Put(object value)
        {
            lock (objects)
            {
                objects.Add(value);
                given.Add(value);
            }
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            if (listener.IsListening)
                listener.Stop();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                int status = 200;
                string answer;
                try
                {
                    answer = Answer(context.Request);
                }
                catch (Exception e)
                {
                    status = 500;
                    answer = e.Message;
                }
                byte[] body = Encoding.UTF8.GetBytes(answer ?? "");
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private string Answer(HttpListenerRequest request)
        {
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
            if (request.HttpMethod != "POST" || path.Length != 2)
                throw new InvalidOperationException("expected POST /{service}/{operation}: " + request.Url.AbsolutePath);
            Type contract = typeof(IFICManagement).Assembly.GetType(path[0]);
            if (contract == null || !contract.IsInterface)
                throw new InvalidOperationException("unknown service " + path[0]);
            JArray array;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                array = JArray.Parse(reader.ReadToEnd());
            MethodInfo method = contract.GetMethods()
                .FirstOrDefault(m => m.Name == path[1] && m.GetParameters().Length == array.Count);
            if (method == null)
                throw new InvalidOperationException("unknown operation " + path[0] + "/" + path[1] + " with " + array.Count + " arguments");
            ParameterInfo[] parameters = method.GetParameters();
            object[] arguments = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
                arguments[i] = array[i].ToObject(parameters[i].ParameterType);
            lock (calls) calls.Add(new StandInCall { Operation = method.Name, Arguments = arguments });

            Type returnType = method.ReturnType;
            object result;
            lock (objects)
            {
                objects.AddRange(arguments.Where(a => a != null));
                result = returnType == typeof(object)
                    ? given.LastOrDefault()
                    : arguments.FirstOrDefault(returnType.IsInstanceOfType) ?? objects.LastOrDefault(returnType.IsInstanceOfType);
            }
            if (returnType == typeof(void))
                return "";
            if (result == null && returnType.IsValueType)
                result = Activator.CreateInstance(returnType);
            return JsonConvert.SerializeObject(result);
        }
    }
}
