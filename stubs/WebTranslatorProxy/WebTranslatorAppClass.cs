// Stand-in for the suite's translating web proxy (ProxyServerLib.WebTranslatorAppClass), which
// cannot be had on this platform. SetPage keeps a page and gives its id; while Running, it serves
// on 127.0.0.1 only, on the port that the environment variable WEB_TRANSLATOR_PORT names (by
// default 8765), and answers /<pair>-<browser>|<command>|<id> with the kept page, untranslated.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

namespace ProxyServerLib
{
	public class WebTranslatorAppClass
	{
		private static readonly Dictionary<string, string> sPages = new Dictionary<string, string>();
		private static HttpListener sListener;
		private static int sNextId = 1;

		public int ServerPort
		{
			get
			{
				int port;
				return int.TryParse(Environment.GetEnvironmentVariable("WEB_TRANSLATOR_PORT"), out port) ? port : 8765;
			}
		}

		/// <summary>1 starts serving, 0 stops.</summary>
		public int Running
		{
			get { return sListener != null ? 1 : 0; }
			set
			{
				lock (sPages)
				{
					if (value != 0 && sListener == null)
					{
						sListener = new HttpListener();
						sListener.Prefixes.Add("http://127.0.0.1:" + ServerPort + "/");
						sListener.Start();
						Thread thread = new Thread(Serve);
						thread.IsBackground = true;
						thread.Start(sListener);
					}
					else if (value == 0 && sListener != null)
					{
						sListener.Close();
						sListener = null;
					}
				}
			}
		}

		/// <summary>Keeps a page to serve; returns its id.</summary>
		public string SetPage(string pageText, string charSet, string url)
		{
			lock (sPages)
			{
				string id = (sNextId++).ToString();
				sPages[id] = pageText;
				return id;
			}
		}

		static void Serve(object state)
		{
			HttpListener listener = (HttpListener)state;
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
				string page;
				lock (sPages)
				{
					sPages.TryGetValue(path.Substring(path.LastIndexOf('|') + 1), out page);
				}
				byte[] body = Encoding.UTF8.GetBytes(page ?? string.Empty);
				context.Response.StatusCode = page == null ? 404 : 200;
				context.Response.ContentType = "text/html; charset=utf-8";
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}
	}
}
