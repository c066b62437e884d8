// Stand-in for the HybridWebView package (not served here): one field of the form on the page a
// HybridWebView shows, as a person filling the page sees it: its name, label, kind, choices and
// current value.
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using IElement = AngleSharp.Dom.IElement;
using IText = AngleSharp.Dom.IText;

namespace HybridWebView;

/// <summary>A choice of a select, of a radio group or of a checkbox.</summary>
public sealed record HybridFormOption(string Value, string Text);

public sealed class HybridFormField
{
	static readonly HashSet<string> inputTypes = new()
	{
		"hidden", "text", "search", "tel", "url", "email", "password", "date", "month", "week", "time",
		"datetime-local", "number", "range", "color", "checkbox", "radio", "file", "submit", "image", "reset", "button"
	};

	// Page-order positions of the field's elements (a radio group has one per radio).
	readonly List<int> positions = new();
	string? value;

	HybridFormField(string name, string type, string? label, IReadOnlyList<HybridFormOption> options, string? value)
	{
		Name = name;
		Type = type;
		Label = label;
		Options = options;
		this.value = value;
	}

	/// <summary>The name the value is sent under.</summary>
	public string Name { get; }

	/// <summary>
	/// The input's type ("text", "email", "hidden", "checkbox", "radio" for a whole radio group,
	/// ...), or "select" or "textarea".
	/// </summary>
	public string Type { get; }

	/// <summary>Text of the field's &lt;label&gt; (for= its id, or around it); null when it has none.</summary>
	public string? Label { get; }

	/// <summary>Choices of a select, of a radio group or of a checkbox (its one value); empty otherwise.</summary>
	public IReadOnlyList<HybridFormOption> Options { get; }

	/// <summary>
	/// The current value. For a select, radio group or checkbox it is one of the Options' values,
	/// or null for a radio group with nothing chosen or an unticked checkbox; a field whose value
	/// is null is not sent.
	/// </summary>
	public string? Value
	{
		get => value;
		set
		{
			if (Options.Count == 0)
				this.value = Type == "textarea" ? NormalizeNewlines(value ?? "") : (value ?? "").Replace("\r", "").Replace("\n", "");
			else if (value == null && Type != "select" || Options.Any(o => o.Value == value))
				this.value = value;
			else
				throw new ArgumentException($"'{value}' is not a choice of {Name}: {string.Join(", ", Options.Select(o => o.Value))}.");
		}
	}

	// Page-order position at which the value is sent: a radio group's is the chosen radio's.
	internal int Position => Type == "radio" && value != null ? positions[Options.ToList().FindIndex(o => o.Value == value)] : positions[0];

	internal static IReadOnlyList<HybridFormField> Read(IHtmlDocument document, IHtmlFormElement form)
	{
		var fields = new List<HybridFormField>();
		var position = 0;
		foreach (var element in form.Elements)
		{
			position++;
			var name = element.GetAttribute("name");
			if (string.IsNullOrEmpty(name) || IsDisabled(element) || element.Closest("datalist") != null)
				continue;

			HybridFormField? field = null;
			switch (element)
			{
				case IHtmlInputElement input:
					var type = (input.GetAttribute("type") ?? "text").ToLowerInvariant();
					if (!inputTypes.Contains(type))
						type = "text";
					// Buttons are sent only as the submitter, and files cannot be chosen here.
					if (type is "submit" or "image" or "reset" or "button" or "file")
						continue;
					if (type == "radio")
					{
						var radioValue = input.GetAttribute("value") ?? "on";
						var group = fields.FirstOrDefault(f => f.Type == "radio" && f.Name == name);
						if (group == null)
							fields.Add(group = new HybridFormField(name, type, null, new List<HybridFormOption>(), null));
						((List<HybridFormOption>)group.Options).Add(new HybridFormOption(radioValue, LabelOf(document, input) ?? radioValue));
						group.positions.Add(position);
						// The last radio checked in the page wins, as when the browser parses it.
						if (input.HasAttribute("checked"))
							group.value = radioValue;
						continue;
					}
					if (type == "checkbox")
					{
						var checkboxValue = input.GetAttribute("value") ?? "on";
						var label = LabelOf(document, input);
						field = new HybridFormField(name, type, label, new[] { new HybridFormOption(checkboxValue, label ?? checkboxValue) },
							input.HasAttribute("checked") ? checkboxValue : null);
					}
					else
						field = new HybridFormField(name, type, LabelOf(document, input), Array.Empty<HybridFormOption>(),
							(input.GetAttribute("value") ?? "").Replace("\r", "").Replace("\n", ""));
					break;
				case IHtmlTextAreaElement textArea:
					field = new HybridFormField(name, "textarea", LabelOf(document, textArea), Array.Empty<HybridFormOption>(),
						NormalizeNewlines(textArea.DefaultValue ?? ""));
					break;
				case IHtmlSelectElement select:
					// A multiple select is read as a single one: one option is chosen.
					var options = select.Options.Where(o => !IsDisabled(o)).ToList();
					var chosen = options.LastOrDefault(o => o.HasAttribute("selected")) ?? options.FirstOrDefault();
					field = new HybridFormField(name, "select", LabelOf(document, select),
						options.Select(o => new HybridFormOption(o.Value, Collapse(o.Text))).ToList(), chosen?.Value);
					break;
			}
			if (field == null)
				continue;
			field.positions.Add(position);
			fields.Add(field);
		}
		return fields;
	}

	static bool IsDisabled(IElement element) =>
		element.HasAttribute("disabled") || element.ParentElement?.Closest("fieldset[disabled]") != null
			|| element is IHtmlOptionElement && element.ParentElement is IHtmlOptionsGroupElement { IsDisabled: true };

	static string? LabelOf(IHtmlDocument document, IElement control)
	{
		var label = string.IsNullOrEmpty(control.Id)
			? null
			: document.QuerySelectorAll("label").FirstOrDefault(l => l.GetAttribute("for") == control.Id);
		label ??= control.Closest("label");
		if (label == null)
			return null;
		// The label's own text, without that of the control inside it.
		var text = string.Concat(label.Descendants<IText>()
			.Where(t => t.ParentElement != null && t.ParentElement.Closest("select,textarea") == null)
			.Select(t => t.Data));
		var collapsed = Collapse(text);
		return collapsed.Length == 0 ? null : collapsed;
	}

	static string Collapse(string text) => string.Join(" ", text.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries));

	static string NormalizeNewlines(string text) => text.Replace("\r\n", "\n").Replace("\r", "\n");
}
