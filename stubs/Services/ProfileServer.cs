// Stand-in for the Steam community's public profile pages (not Steam): over HTTP on 127.0.0.1,
// GET /profiles/<64-bit id>/?xml=1 answers the file <id>.xml of the profile folder it is given,
// as it is, or 404 when there is none.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Services
{
	public class ProfileServer
	{
		readonly HttpListener listener = new HttpListener();
		readonly string folder;

		public ProfileServer(int port, string folder)
		{
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			this.folder = folder;
		}

		public void Start()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				string[] parts = context.Request.Url.AbsolutePath.Trim('/').Split('/');
				ulong id;
				string file = parts.Length == 2 && parts[0] == "profiles" && ulong.TryParse(parts[1], out id) ? Path.Combine(folder, id + ".xml") : null;
				using (HttpListenerResponse response = context.Response)
				{
					if (file == null || !File.Exists(file))
					{
						response.StatusCode = 404;
						continue;
					}
					byte[] body = Encoding.UTF8.GetBytes(File.ReadAllText(file));
					response.ContentType = "text/xml";
					response.OutputStream.Write(body, 0, body.Length);
				}
			}
		}
	}
}
