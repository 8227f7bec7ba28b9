// Stand-in for the DrasaRel WebAPI that BatchProcessor (001) posts to, which can't be had: the console program.
//   mono WebAPIService.exe <port> [<catalogue folder>] [--until-stdin-closes]
// listens on http://127.0.0.1:<port>/ and answers POST /api/DrasaRel/<request> with a WebAPIRequest (XML, as the
// client's XmlMediaTypeFormatter writes it):
//   StatusRequest - the user's rights and the product lines of the catalogue the user may use (UserPLList), with the
//                   catalogue's version, status and expiry;
//   ProcessBatch  - the posted problems solved by the program's own engine (DFDataBaseAccessor.ProcessProblem).
// The catalogue is WWDFDB.DFX in the catalogue folder (default: beside this program). It grants no site codes,
// switches or user levels. It prints one line when it listens and runs until stopped, or with
// --until-stdin-closes until its input closes.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using DrasaRel.Models;
using Midelor.WWDFService;

namespace WebAPIService
{
    public static class Program
    {
        const string Route = "/api/DrasaRel/";
        static readonly XmlSerializer serializer = new XmlSerializer(typeof(WebAPIRequest));
        static DFDataBaseAccessor engine;

        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: WebAPIService.exe <port> [<catalogue folder>] [--until-stdin-closes]");
                return 2;
            }
            string folder = args.Length > 1 && !args[1].StartsWith("--") ? args[1] : AppDomain.CurrentDomain.BaseDirectory;
            Version v = typeof(Program).Assembly.GetName().Version;
            DFDataBaseAccessor.InitDB(Path.GetFullPath(folder).TrimEnd('/', '\\'), v.Major + "." + v.Minor.ToString("00"), "WebAPI", true, false, false, false, v.ToString());
            engine = new DFDataBaseAccessor();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
            Console.WriteLine("DrasaRel WebAPI stand-in listening on http://127.0.0.1:" + port + Route + " (catalogue " + engine.GetDBVersion() + ", status " + engine.GetServiceStatus() + ")");
            if (Array.IndexOf(args, "--until-stdin-closes") > 0)
                while (Console.In.ReadLine() != null) { }
            else
                Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static void Answer(HttpListenerContext context)
        {
            int code = 200;
            string reason = "OK";
            WebAPIRequest answer = null;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                string apiReq = path.StartsWith(Route, StringComparison.OrdinalIgnoreCase) ? path.Substring(Route.Length) : "";
                if (context.Request.HttpMethod != "POST" || (apiReq != "StatusRequest" && apiReq != "ProcessBatch"))
                {
                    code = 404; reason = "Not Found";
                }
                else
                {
                    WebAPIRequest request = (WebAPIRequest)serializer.Deserialize(context.Request.InputStream);
                    WebAPIHeader header = new WebAPIHeader();
                    header.DecryptHeader(request.EncryptedHeader);
                    answer = new WebAPIRequest();
                    int allowed = SetStatus(answer, header.Email ?? "");
                    if (apiReq == "ProcessBatch")
                    {
                        if (engine.GetServiceStatus() < 0 || allowed == 0)
                        {
                            code = 403; reason = engine.GetServiceStatus() < 0 ? "Catalogue " + engine.GetDBReadStatus() : "No Rights";
                            answer = null;
                        }
                        else
                        {
                            // Only the product lines this user may use are designed.
                            foreach (DSProblemSolution.ProblemProductLinesRow line in request.ProblemSolutionSet.ProblemProductLines.Cast<DSProblemSolution.ProblemProductLinesRow>().ToList())
                                if (!engine.IsUserAllowedPL(header.Email ?? "", line.sProductLine, line.sProductMarket))
                                    line.Delete();
                            request.ProblemSolutionSet.AcceptChanges();
                            engine.ProcessProblem(request.ProblemSolutionSet);
                            answer.ProblemSolutionSet = request.ProblemSolutionSet;
                        }
                    }
                    if (answer != null)
                    {
                        header.SetAPIResponse(apiReq + " answered " + DateTime.Now.ToString("s"));
                        answer.EncryptedHeader = header.EncryptHeader();
                    }
                }
            }
            catch (Exception ex)
            {
                code = 400; reason = "Bad Request";
                answer = null;
                Console.Error.WriteLine(ex);
            }
            try
            {
                context.Response.StatusCode = code;
                context.Response.StatusDescription = reason;
                if (answer != null)
                {
                    MemoryStream body = new MemoryStream();
                    serializer.Serialize(body, answer);
                    context.Response.ContentType = "application/xml; charset=utf-8";
                    context.Response.ContentLength64 = body.Length;
                    body.WriteTo(context.Response.OutputStream);
                }
                context.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
        }

        /// <summary>
        /// The status the client shows: rights, catalogue version, status and expiry, and the catalogue's product lines
        /// this user may use (UserPLList; an empty list allows every line). Returns the number of those lines.
        /// </summary>
        static int SetStatus(WebAPIRequest answer, string email)
        {
            DSProductLine lines = new DSProductLine();
            engine.GetProductLines(lines, false, false, false, false);
            engine.GetProductLines(lines, true, false, false, false);
            int count = 0;
            foreach (DSProductLine.CrossSectionsRow line in lines.CrossSections)
            {
                if (!engine.IsUserAllowedPL(email, line.sProductLine, line.sProductMarket))
                    continue;
                DSProblemSolution.ProblemProductLinesRow row = answer.ProblemSolutionSet.ProblemProductLines.NewProblemProductLinesRow();
                row.iProblemNumber = 0;
                row.sProductLine = line.sProductLine;
                row.sCrossSection = line.sCrossSection;
                row.sProductMarket = line.sProductMarket;
                answer.ProblemSolutionSet.ProblemProductLines.AddProblemProductLinesRow(row);
                count++;
            }
            int status = engine.GetServiceStatus();
            DateTime expires;
            DateTime.TryParse(engine.GetExpireDate(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out expires);
            answer.UserType = count == 0 ? "No Rights" : count == lines.CrossSections.Count ? "All Product Lines" : count + " Product Lines";
            answer.APIStatus = "Running";
            answer.APIVersion = typeof(Program).Assembly.GetName().Version.ToString();
            answer.DBStatus = status < 0 ? engine.GetDBReadStatus() + " (" + status + ")" : status > 0 ? "Expires in " + status + " days" : "OK";
            answer.DBVersion = engine.GetDBVersion();
            answer.DBExpiration = expires;
            // The service runs only as long as its catalogue.
            answer.APIExpiration = expires;
            return count;
        }
    }
}
