// Stand-in for the WebView2 browser control, whose browser runs only on Windows: a blank control
// with the members the project calls. No page is loaded, so no request is ever made or filtered.
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
	public enum CoreWebView2WebResourceContext { All }

	public class CoreWebView2WebResourceResponse { }

	public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
	{
		public CoreWebView2WebResourceResponse Response { get; set; }
	}

	public class CoreWebView2Environment
	{
		public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers) => new CoreWebView2WebResourceResponse();
	}

	public class CoreWebView2
	{
		public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();

		public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested { add { } remove { } }

		public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext) { }
	}
}

namespace Microsoft.Web.WebView2.WinForms
{
	public class WebView2 : Control
	{
		public CoreWebView2 CoreWebView2 { get; private set; }

		public Task EnsureCoreWebView2Async()
		{
			CoreWebView2 ??= new CoreWebView2();
			return Task.CompletedTask;
		}
	}
}
