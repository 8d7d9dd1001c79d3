// Stand-in for the NorlaNex document server: hosts the project's own IDocumentService contract
// with WCF on http://127.0.0.1:<port>/NorlaNexServices/DocumentService.svc/serverEndpoint and
// serves the native files under http://127.0.0.1:<port>/norlanexclient/<escaped path>.
using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using FEXtoDWX.NorlaNex.DocumentService;

namespace NorlaNexServer
{
    public class DocumentServer
    {
        private readonly int port;
        private readonly string dataFolder;
        private ServiceHost host;
        private HttpListener files;

        public DocumentServer(int port, string dataFolder)
        {
            this.port = port;
            this.dataFolder = Path.GetFullPath(dataFolder);
        }

        public string Url
        {
            get { return "http://127.0.0.1:" + port + "/"; }
        }

        public void Start()
        {
            host = new ServiceHost(new DocumentService(dataFolder), new Uri(Url + "NorlaNexServices/DocumentService.svc"));
            // Exact, and no help page on the base address, keep the service on 127.0.0.1 alone, where
            // the file listener shares its port.
            host.AddServiceEndpoint(typeof(IDocumentService), new BasicHttpBinding() { HostNameComparisonMode = HostNameComparisonMode.Exact }, "serverEndpoint");
            host.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageEnabled = false;
            host.Open();

            files = new HttpListener();
            files.Prefixes.Add(Url + "norlanexclient/");
            files.Start();
            new Thread(ServeFiles) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            files.Close();
            host.Close();
        }

        private void ServeFiles()
        {
            while (files.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = files.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                using (HttpListenerResponse response = context.Response)
                {
                    // The client escapes the whole relative path, '/' included.
                    string relative = Uri.UnescapeDataString(context.Request.RawUrl.Substring("/norlanexclient/".Length));
                    string file = Path.Combine(dataFolder, relative);
                    if (!File.Exists(file))
                    {
                        response.StatusCode = 404;
                        continue;
                    }
                    byte[] bytes = File.ReadAllBytes(file);
                    response.ContentLength64 = bytes.Length;
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
            }
        }
    }
}
