// Stand-in for the HybridWebView package (not served here): what the app's form pages send from
// their script, new URLSearchParams(new FormData(form)).toString(): the form's fields that have a
// value, in page order, as application/x-www-form-urlencoded name=value pairs joined by '&'.
using System.Text;

namespace HybridWebView;

internal static class FormData
{
	public static string Serialize(IEnumerable<HybridFormField> fields) =>
		string.Join("&", fields.Where(f => f.Value != null).OrderBy(f => f.Position)
			.Select(f => Encode(f.Name) + "=" + Encode(f.Value!)));

	// The URL-encoded form serializer: UTF-8 bytes; space becomes '+'; letters, digits and *-._
	// stay; every other byte becomes %XX.
	static string Encode(string text)
	{
		var encoded = new StringBuilder();
		foreach (var b in Encoding.UTF8.GetBytes(text))
		{
			if (b == ' ')
				encoded.Append('+');
			else if (b is >= (byte)'a' and <= (byte)'z' or >= (byte)'A' and <= (byte)'Z' or >= (byte)'0' and <= (byte)'9'
				or (byte)'*' or (byte)'-' or (byte)'.' or (byte)'_')
				encoded.Append((char)b);
			else
				encoded.Append('%').Append(b.ToString("X2"));
		}
		return encoded.ToString();
	}
}
