// Stand-in for the HybridWebView package (assembly, namespace and class HybridWebView; not served
// here): a WebView that exchanges messages with its page's script. No browser runs here. A page
// given as HTML is parsed, and the fields of its first <form> are listed in FormFields, where they
// can be read and filled. Scripts do not run: InvokeJsMethodAsync answers a call to a function
// that the page's scripts define the way the app's form pages do, by sending the form's fields
// back as a raw message (see FormData.Serialize).
using System.Text.RegularExpressions;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Microsoft.Maui.Controls;

namespace HybridWebView;

public class HybridWebViewRawMessageReceivedEventArgs : EventArgs
{
	public HybridWebViewRawMessageReceivedEventArgs(string message)
	{
		Message = message;
	}

	public string Message { get; }
}

public class HybridWebView : WebView
{
	IHtmlDocument? document;
	IReadOnlyList<HybridFormField> formFields = Array.Empty<HybridFormField>();

	/// <summary>Folder of the page's local files.</summary>
	public string? HybridAssetRoot { get; set; }

	/// <summary>A message the page's script sent to .NET.</summary>
	public event EventHandler<HybridWebViewRawMessageReceivedEventArgs>? RawMessageReceived;

	/// <summary>
	/// The fields of the shown page's first form, in page order; empty when the page is not HTML
	/// or has no form.
	/// </summary>
	public IReadOnlyList<HybridFormField> FormFields => formFields;

	/// <summary>
	/// Calls the page's script function <paramref name="methodName"/>. The function must be defined
	/// by one of the page's scripts, else nothing happens (as when the browser reports it
	/// undefined). It sends the first form's fields, URL-encoded, as a raw message.
	/// </summary>
	public Task<string?> InvokeJsMethodAsync(string methodName, params object[] paramValues)
	{
		if (document != null && document.Forms.Length > 0 && DefinesFunction(document, methodName))
			OnRawMessageReceived(FormData.Serialize(formFields));
		return Task.FromResult<string?>(null);
	}

	protected virtual void OnRawMessageReceived(string message) =>
		RawMessageReceived?.Invoke(this, new HybridWebViewRawMessageReceivedEventArgs(message));

	protected override void OnPropertyChanged(string? propertyName = null)
	{
		base.OnPropertyChanged(propertyName);
		if (propertyName == SourceProperty.PropertyName)
			Load(Source as HtmlWebViewSource);
	}

	void Load(HtmlWebViewSource? source)
	{
		document = source?.Html == null ? null : new HtmlParser().ParseDocument(source.Html);
		var form = document?.Forms.FirstOrDefault();
		formFields = form == null ? Array.Empty<HybridFormField>() : HybridFormField.Read(document!, form);
	}

	static bool DefinesFunction(IHtmlDocument document, string name)
	{
		var definition = new Regex(@"\bfunction\s+" + Regex.Escape(name) + @"\s*\(|\b" + Regex.Escape(name) + @"\s*=");
		return document.Scripts.Any(script => definition.IsMatch(script.Text));
	}
}
