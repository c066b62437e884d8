// Phone stand-in: the phone's screen as text. Reads what a person would see on the current page and
// on anything open over it (popups, dialogs, alerts), one line per visible thing, and finds the thing
// a command names. Runs on the UI thread.
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

namespace CynoTo.Device;

// Inside the namespace, so it wins over the app's namespace CynoTo.View.
using View = Microsoft.Maui.Controls.View;

public enum LineKind { Title, Text, Button, Tap, Input, Picker, Check, Item, Web, Busy }

/// <summary>One visible thing on the screen. <see cref="Name"/> is what type/pick/check match.</summary>
public sealed record ScreenLine(LineKind Kind, string Text, int Depth, object Target, string Name = null)
{
    public override string ToString() => new string(' ', Depth * 2) + Kind switch
    {
        LineKind.Title => "== " + Text + " ==",
        LineKind.Text => Text,
        LineKind.Busy => "(" + Text + ")",
        LineKind.Check => Text,
        LineKind.Input or LineKind.Picker => "[" + (Target is global::HybridWebView.HybridFormField field ? field.Type : Target.GetType().Name) + (Name != null ? " " + Name : "") + "] " + Text,
        _ => "[" + Kind + "] " + Text,
    };
}

/// <summary>An alert or dialog over the screen: the user answers it with one of its buttons.</summary>
public sealed record Dialog(string Title, string Message, IReadOnlyList<string> Buttons, Action<string> Answer, Action Dismiss = null);

/// <summary>A layer of the screen: the page, then each popup or dialog open over it, the last on top.</summary>
public sealed class Layer(string header)
{
    public string Header { get; } = header;
    public List<ScreenLine> Lines { get; } = new();
    public Dialog Dialog { get; init; }
    public object Popup { get; init; }

    /// <summary>A modal spinner: nothing under it can be touched.</summary>
    public bool Blocked { get; init; }

    public override string ToString()
    {
        var text = new StringBuilder();
        if (Header != null)
            text.AppendLine("--- " + Header + " ---");
        foreach (var line in Lines)
            text.AppendLine(line.ToString());
        if (Dialog != null)
        {
            if (!string.IsNullOrEmpty(Dialog.Title))
                text.AppendLine(Dialog.Title);
            if (!string.IsNullOrEmpty(Dialog.Message))
                text.AppendLine(Dialog.Message);
            text.AppendLine(string.Join(" ", Dialog.Buttons.Select(b => "[" + b + "]")));
        }
        return text.ToString();
    }
}

static class ScreenWalker
{
    // Views made from item templates, kept per list and item as a phone keeps its list rows.
    static readonly ConditionalWeakTable<Element, Dictionary<object, Element>> rows = new();

    public static List<ScreenLine> Read(Page page)
    {
        var lines = new List<ScreenLine>();
        var (title, titleView) = TitleOf(page);
        if (title != null)
            lines.Add(new ScreenLine(LineKind.Title, title, 0, page));
        if (titleView != null)
            Walk(titleView, lines, 0);
        if (page is ContentPage { Content: { } content })
            Walk(content, lines, 0);
        return lines;
    }

    public static List<ScreenLine> Read(View view)
    {
        var lines = new List<ScreenLine>();
        Walk(view, lines, 0);
        return lines;
    }

    static (string, View) TitleOf(Page page)
    {
        var parent = page.Parent;
        while (parent != null && parent is not Shell && parent is not NavigationPage)
            parent = parent.Parent;
        return parent switch
        {
            Shell when Shell.GetNavBarIsVisible(page) => (Blank(page.Title), Shell.GetTitleView(page)),
            NavigationPage when NavigationPage.GetHasNavigationBar(page) => (Blank(page.Title), NavigationPage.GetTitleView(page)),
            Shell or NavigationPage => (null, null),
            _ => (Blank(page.Title), null),
        };
    }

    static string Blank(string text) => string.IsNullOrWhiteSpace(text) ? null : text;

    static void Walk(Element element, List<ScreenLine> lines, int depth)
    {
        // Only IsVisible hides a thing here. An element with zero opacity, scrolled out of view or
        // covered by another is still listed, though a real screen would not show it.
        if (element is VisualElement { IsVisible: false })
            return;
        var taps = element is View view ? view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() : null;

        switch (element)
        {
            case Label label when label.Parent is Layout layout && layout.Children.Any(c => c is CheckBox or Switch && Caption((View)c) == label):
                return; // a checkbox's or switch's caption, shown on the control's line
            case Label label:
                var text = TextOf(label);
                if (text != null)
                    lines.Add(new ScreenLine(taps != null ? LineKind.Tap : LineKind.Text, text, depth, taps != null ? label : null));
                if (label.FormattedText != null)
                    foreach (var span in label.FormattedText.Spans.Where(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any()))
                        lines.Add(new ScreenLine(LineKind.Tap, span.Text, depth, span));
                return;
            case Button button:
                lines.Add(new ScreenLine(LineKind.Button, Disabled(Blank(button.Text) ?? NameOf(button, button.ImageSource) ?? "(button)", button), depth, button));
                return;
            case ImageButton imageButton:
                lines.Add(new ScreenLine(LineKind.Button, Disabled(NameOf(imageButton, imageButton.Source) ?? "(image button)", imageButton), depth, imageButton));
                return;
            case InputView input when input is Entry or Editor or SearchBar:
                var name = Blank(input.Placeholder) ?? NearbyText(input, lines);
                var value = string.IsNullOrEmpty(input.Text) ? "(empty)" : input is Entry { IsPassword: true } ? new string('•', input.Text.Length) : input.Text;
                lines.Add(new ScreenLine(LineKind.Input, Disabled(value, input), depth, input, name));
                return;
            case Picker picker:
                lines.Add(new ScreenLine(LineKind.Picker, picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "(none)", depth, picker, Blank(picker.Title) ?? NearbyText(picker, lines)));
                return;
            case CheckBox checkBox:
                lines.Add(new ScreenLine(LineKind.Check, (checkBox.IsChecked ? "[x] " : "[ ] ") + CaptionText(checkBox), depth, checkBox, CaptionText(checkBox)));
                return;
            case Switch toggle:
                lines.Add(new ScreenLine(LineKind.Check, (toggle.IsToggled ? "[on] " : "[off] ") + CaptionText(toggle), depth, toggle, CaptionText(toggle)));
                return;
            case RadioButton radio:
                var radioText = radio.Content as string ?? (radio.Content is View content ? Texts(content) : null) ?? radio.Value?.ToString();
                lines.Add(new ScreenLine(LineKind.Check, (radio.IsChecked ? "(o) " : "( ) ") + radioText, depth, radio, radioText));
                return;
            case ActivityIndicator { IsRunning: true }:
                lines.Add(new ScreenLine(LineKind.Busy, "loading", depth, element));
                return;
            case global::HybridWebView.HybridWebView hybrid:
                lines.Add(new ScreenLine(LineKind.Web, WebText(hybrid, true), depth, hybrid));
                foreach (var field in hybrid.FormFields.Where(f => f.Type != "hidden"))
                    lines.Add(FieldLine(field, depth + 1));
                return;
            case WebView web:
                // The web view is read from its source, not rendered: an HTML source has its tags
                // stripped by pattern, and a URL source shows only the address, where a real web
                // view loads and draws the page.
                lines.Add(new ScreenLine(LineKind.Web, WebText(web, false), depth, web));
                return;
            case AlohaKit.Controls.Rating rating:
                lines.Add(new ScreenLine(LineKind.Picker, rating.Value + "/" + rating.ItemsCount, depth, rating, NearbyText(rating, lines)));
                return;
            case Microsoft.Maui.Controls.Maps.Map map:
                var centre = map.VisibleRegion?.Center;
                // The map draws no tiles here. Only its visible centre, to five decimals, and its
                // pins appear, as text.
                lines.Add(new ScreenLine(LineKind.Text, "[Map]" + (centre == null ? "" : FormattableString.Invariant($" centre {centre.Latitude:0.#####},{centre.Longitude:0.#####}")), depth, map));
                foreach (var pin in map.Pins)
                    lines.Add(new ScreenLine(LineKind.Tap, "pin " + (Blank(pin.Label) ?? Blank(pin.Address) ?? "(pin)"), depth + 1, pin));
                return;
            case ItemsView items:
                WalkItems(items, lines, depth);
                return;
            case ListView list:
                WalkItems(list, lines, depth);
                return;
        }

        if (taps != null)
        {
            lines.Add(new ScreenLine(LineKind.Tap, Texts(element) ?? NameOf(element, (element as Image)?.Source) ?? "(tappable)", depth, element));
            // What sits inside a tappable area is tapped through it; only its own controls show apart.
            var inner = new List<ScreenLine>();
            foreach (var child in Children(element))
                Walk(child, inner, depth + 1);
            lines.AddRange(inner.Where(l => l.Kind is not LineKind.Text and not LineKind.Title));
            return;
        }
        foreach (var child in Children(element))
            Walk(child, lines, depth);
    }

    static IEnumerable<Element> Children(Element element) => element switch
    {
        ViewCell cell => [cell.View],
        IVisualTreeElement tree => tree.GetVisualChildren().OfType<Element>(),
        _ => [],
    };

    static void WalkItems(Element list, List<ScreenLine> lines, int depth)
    {
        var source = list is ItemsView items ? items.ItemsSource : ((ListView)list).ItemsSource;
        var all = source?.Cast<object>().ToList() ?? new List<object>();
        if (list is CarouselView carousel)
            all = carousel.Position >= 0 && carousel.Position < all.Count ? [all[carousel.Position]] : [];
        var kept = rows.GetOrCreateValue(list);
        foreach (var gone in kept.Keys.Except(all).ToList())
        {
            list.RemoveLogicalChild(kept[gone]);
            kept.Remove(gone);
        }

        if (list is StructuredItemsView { Header: { } header })
            WalkHeader(header, lines, depth);
        if (all.Count == 0 && list is ItemsView { EmptyView: { } empty })
            WalkHeader(empty, lines, depth);
        // A row is built for every item at once, not only for those scrolled into view as a real
        // list does, so a long list prints in full.
        foreach (var item in all)
        {
            var row = Row(list, item, kept);
            var inner = new List<ScreenLine>();
            if (row != null)
                Walk(row, inner, depth + 1);
            // The row's texts, its own tap included, make the item's line; its other controls follow it.
            bool own(ScreenLine l) => l.Kind == LineKind.Text || l.Target == row;
            var text = row == null ? item?.ToString() : string.Join(" | ", inner.Where(own).Select(l => l.Text));
            lines.Add(new ScreenLine(LineKind.Item, text, depth, new ListRow(list, item, row)));
            lines.AddRange(inner.Where(l => !own(l)));
        }
        if (list is StructuredItemsView { Footer: { } footer })
            WalkHeader(footer, lines, depth);
    }

    static void WalkHeader(object header, List<ScreenLine> lines, int depth)
    {
        if (header is View view)
            Walk(view, lines, depth);
        else if (header is string text)
            lines.Add(new ScreenLine(LineKind.Text, text, depth, null));
    }

    /// <summary>A list row as the list would draw it: its template's content bound to the item.</summary>
    static Element Row(Element list, object item, Dictionary<object, Element> kept)
    {
        if (item == null)
            return null;
        if (kept.TryGetValue(item, out var row))
            return row;
        var template = list is ItemsView items ? items.ItemTemplate : ((ListView)list).ItemTemplate;
        if (template is DataTemplateSelector selector)
            template = selector.SelectTemplate(item, list);
        if (template == null)
            return null;
        row = template.CreateContent() as Element;
        if (row == null)
            return null;
        row.BindingContext = item;
        list.AddLogicalChild(row);
        kept[item] = row;
        return row;
    }

    static string TextOf(Label label)
    {
        var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
        // HTML text is flattened: tags become spaces and entities are decoded, so the bold, links
        // and line breaks a real label would draw are lost.
        if (label.TextType == TextType.Html && text != null)
            text = Regex.Replace(System.Net.WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", " ")), "\\s+", " ").Trim();
        return Blank(text);
    }

    /// <summary>The texts inside <paramref name="element"/>, joined, as a person reads a tappable card.</summary>
    static string Texts(Element element)
    {
        var inner = new List<ScreenLine>();
        foreach (var child in Children(element))
            Walk(child, inner, 0);
        return Blank(string.Join(" | ", inner.Where(l => l.Kind is LineKind.Text or LineKind.Tap or LineKind.Button).Select(l => l.Text)));
    }

    static string NameOf(Element element, ImageSource source) =>
        Blank(SemanticProperties.GetDescription(element)) ?? Blank(AutomationProperties.GetName(element)) ?? source switch
        {
            FileImageSource file => Path.GetFileNameWithoutExtension(file.File),
            UriImageSource uri => Path.GetFileNameWithoutExtension(uri.Uri?.AbsolutePath),
            _ => null,
        };

    static string Disabled(string text, VisualElement element) => element.IsEnabled ? text : text + " (disabled)";

    /// <summary>The label just above an input without a placeholder, else the one beside it.</summary>
    static string NearbyText(View input, List<ScreenLine> lines) =>
        lines.LastOrDefault()?.Kind == LineKind.Text ? lines.Last().Text : CaptionText(input);

    /// <summary>The label next to a control in its layout (after it, else before it), as a checkbox's caption.</summary>
    static Label Caption(View control)
    {
        if (control.Parent is not Layout layout)
            return null;
        var index = layout.Children.IndexOf(control);
        return (index + 1 < layout.Count ? layout.Children[index + 1] as Label : null) ?? (index > 0 ? layout.Children[index - 1] as Label : null);
    }

    static string CaptionText(View control) => Caption(control) is { IsVisible: true } label ? TextOf(label) : null;

    /// <summary>The page's text without its tags (and without its form, whose fields show apart).</summary>
    static string WebText(WebView web, bool withoutForm) => web.Source switch
    {
        HtmlWebViewSource html => Blank(Regex.Replace(System.Net.WebUtility.HtmlDecode(Regex.Replace(html.Html ?? "",
            (withoutForm ? "<form[^>]*>.*?</form>|" : "") + "<(script|style)[^>]*>.*?</\\1>|<[^>]+>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase)), "\\s+", " ").Trim()) ?? "(blank page)",
        UrlWebViewSource url => url.Url,
        _ => "(blank page)",
    };

    /// <summary>A field of the form a HybridWebView shows: typed in, picked or checked like a native one.</summary>
    static ScreenLine FieldLine(global::HybridWebView.HybridFormField field, int depth)
    {
        var name = field.Label ?? field.Name;
        return field.Type switch
        {
            "checkbox" => new ScreenLine(LineKind.Check, (field.Value != null ? "[x] " : "[ ] ") + name, depth, field, name),
            "select" or "radio" => new ScreenLine(LineKind.Picker, field.Options.FirstOrDefault(o => o.Value == field.Value)?.Text ?? "(none)", depth, field, name),
            _ => new ScreenLine(LineKind.Input, string.IsNullOrEmpty(field.Value) ? "(empty)" : field.Type == "password" ? new string('•', field.Value.Length) : field.Value, depth, field, name),
        };
    }

    /// <summary>A list row as a tap target: the list, its item and the row drawn for it.</summary>
    public sealed record ListRow(Element List, object Item, Element Row);

    /// <summary>Taps <paramref name="line"/>'s target as a finger would.</summary>
    public static void Tap(ScreenLine line)
    {
        switch (line.Target)
        {
            case VisualElement { IsEnabled: false }:
                throw new PhoneException($"\"{line.Text}\" is disabled");
            // Pressed, released and clicked are raised one after another as a single quick tap. A
            // real touch can also be held or cancelled before release, and no command here does
            // that.
            case IButton button:
                button.Pressed();
                button.Released();
                button.Clicked();
                return;
            case RadioButton radio:
                radio.IsChecked = true;
                return;
            case CheckBox box:
                box.IsChecked = !box.IsChecked;
                return;
            case Switch toggle:
                toggle.IsToggled = !toggle.IsToggled;
                return;
            case ListRow row:
                TapRow(row);
                return;
            case Microsoft.Maui.Controls.Maps.Pin pin:
                pin.SendMarkerClick();
                return;
            case Element element when TapOf(element) is { } tap:
                Fire(tap, element);
                return;
        }
        throw new PhoneException($"\"{line.Text}\" can't be tapped");
    }

    static TapGestureRecognizer TapOf(Element element) => element switch
    {
        View view => view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault(),
        Span span => span.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault(),
        _ => null,
    };

    /// <summary>What MAUI's platform gesture handler does on a tap: the recognizer's internal SendTapped (command, then Tapped).</summary>
    static void Fire(TapGestureRecognizer tap, Element element)
    {
        // A tapped span is sent with its label, as MAUI's label handler does.
        var view = element as View ?? element.Parent?.Parent as View ?? throw new PhoneException("span outside a label");
        // The internal SendTapped is reached by reflection because no public call raises a tap, so
        // a change to that member's name or signature breaks every tap on a recognizer.
        var send = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance)!;
        send.Invoke(tap, send.GetParameters().Length == 1 ? [view] : [view, null]);
    }

    static void TapRow(ListRow row)
    {
        if (row.Row is { } drawn && TapOf(drawn) is { } tap)
        {
            Fire(tap, drawn);
            return;
        }
        switch (row.List)
        {
            case SelectableItemsView { SelectionMode: SelectionMode.Single } single:
                single.SelectedItem = row.Item;
                return;
            case SelectableItemsView { SelectionMode: SelectionMode.Multiple } multiple:
                if (!multiple.SelectedItems.Remove(row.Item))
                    multiple.SelectedItems.Add(row.Item);
                return;
            case ListView list:
                list.NotifyRowTapped(list.ItemsSource.Cast<object>().ToList().IndexOf(row.Item), row.Row as Cell);
                return;
        }
        throw new PhoneException("this list row does nothing when tapped");
    }
}

public sealed class PhoneException(string message) : InvalidOperationException(message);
