// Stand-in for the registration and update web service (wsregistration.asmx, SOAP document/literal in
// http://tempuri.org/, and the DesignFlexSoftwareInteraction service, SOAP rpc/encoded in http://webservices), as the
// clients in 004_Midelor/src/Shared/wsregistration and DordaNo call it. It ALWAYS REFUSES what a licence server grants:
// site codes ("0"), licence agreement ("false"), registration (0). The other calls are answered from its data folder
// (ServiceData). GET on the service gives a help page, GET ...?WSDL a service description, GET /files/<name> a file of
// the data folder (change log, installer).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace RegistrationService
{
    public class RegistrationServer
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string RpcNs = "http://webservices";
        private const string Refused = "<siteCode>0</siteCode><installCode>0</installCode>";

        private static readonly string[] Operations = {
            "CurrentVersion", "CurrentFIVersion", "GetUpdateDescription", "GenerateSiteCode", "GenerateFISiteCode",
            "GetCurrentLicense", "CheckLicenseAgreementStatus", "CheckContactInformationXML",
            "registerSoftware", "confirmUserRegistration", "returnCurrentVersion" };

        private readonly HttpListener listener = new HttpListener();
        private readonly ServiceData data;

        public RegistrationServer(int port, string dataFolder)
        {
            data = new ServiceData(dataFolder);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            Thread loop = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            });
            loop.IsBackground = true;
            loop.Start();
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                HttpListenerRequest request = context.Request;
                string path = request.Url.AbsolutePath;
                if (request.HttpMethod == "POST")
                    Soap(context);
                else if (path.StartsWith("/files/"))
                {
                    string file = data.FilePath(Uri.UnescapeDataString(path.Substring(7)));
                    if (file == null)
                        response.StatusCode = 404;
                    else
                        Write(response, "application/octet-stream", File.ReadAllBytes(file));
                }
                else if (request.Url.Query.Equals("?wsdl", StringComparison.OrdinalIgnoreCase))
                    Write(response, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(Wsdl(request.Url.GetLeftPart(UriPartial.Path))));
                else
                    Write(response, "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body><h1>Registration service</h1><ul>" +
                        string.Concat(Operations.Select(o => "<li>" + o + "</li>")) + "</ul></body></html>"));
            }
            catch (Exception ex)
            {
                response.StatusCode = 500;
                Write(response, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(Envelope(
                    "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) +
                    "</faultstring></soap:Fault>")));
            }
            finally
            {
                response.Close();
            }
        }

        private static void Write(HttpListenerResponse response, string contentType, byte[] body)
        {
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }

        private static string Envelope(string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs +
                "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" +
                body + "</soap:Body></soap:Envelope>";
        }

        private void Soap(HttpListenerContext context)
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("soap", SoapNs);
            XmlElement call = request.SelectSingleNode("/soap:Envelope/soap:Body/*", ns) as XmlElement;
            if (call == null)
                throw new InvalidOperationException("No SOAP call in the request.");
            Func<string, string> arg = name =>
            {
                XmlNode node = call.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.LocalName == name);
                return node == null ? null : node.InnerText;
            };
            Uri url = context.Request.Url;
            string answer = Answer(call.LocalName, arg, url.GetLeftPart(UriPartial.Authority));

            string body;
            if (call.NamespaceURI == RpcNs)
                body = "<q1:" + call.LocalName + "Response xmlns:q1=\"" + RpcNs + "\" soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><" +
                    call.LocalName + "Return xsi:type=\"xsd:double\">" + answer + "</" + call.LocalName + "Return></q1:" + call.LocalName + "Response>";
            else
                body = "<" + call.LocalName + "Response xmlns=\"" + call.NamespaceURI + "\"><" + call.LocalName + "Result>" +
                    SecurityElement.Escape(answer) + "</" + call.LocalName + "Result></" + call.LocalName + "Response>";
            Write(context.Response, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(Envelope(body)));
        }

        /// <summary>The answer of a call: a string, or for the rpc calls a number.</summary>
        private string Answer(string method, Func<string, string> arg, string site)
        {
            XmlElement release;
            switch (method)
            {
                case "CurrentVersion":
                case "CurrentFIVersion":
                    release = data.LatestRelease(arg("prog"));
                    if (release == null)
                        return "";
                    Version v = new Version(release.GetAttribute("version"));
                    return "<major>" + v.Major + "</major><minor>" + v.Minor + "</minor><build>" + Math.Max(v.Build, 0) +
                        "</build><revision>" + Math.Max(v.Revision, 0) + "</revision><required>" +
                        (release.GetAttribute("required") == "true" ? "true" : "false") + "</required>";
                case "GetUpdateDescription":
                    release = data.LatestRelease(arg("prog"));
                    return "<update_description>" + FileUrl(site, release, "changelog") + "</update_description><update_url>" +
                        FileUrl(site, release, "installer") + "</update_url>";
                case "GetCurrentLicense":
                    release = data.LatestRelease(arg("prog"));
                    return release == null ? "" : data.ReadText(release.GetAttribute("license"));
                case "CheckContactInformationXML":
                    return data.ContactXml(arg("email"));
                case "GenerateFISiteCode":
                    data.RegisterContact(arg("email"), arg("userXml"));
                    return Refused;
                case "GenerateSiteCode":
                    return Refused;
                case "CheckLicenseAgreementStatus":
                    return "false";
                case "registerSoftware":
                case "confirmUserRegistration":
                    return "0";
                case "returnCurrentVersion":
                    release = data.LatestRelease(arg("prog"));
                    if (release == null)
                        return "-999";
                    Version rv = new Version(release.GetAttribute("version"));
                    return rv.Major + "." + rv.Minor;
                default:
                    throw new NotSupportedException("Unknown operation " + method + ".");
            }
        }

        private string FileUrl(string site, XmlElement release, string attribute)
        {
            if (release == null || data.FilePath(release.GetAttribute(attribute)) == null)
                return "";
            return site + "/files/" + Uri.EscapeDataString(release.GetAttribute(attribute));
        }

        private static string Wsdl(string address)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><wsdl:definitions xmlns:wsdl=\"http://schemas.xmlsoap.org/wsdl/\" " +
                "xmlns:soap=\"http://schemas.xmlsoap.org/wsdl/soap/\" targetNamespace=\"http://tempuri.org/\"><wsdl:service name=\"WSRegistration\">" +
                "<wsdl:port name=\"WSRegistrationSoap\" binding=\"WSRegistrationSoap\"><soap:address location=\"" + SecurityElement.Escape(address) + "\"/>" +
                "</wsdl:port></wsdl:service><wsdl:portType name=\"WSRegistrationSoap\">");
            foreach (string operation in Operations)
                sb.Append("<wsdl:operation name=\"" + operation + "\"/>");
            return sb.Append("</wsdl:portType></wsdl:definitions>").ToString();
        }
    }
}
