using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin.Shared;

public static class Extensions
{
	public static string[] Split(this string text, string separator, StringSplitOptions options) => text.Split(new[] { separator }, options);

	/// <summary>RSA with OAEP, under a key kept in this machine's key container named for the key.</summary>
	public static string EncryptRSA(this string text, string key)
	{
		using (var rsa = Rsa(key)) return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
	}

	public static string DecryptRSA(this string text, string key)
	{
		using (var rsa = Rsa(key)) return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
	}

	static RSACryptoServiceProvider Rsa(string key) => new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Obsalin" + key }) { PersistKeyInCsp = true };

	/// <summary>Answers every request that matches one of the URL patterns with a blocking response.</summary>
	public static void InitFilterUrl(this WebView2 browser, string[] urls, CoreWebView2WebResourceContext context)
	{
		foreach (var url in urls) browser.CoreWebView2.AddWebResourceRequestedFilter(url, context);
		browser.CoreWebView2.WebResourceRequested += (sender, e) => e.Response = browser.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
	}
}
