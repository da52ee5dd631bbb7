// Stand-in for the licence server that ServerRequest posts to: it always refuses. It listens on
// loopback only and is reached as an HTTP proxy (http_proxy, or WebRequest.DefaultWebProxy in
// the tests). Each request is decoded as GetResponse sends it, with the product's
// CacheEntryDisplay, and answered with a reply, encrypted the same way, that carries the
// request's reply id, reads not-valid and says that the server refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;
using MelsaTec;

namespace LicenseServer
{
	public sealed class RefusingLicenseServer : IDisposable
	{
		private readonly TcpListener listener;

		public RefusingLicenseServer(int port)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public int Port
		{
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		/// <summary>The methods of the requests answered so far, in order.</summary>
		public List<string> Methods { get; } = new List<string>();

		public static void Main(string[] args)
		{
			using (RefusingLicenseServer server = new RefusingLicenseServer(args.Length > 0 ? int.Parse(args[0]) : 0))
			{
				Console.WriteLine("Licence server stand-in (always refuses) on 127.0.0.1:" + server.Port);
				Thread.Sleep(Timeout.Infinite);
			}
		}

		public void Dispose()
		{
			listener.Stop();
		}

		private void Serve()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				using (client)
				{
					try
					{
						Answer(client.GetStream());
					}
					catch (IOException)
					{
					}
				}
			}
		}

		private void Answer(NetworkStream stream)
		{
			Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			string line;
			ReadLine(stream);
			while ((line = ReadLine(stream)).Length > 0)
			{
				int colon = line.IndexOf(':');
				headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
			}
			if (headers.TryGetValue("Expect", out string expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
			{
				Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
			}
			byte[] body = new byte[headers.TryGetValue("Content-Length", out string length) ? int.Parse(length) : 0];
			for (int read = 0; read < body.Length;)
			{
				int count = stream.Read(body, read, body.Length - read);
				if (count == 0)
				{
					throw new IOException("request body cut short");
				}
				read += count;
			}

			string reply;
			try
			{
				reply = Refuse(Encoding.UTF8.GetString(body));
			}
			catch (Exception)
			{
				Write(stream, "HTTP/1.1 400 Bad Request\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
				return;
			}
			Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + reply.Length + "\r\nConnection: close\r\n\r\n" + reply);
		}

		private string Refuse(string body)
		{
			Dictionary<string, string> query = body.Split('&').Select(pair => pair.Split(new[] { '=' }, 2)).ToDictionary(pair => pair[0], pair => pair[1]);
			CacheEntryDisplay cipher = new CacheEntryDisplay(query["ProductId"]);
			byte[] data = cipher.Onresize(Convert.FromBase64String(HttpUtility.UrlDecode(query["Request"])), cipher.Elapsed);
			XmlDocument request = new XmlDocument();
			request.XmlResolver = null;
			request.LoadXml(Encoding.UTF8.GetString(data).Trim('\0'));
			XmlElement asked = request.DocumentElement;
			lock (Methods)
			{
				Methods.Add(asked[StateViewEnumerator.Check] != null ? asked[StateViewEnumerator.Check].InnerText : ViewToolAudit.Processor);
			}

			XmlDocument reply = new XmlDocument();
			XmlElement root = reply.CreateElement("Reply");
			reply.AppendChild(root);
			root.SetAttribute(ExceptionAttribute.Visible, TextTypeattrResult.Begindraga);
			root.SetAttribute(Partition.Clr, bool.FalseString);
			Add(root, CaptionPropertyPermission.ValueException, asked[FunctionSspiType.NameWritebuffering]?.InnerText);
			Add(root, StringCategorySearch.Path, asked[Event.Button]?.InnerText);
			Add(root, ValuePointerSecurity.Calg, asked[ExpressionParent.Selected]?.InnerText);
			Add(root, RemotingModal.Node, "The licence server refused the request.");
			Add(root, SurrogateResultPing.DescrTop, asked[SurrogateResultPing.DescrTop].InnerText);
			return Convert.ToBase64String(cipher.Onresize(Encoding.UTF8.GetBytes(reply.OuterXml), cipher.Collection));
		}

		private static void Add(XmlElement parent, string name, string value)
		{
			parent.AppendChild(parent.OwnerDocument.CreateElement(name)).InnerText = value ?? string.Empty;
		}

		private static string ReadLine(Stream stream)
		{
			StringBuilder line = new StringBuilder();
			int next;
			while ((next = stream.ReadByte()) != '\n')
			{
				if (next < 0)
				{
					throw new IOException("connection closed");
				}
				if (next != '\r')
				{
					line.Append((char)next);
				}
			}
			return line.ToString();
		}

		private static void Write(Stream stream, string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
