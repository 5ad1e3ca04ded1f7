// Stands in for the ZENLETIX SOAP web services: a small HTTP server (System.Net.HttpListener) that answers the
// SOAP 1.1 calls of the LanneVan proxies from the data in Data.xml, and serves the two display pages the
// program navigates to (ZENLETIXTestDisplay.aspx, whose user name and password come in a form-encoded POST body,
// and ZENLETIXBlankDisplay.aspx).
//
// Usage: ZENLETIXWebServices.exe [port [data file]]   (port 8099, Data.xml beside the exe by default)
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ZENLETIXWebServices
{
    /// <summary>A failure reported to the caller as a SOAP fault.</summary>
    public class SoapFault : Exception
    {
        public readonly string Code;
        public SoapFault(string code, string message) : base(message) { Code = code; }
    }

    public static class Program
    {
        const string Tempuri = "http://tempuri.org/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        static Services services;

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8099;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data.xml");
            string baseUrl = "http://localhost:" + port + "/";
            services = new Services(dataFile, baseUrl);

            var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            Console.WriteLine("ZENLETIX web services stand-in listening on " + baseUrl);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Request failed: " + e);
                    try { context.Response.Abort(); } catch { }
                }
            }
        }

        static void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string page = request.Url.AbsolutePath.Substring(request.Url.AbsolutePath.LastIndexOf('/') + 1);

            if (page.Equals("ZENLETIXTestDisplay.aspx", StringComparison.OrdinalIgnoreCase))
            {
                var q = request.QueryString;
                System.Collections.Specialized.NameValueCollection form;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    form = System.Web.HttpUtility.ParseQueryString(reader.ReadToEnd());
                if (!services.IsUser(form["username"], form["password"]))
                {
                    Send(context.Response, 403, "text/html; charset=utf-8", Html("Access denied", "<h1>403 Access denied</h1><p>Unknown user name or password.</p>"));
                    return;
                }
                int id;
                string html = int.TryParse(q["testquestionid"], out id) ? services.TestDisplayBody(id) : null;
                if (html == null)
                    Send(context.Response, 404, "text/html; charset=utf-8", Html("Not found", "<h1>404 Test question not found</h1>"));
                else
                    Send(context.Response, 200, "text/html; charset=utf-8", Html("Test question " + id, html));
            }
            else if (request.HttpMethod == "POST")
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
                    body = reader.ReadToEnd();
                int status = 200;
                string answer;
                try
                {
                    answer = AnswerSoap(body, request.Headers["SOAPAction"]);
                }
                catch (SoapFault fault)
                {
                    status = 500;
                    answer = Fault(fault.Code, fault.Message);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Web method failed: " + e);
                    status = 500;
                    answer = Fault("soap:Server", e.Message);
                }
                Send(context.Response, status, "text/xml; charset=utf-8", answer);
            }
            else if (page.Equals("ZENLETIXBlankDisplay.aspx", StringComparison.OrdinalIgnoreCase))
            {
                Send(context.Response, 200, "text/html; charset=utf-8", Html("", ""));
            }
            else if (page.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
            {
                // A GET to an .asmx page gets this one fixed line in this stub, whereas ASP.NET
                // serves a help page listing the service's web methods.
                Send(context.Response, 200, "text/html; charset=utf-8", Html(page, "<p>ZENLETIX web services stand-in: POST SOAP 1.1 requests here.</p>"));
            }
            else
            {
                Send(context.Response, 404, "text/html; charset=utf-8", Html("Not found", "<h1>404 Not found</h1>"));
            }
        }

        static string Html(string title, string body)
        {
            return "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(title) +
                   "</title></head>\n<body>" + body + "</body></html>\n";
        }

        static void Send(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.OutputStream.Close();
        }

        /// <summary>Reads one SOAP 1.1 request, checks its AuthHeader, calls the web method and writes its response envelope.</summary>
        static string AnswerSoap(string body, string soapAction)
        {
            var doc = new XmlDocument();
            try { doc.LoadXml(body); }
            catch (XmlException e) { throw new SoapFault("soap:Client", "The request is not XML: " + e.Message); }

            XmlElement envelope = doc.DocumentElement;
            if (envelope == null || envelope.LocalName != "Envelope")
                throw new SoapFault("soap:Client", "The request is not a SOAP envelope.");
            XmlElement header = Child(envelope, "Header");
            XmlElement call = Children(Child(envelope, "Body")).FirstOrDefault();
            if (call == null)
                throw new SoapFault("soap:Client", "The SOAP body holds no method element.");

            string method = call.LocalName;
            if (!services.Has(method) && soapAction != null)
                method = soapAction.Trim('"', ' ').Substring(soapAction.Trim('"', ' ').LastIndexOf('/') + 1);
            if (!services.Has(method))
                throw new SoapFault("soap:Client", "Unknown web method '" + call.LocalName + "'.");

            if (!services.NeedsNoHeader(method))
            {
                XmlElement auth = Child(header, "AuthHeader");
                if (!services.IsUser(Child(auth, "UserName")?.InnerText, Child(auth, "Password")?.InnerText))
                    throw new SoapFault("soap:Client", "Access denied: the AuthHeader's user name and password are not a valid login.");
            }

            object result = services.Call(method, new Args(method, Children(call).ToList()));

            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<soap:Envelope xmlns:soap=\"" + SoapNs + "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>");
            if (result == Services.Void)
                sb.Append("<" + method + "Response xmlns=\"" + Tempuri + "\" />");
            else
            {
                sb.Append("<" + method + "Response xmlns=\"" + Tempuri + "\">");
                sb.Append(Result(method + "Result", result));
                sb.Append("</" + method + "Response>");
            }
            sb.Append("</soap:Body></soap:Envelope>");
            return sb.ToString();
        }

        static string Result(string name, object result)
        {
            if (result is DataSet || result is DataTable)
            {
                var sw = new StringWriter();
                using (XmlWriter w = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true }))
                    Serializer(result.GetType(), name).Serialize(w, result);
                return sw.ToString();
            }
            string text;
            if (result is bool) text = XmlConvert.ToString((bool)result);
            else if (result is int) text = XmlConvert.ToString((int)result);
            else if (result is short) text = XmlConvert.ToString((short)result);
            else text = Convert.ToString(result);
            return "<" + name + ">" + Escape(text) + "</" + name + ">";
        }

        static string Escape(string s)
        {
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        static string Fault(string code, string message)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body><soap:Fault>" +
                   "<faultcode>" + code + "</faultcode><faultstring>" + Escape(message) + "</faultstring><detail />" +
                   "</soap:Fault></soap:Body></soap:Envelope>";
        }

        static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();

        /// <summary>An XmlSerializer for a DataSet or DataTable under the given element name in http://tempuri.org/ (kept: each one builds code).</summary>
        public static XmlSerializer Serializer(Type type, string elementName)
        {
            string key = type.Name + "|" + elementName;
            XmlSerializer s;
            if (!serializers.TryGetValue(key, out s))
                serializers[key] = s = new XmlSerializer(type, new XmlRootAttribute(elementName) { Namespace = Tempuri });
            return s;
        }

        static IEnumerable<XmlElement> Children(XmlElement parent)
        {
            return parent == null ? Enumerable.Empty<XmlElement>() : parent.ChildNodes.OfType<XmlElement>();
        }

        static XmlElement Child(XmlElement parent, string localName)
        {
            return Children(parent).FirstOrDefault(e => e.LocalName == localName);
        }
    }

    /// <summary>A web method's arguments, taken by position from the method element's children.</summary>
    public class Args
    {
        readonly string method;
        readonly List<XmlElement> elements;

        public Args(string method, List<XmlElement> elements) { this.method = method; this.elements = elements; }

        XmlElement At(int i)
        {
            if (i >= elements.Count)
                throw new SoapFault("soap:Client", method + ": argument " + (i + 1) + " is missing.");
            return elements[i];
        }

        string Text(int i, string type)
        {
            string text = At(i).InnerText.Trim();
            if (text.Length == 0)
                throw new SoapFault("soap:Client", method + ": argument " + (i + 1) + " (" + type + ") is empty.");
            return text;
        }

        public int Int(int i)
        {
            try { return XmlConvert.ToInt32(Text(i, "int")); }
            catch (FormatException) { throw new SoapFault("soap:Client", method + ": argument " + (i + 1) + " is not an int."); }
        }

        public short Short(int i)
        {
            try { return XmlConvert.ToInt16(Text(i, "short")); }
            catch (FormatException) { throw new SoapFault("soap:Client", method + ": argument " + (i + 1) + " is not a short."); }
        }

        public bool Bool(int i)
        {
            try { return XmlConvert.ToBoolean(Text(i, "boolean")); }
            catch (FormatException) { throw new SoapFault("soap:Client", method + ": argument " + (i + 1) + " is not a boolean."); }
        }

        /// <summary>A string argument; an argument left out (a null string) reads as "".</summary>
        public string Str(int i)
        {
            return i < elements.Count ? elements[i].InnerText : "";
        }

        public DataSet DataSet(int i) { return (DataSet)Read(typeof(DataSet), i); }

        public DataTable DataTable(int i) { return (DataTable)Read(typeof(DataTable), i); }

        object Read(Type type, int i)
        {
            XmlElement e = At(i);
            try
            {
                using (var reader = new XmlNodeReader(e))
                    return Program.Serializer(type, e.LocalName).Deserialize(reader);
            }
            catch (InvalidOperationException ex)
            {
                throw new SoapFault("soap:Client", method + ": argument " + (i + 1) + " is not a " + type.Name + ": " +
                                    (ex.InnerException ?? ex).Message);
            }
        }
    }
}
