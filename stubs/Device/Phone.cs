// Phone stand-in: the app's start on this machine, doing what the Android host (MainApplication,
// MauiAppCompatActivity and MAUI's Android handlers) does and no more: a UI thread, the device's
// Essentials, MauiProgram.CreateMauiApp(), one window, and a text screen driven by commands.
using System.Text.RegularExpressions;
using AlohaKit.Controls;
using CynoTo.Helpers;
using HybridWebView;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;

namespace CynoTo.Device;

public sealed class Phone : IDisposable
{
    static readonly UiThread.Provider dispatchers = new();

    readonly UiThread ui;
    readonly Action<string> print;
    readonly List<string> log = new();
    readonly List<Dialog> alerts = new();
    readonly string dataDir = Directory.CreateTempSubdirectory("cynoto-phone-").FullName;
    MauiContext context;

    public PhoneSettings Settings { get; }
    public MauiApp App { get; private set; }
    public Window Window { get; private set; }

    /// <summary>Everything the phone printed besides the screen: links opened, numbers dialled, alerts, crashes.</summary>
    public IReadOnlyList<string> Log
    {
        get
        {
            lock (log)
                return log.ToArray();
        }
    }

    /// <summary>Work counts as finished after this long without any queued UI work...</summary>
    public TimeSpan Quiet { get; set; } = TimeSpan.FromMilliseconds(300);

    /// <summary>...or after this long in all.</summary>
    public TimeSpan Limit { get; set; } = TimeSpan.FromSeconds(15);

    /// <summary>Starts the app as the Android host does; <paramref name="print"/> gets each log line as it happens.</summary>
    public Phone(PhoneSettings settings = null, Action<string> print = null)
    {
        Settings = settings ?? PhoneSettings.FromEnvironment();
        this.print = print ?? (_ => { });
        ui = new UiThread(e => Write("[crash] " + e));
        // Before the app is built, so MAUI's MainThread and every element use the UI thread.
        DispatcherProvider.SetCurrent(dispatchers);
        Run(Start);
    }

    void Start()
    {
        PhoneEssentials.Install(Settings, Write, dataDir);
        // Android's font sizes for XAML's named sizes (FontSize="Large"), a platform service in MAUI.
        DependencyService.RegisterSingleton<IFontNamedSizeService>(new AndroidFontSizes());
        PermissionHelper.CheckStatus = type => Task.FromResult(Permission());
        PermissionHelper.Request = type =>
        {
            Write("[asks] " + type.Name + ": " + Permission());
            return Task.FromResult(Permission());
        };
        // Android asks for a rationale once the user has refused.
        PermissionHelper.ShouldShowRationale = type => !Settings.PermissionsGranted;

        App = MauiProgram.CreateMauiApp();
        context = new MauiContext(new PhoneServices(App.Services, (Func<Page, AlertArguments, Task<bool>>)ShowAlert));
        var app = App.Services.GetRequiredService<IApplication>();
        Window = (Window)app.CreateWindow(new ActivationState(context));
        Window.Handler = Attach(new WindowHandler());
        Window.PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(Window.Page))
                AttachPage(Window.Page);
        };
        AttachPage(Window.Page);
        ((IWindow)Window).Created();
        ((IWindow)Window).Activated();
    }

    PermissionStatus Permission() => Settings.PermissionsGranted ? PermissionStatus.Granted : PermissionStatus.Denied;

    THandler Attach<THandler>(THandler handler) where THandler : IElementHandler
    {
        handler.SetMauiContext(context);
        return handler;
    }

    /// <summary>
    /// What the Android handlers give each new root page: a handler (so alerts can show over it), the
    /// navigation bar's answer to each push and pop (so pages get OnNavigatedTo), and a Shell's first
    /// page made from its template.
    /// </summary>
    void AttachPage(Page page)
    {
        if (page == null || page.Handler != null)
            return;
        page.Handler = page is NavigationPage ? Attach(new StackHandler()) : Attach(new PageHandler());
        if (page is Shell shell)
        {
            // Android's Shell section completes a push or pop when its fragment transaction has run,
            // later on the UI thread, not within the call that asked for it.
            foreach (IShellSectionController section in shell.Items.SelectMany(i => i.Items))
                section.NavigationRequested += (s, e) => e.Task = NextTurn(shell.Dispatcher);
            ShowShellContent(shell);
            shell.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Shell.CurrentState))
                    ShowShellContent(shell);
            };
        }
    }

    static Task<bool> NextTurn(IDispatcher dispatcher)
    {
        var done = new TaskCompletionSource<bool>();
        dispatcher.Dispatch(() => done.SetResult(true));
        return done.Task;
    }

    static void ShowShellContent(Shell shell)
    {
        if (shell.CurrentPage == null && shell.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content)
            content.GetOrCreateContent();
    }

    Task<bool> ShowAlert(Page page, AlertArguments alert)
    {
        var answered = new TaskCompletionSource<bool>();
        var buttons = new[] { alert.Accept, alert.Cancel }.Where(b => b != null).ToList();
        Dialog dialog = null;
        dialog = new Dialog(alert.Title, alert.Message, buttons, button =>
        {
            alerts.Remove(dialog);
            answered.TrySetResult(button == alert.Accept);
        }, () =>
        {
            // Android's back button cancels the alert.
            alerts.Remove(dialog);
            answered.TrySetResult(false);
        });
        alerts.Add(dialog);
        Write("[alert] " + string.Join(" / ", new[] { alert.Title, alert.Message }.Where(t => !string.IsNullOrEmpty(t))) + " " + string.Join(" ", buttons.Select(b => "[" + b + "]")));
        return answered.Task;
    }

    void Write(string line)
    {
        lock (log)
            log.Add(line);
        print(line);
    }

    /// <summary>Runs <paramref name="work"/> on the UI thread, then waits for the UI to settle.</summary>
    public T Run<T>(Func<T> work)
    {
        var result = ui.Invoke(work);
        Settle();
        return result;
    }

    public void Run(Action work) => Run(() =>
    {
        work();
        return 0;
    });

    /// <summary>
    /// Waits until queued UI work (and what it awaits, such as HTTP calls) has stopped coming, and,
    /// as a user does, while a loading spinner is up (bounded by <see cref="Limit"/>).
    /// </summary>
    public void Settle()
    {
        var end = Environment.TickCount64 + (long)Limit.TotalMilliseconds;
        ui.Settle(Quiet, Limit);
        while (Environment.TickCount64 < end && ui.Invoke(() => ReadLayers().Last().Blocked))
        {
            Thread.Sleep(50);
            ui.Settle(Quiet, Limit);
        }
    }

    /// <summary>The page on top: the top of the Shell's or NavigationPage's stack.</summary>
    public Page CurrentPage => ui.Invoke(TopPage);

    Page TopPage() => Window.Page switch
    {
        Shell shell => shell.CurrentPage,
        NavigationPage navigation => navigation.CurrentPage,
        var page => page,
    };

    /// <summary>The screen, bottom layer first: the page, then each popup, dialog or alert over it.</summary>
    public IReadOnlyList<Layer> Layers() => ui.Invoke(ReadLayers);

    List<Layer> ReadLayers()
    {
        var layers = new List<Layer>();
        var page = new Layer(null);
        if (TopPage() is { } top)
            page.Lines.AddRange(ScreenWalker.Read(top));
        layers.Add(page);
        layers.AddRange(Overlays.Read());
        layers.AddRange(alerts.Select(a => new Layer("alert") { Dialog = a }));
        return layers;
    }

    /// <summary>The screen as text (after the UI has settled).</summary>
    public string Screen()
    {
        Settle();
        return string.Concat(Layers().Select(l => l.ToString()));
    }

    /// <summary>Taps the first visible button, tappable thing or list row whose text contains <paramref name="text"/>; "text#n" taps the n-th of them.</summary>
    public void Tap(string text) => Act(top => ScreenWalker.Tap(Find(top, text, LineKind.Button, LineKind.Tap, LineKind.Item, LineKind.Check)));

    /// <summary>Types <paramref name="text"/> (in place of what is there) into the entry, editor, search bar or web form field whose placeholder or label contains <paramref name="field"/>.</summary>
    public void Type(string field, string text) => Act(top =>
    {
        switch (Field(top, field, LineKind.Input).Target)
        {
            case InputView { IsEnabled: false } or InputView { IsReadOnly: true }:
                throw new PhoneException($"\"{field}\" can't be typed in");
            case InputView input:
                // Key by key, as a keyboard types: the field's behaviors see each keystroke, and
                // MaxLength drops what goes past it.
                input.Text = "";
                foreach (var key in text)
                    if (input.MaxLength < 0 || (input.Text ?? "").Length < input.MaxLength)
                        input.Text = (input.Text ?? "") + key;
                break;
            case HybridFormField webField:
                webField.Value = text;
                break;
        }
    });

    /// <summary>Presses the keyboard's return key in that field.</summary>
    public void Enter(string field) => Act(top =>
    {
        switch (Field(top, field, LineKind.Input).Target)
        {
            case Entry entry:
                entry.SendCompleted();
                break;
            case SearchBar search:
                search.OnSearchButtonPressed();
                break;
            case Editor editor:
                editor.SendCompleted();
                break;
        }
    });

    /// <summary>Chooses <paramref name="item"/> in the picker whose title or label contains <paramref name="picker"/>.</summary>
    public void Pick(string picker, string item) => Act(top =>
    {
        switch (Field(top, picker, LineKind.Picker).Target)
        {
            case Picker target:
                target.SelectedIndex = Choose(target.Items.ToList(), item);
                break;
            case HybridFormField webField:
                webField.Value = webField.Options[Choose(webField.Options.Select(o => o.Text).ToList(), item)].Value;
                break;
            case Rating rating:
                // Tapping the n-th star.
                rating.Value = int.Parse(item);
                break;
        }
    });

    static int Choose(List<string> items, string item)
    {
        var index = items.FindIndex(i => i.Equals(item, StringComparison.OrdinalIgnoreCase));
        if (index < 0)
            index = items.FindIndex(i => i.Contains(item, StringComparison.OrdinalIgnoreCase));
        return index >= 0 ? index : throw new PhoneException($"\"{item}\" is not in {string.Join(", ", items)}");
    }

    /// <summary>Toggles the checkbox or switch (or selects the radio button) whose caption contains <paramref name="text"/>.</summary>
    public void Check(string text) => Act(top =>
    {
        switch (Find(top, text, LineKind.Check).Target)
        {
            case CheckBox box:
                box.IsChecked = !box.IsChecked;
                break;
            case Switch toggle:
                toggle.IsToggled = !toggle.IsToggled;
                break;
            case RadioButton radio:
                radio.IsChecked = true;
                break;
            case HybridFormField webField:
                webField.Value = webField.Value == null ? webField.Options[0].Value : null;
                break;
        }
    });

    /// <summary>Swipes the first carousel on screen to its next item (<paramref name="left"/>) or back.</summary>
    public void Swipe(bool left = true) => Act(top =>
    {
        Touchable(top);
        var carousel = top.Lines.Select(l => (l.Target as ScreenWalker.ListRow)?.List).OfType<CarouselView>().FirstOrDefault()
            ?? throw new PhoneException("nothing to swipe on screen");
        var count = carousel.ItemsSource?.Cast<object>().Count() ?? 0;
        var position = Math.Clamp(carousel.Position + (left ? 1 : -1), 0, Math.Max(count - 1, 0));
        if (position == carousel.Position)
            throw new PhoneException("the carousel is at its end");
        carousel.Position = position;
    });

    /// <summary>Scrolls the first list on screen to its end, as a swipe up does: a list that loads more near its end is told so.</summary>
    public void Scroll() => Act(top =>
    {
        Touchable(top);
        var list = top.Lines.Select(l => (l.Target as ScreenWalker.ListRow)?.List).OfType<ItemsView>().FirstOrDefault(l => l is not CarouselView)
            ?? throw new PhoneException("no list to scroll on screen");
        if (list.RemainingItemsThreshold >= 0)
            list.SendRemainingItemsThresholdReached();
    });

    /// <summary>Answers the alert or dialog on top with the button whose text is (or contains) <paramref name="button"/>; "ok"/"cancel" name its accept/cancel button.</summary>
    public void Answer(string button) => Act(top =>
    {
        var dialog = top.Dialog ?? throw new PhoneException("no alert or dialog is open");
        var buttons = dialog.Buttons;
        var chosen = buttons.FirstOrDefault(b => b.Equals(button, StringComparison.OrdinalIgnoreCase))
            ?? buttons.FirstOrDefault(b => b.Contains(button, StringComparison.OrdinalIgnoreCase))
            ?? (button.Equals("ok", StringComparison.OrdinalIgnoreCase) ? buttons.FirstOrDefault()
                : button.Equals("cancel", StringComparison.OrdinalIgnoreCase) ? buttons.LastOrDefault() : null)
            ?? throw new PhoneException($"the dialog has no \"{button}\" button: {string.Join(", ", buttons)}");
        Write("[answers] " + chosen);
        dialog.Answer(chosen);
    });

    /// <summary>The hardware back button: closes what is on top, else pops the navigation stack.</summary>
    public void Back() => Act(top =>
    {
        if (top.Blocked)
            throw new PhoneException("the loading spinner stays");
        if (top.Dialog != null)
        {
            Write("[dismisses] " + (top.Dialog.Title ?? top.Dialog.Message));
            top.Dialog.Dismiss();
            return;
        }
        if (top.Popup != null)
        {
            Overlays.Back(top.Popup);
            return;
        }
        if (!((IWindow)Window).BackButtonClicked())
            Write("[back] leaves the app");
    });

    /// <summary>How long <see cref="WaitFor"/> waits by default: the slowest step (a 12 MB upload on a busy machine) fits in it.</summary>
    public TimeSpan WaitLimit { get; set; } = TimeSpan.FromSeconds(60);

    /// <summary>Lets the UI settle until <paramref name="text"/> is on screen; false when it doesn't come in time.</summary>
    public bool WaitFor(string text, TimeSpan? timeout = null)
    {
        var end = DateTime.UtcNow + (timeout ?? WaitLimit);
        do
        {
            Settle();
            if (Screen().Contains(text, StringComparison.OrdinalIgnoreCase))
                return true;
            Thread.Sleep(100);
        }
        while (DateTime.UtcNow < end);
        return false;
    }

    /// <summary>Runs one command line (see README) and returns the screen after it; null for quit.</summary>
    public string Execute(string command)
    {
        var (verb, rest) = command.Trim().Split(' ', 2) is var parts && parts.Length == 2 ? (parts[0], parts[1].Trim()) : (parts[0], "");
        (string, string) Pair() => rest.Split('=', 2) is [var a, var b] ? (a.Trim(), b) : throw new PhoneException($"{verb} wants <name>=<value>");
        switch (verb.ToLowerInvariant())
        {
            case "tap": Tap(rest); break;
            case "type": var (field, text) = Pair(); Type(field, text); break;
            case "enter": Enter(rest); break;
            case "pick": var (picker, item) = Pair(); Pick(picker, item); break;
            case "check": Check(rest); break;
            case "swipe": Swipe(!rest.Equals("right", StringComparison.OrdinalIgnoreCase)); break;
            case "scroll": Scroll(); break;
            case "answer": Answer(rest); break;
            case "back": Back(); break;
            case "wait":
                if (!WaitFor(rest))
                    throw new PhoneException($"\"{rest}\" did not show up");
                break;
            case "screen" or "": break;
            case "quit": return null;
            default: throw new PhoneException($"unknown command \"{verb}\": tap, type, enter, pick, check, swipe, scroll, answer, back, screen, wait, quit");
        }
        return Screen();
    }

    /// <summary>Acts on the top layer of the screen on the UI thread, then lets the UI settle.</summary>
    void Act(Action<Layer> action)
    {
        Settle();
        Run(() => action(ReadLayers().Last()));
    }

    static ScreenLine Find(Layer top, string text, params LineKind[] kinds)
    {
        Touchable(top);
        var nth = 1;
        if (Regex.Match(text, @"^(.+)#(\d+)$") is { Success: true } numbered)
            (text, nth) = (numbered.Groups[1].Value, int.Parse(numbered.Groups[2].Value));
        return top.Lines.Where(l => kinds.Contains(l.Kind) && l.Text != null && l.Text.Contains(text, StringComparison.OrdinalIgnoreCase)).Skip(nth - 1).FirstOrDefault()
            ?? throw new PhoneException($"nothing to {(kinds.Length == 1 && kinds[0] == LineKind.Check ? "check" : "tap")} says \"{text}\"");
    }

    static ScreenLine Field(Layer top, string name, LineKind kind)
    {
        Touchable(top);
        return top.Lines.FirstOrDefault(l => l.Kind == kind && l.Name != null && l.Name.Contains(name, StringComparison.OrdinalIgnoreCase))
            ?? throw new PhoneException($"no {kind.ToString().ToLowerInvariant()} \"{name}\" on screen");
    }

    static void Touchable(Layer top)
    {
        if (top.Blocked)
            throw new PhoneException("a loading spinner covers the screen");
        if (top.Dialog != null)
            throw new PhoneException($"an alert is open: answer it first ({string.Join(", ", top.Dialog.Buttons)})");
    }

    /// <summary>Turns the phone off (one phone at a time: the app's statics are the process's).</summary>
    public void Dispose()
    {
        ui.Invoke(() =>
        {
            Overlays.Clear();
            return 0;
        });
        ui.Dispose();
        try { Directory.Delete(dataDir, true); }
        catch (IOException) { }
    }

    sealed class AndroidFontSizes : IFontNamedSizeService
    {
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 14,
            NamedSize.Medium => 17,
            NamedSize.Large => 22,
            NamedSize.Body => 16,
            NamedSize.Caption => 12,
            NamedSize.Header => 96,
            NamedSize.Title => 24,
            NamedSize.Subtitle => 16,
            _ => 14,
        };
    }

    /// <summary>The window's handler: with it the window counts as shown, and alerts find their presenter.</summary>
    sealed class WindowHandler() : ElementHandler<IWindow, object>(new PropertyMapper<IWindow, WindowHandler>())
    {
        protected override object CreatePlatformElement() => new();
    }

    /// <summary>A NavigationPage's handler: completes each push and pop on the next turn of the UI thread, as the Android one does when its fragment transaction has run.</summary>
    sealed class StackHandler() : ViewHandler<IStackNavigationView, object>(new PropertyMapper<IStackNavigationView, StackHandler>(),
        new CommandMapper<IStackNavigationView, StackHandler>
        {
            ["RequestNavigation"] = (h, view, request) =>
                ((BindableObject)view).Dispatcher.Dispatch(() => view.NavigationFinished(((NavigationRequest)request).NavigationStack)),
        })
    {
        protected override object CreatePlatformView() => new();
    }

    /// <summary>A page's handler with nothing to draw.</summary>
    sealed class PageHandler() : ViewHandler<IView, object>(new PropertyMapper<IView, PageHandler>())
    {
        protected override object CreatePlatformView() => new();
    }

    /// <summary>
    /// The app's services as the window sees them, plus the phone's alert dialog: MAUI's alert manager
    /// asks the window's services for a keyed "Microsoft.Maui.Controls.DisplayAlert" presenter.
    /// </summary>
    sealed class PhoneServices(IServiceProvider services, object alert) : IServiceProvider, IKeyedServiceProvider
    {
        const string AlertKey = "Microsoft.Maui.Controls.DisplayAlert";

        public object GetService(Type serviceType) => services.GetService(serviceType);

        public object GetKeyedService(Type serviceType, object serviceKey) =>
            AlertKey.Equals(serviceKey) && serviceType.IsInstanceOfType(alert) ? alert : ((IKeyedServiceProvider)services).GetKeyedService(serviceType, serviceKey);

        public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
            GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No service for type '{serviceType}' has been registered.");
    }
}
