// Phone stand-in: the phone's UI thread (what Android's main looper is to the app). One thread runs
// every queued piece of app work in order; it is the SynchronizationContext of that thread and the
// IDispatcher MAUI hands to every element created on it.
using System.Collections.Concurrent;
using System.Diagnostics.Tracing;
using Microsoft.Maui.Dispatching;

namespace CynoTo.Device;

public sealed class UiThread : SynchronizationContext, IDispatcher, IDisposable
{
    [ThreadStatic] static UiThread current;

    readonly BlockingCollection<Action> queue = new();
    readonly Thread thread;
    readonly Action<Exception> crashed;
    int busy;
    int elsewhere;
    long lastWork = Environment.TickCount64;

    // Set on the UI thread, so it flows with every piece of work the app starts from there (Task.Run,
    // continuations after ConfigureAwait(false), what an HTTP reply hands on): each time another
    // thread enters or leaves such work, the count of app work running elsewhere changes.
    readonly AsyncLocal<UiThread> origin;

    public UiThread(Action<Exception> crashed)
    {
        this.crashed = crashed;
        origin = new AsyncLocal<UiThread>(OriginChanged);
        HttpWatch.Start();
        thread = new Thread(Loop) { IsBackground = true, Name = "phone UI" };
        thread.Start();
    }

    void Loop()
    {
        current = this;
        origin.Value = this;
        SetSynchronizationContext(this);
        foreach (var work in queue.GetConsumingEnumerable())
        {
            try { work(); }
            catch (Exception e) { crashed(e); }
            finally
            {
                lastWork = Environment.TickCount64;
                Interlocked.Decrement(ref busy);
            }
        }
    }

    void OriginChanged(AsyncLocalValueChangedArgs<UiThread> change)
    {
        if (!change.ThreadContextChanged || Thread.CurrentThread == thread || change.CurrentValue == change.PreviousValue)
            return;
        if (change.CurrentValue == this)
            Interlocked.Increment(ref elsewhere);
        else if (change.PreviousValue == this)
        {
            lastWork = Environment.TickCount64;
            Interlocked.Decrement(ref elsewhere);
        }
    }

    public void Dispose() => queue.CompleteAdding();

    void Enqueue(Action work)
    {
        Interlocked.Increment(ref busy);
        try { queue.Add(work); }
        catch (InvalidOperationException)
        {
            // The phone is off: work arriving late (a timer, an awaited call) is dropped.
            Interlocked.Decrement(ref busy);
        }
    }

    /// <summary>Runs <paramref name="work"/> on the UI thread and waits for it (not for what it starts).</summary>
    public T Invoke<T>(Func<T> work)
    {
        if (!IsDispatchRequired)
            return work();
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Enqueue(() =>
        {
            try { done.SetResult(work()); }
            catch (Exception e) { done.SetException(e); }
        });
        return done.Task.GetAwaiter().GetResult();
    }

    /// <summary>
    /// Waits until no HTTP call is under way, no app work is queued or running on any thread (the
    /// thread pool's queue included, where a reply waits for a free thread on a busy machine) and
    /// none has run for <paramref name="quiet"/>, giving up after <paramref name="limit"/>.
    /// </summary>
    public void Settle(TimeSpan quiet, TimeSpan limit)
    {
        var end = Environment.TickCount64 + (long)limit.TotalMilliseconds;
        while (Environment.TickCount64 < end)
        {
            if (Volatile.Read(ref busy) == 0 && Volatile.Read(ref elsewhere) == 0 && Volatile.Read(ref HttpWatch.InFlight) == 0 && ThreadPool.PendingWorkItemCount == 0
                && Environment.TickCount64 - Math.Max(Volatile.Read(ref lastWork), Volatile.Read(ref HttpWatch.LastStop)) >= quiet.TotalMilliseconds)
                return;
            Thread.Sleep(10);
        }
    }

    // SynchronizationContext: awaits on the UI thread come back to it.
    public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));

    public override void Send(SendOrPostCallback d, object state) => Invoke(() => { d(state); return 0; });

    public override SynchronizationContext CreateCopy() => this;

    // IDispatcher
    public bool IsDispatchRequired => Thread.CurrentThread != thread;

    public bool Dispatch(Action action)
    {
        Enqueue(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        // Counts as queued from now: the work is due, only later.
        Interlocked.Increment(ref busy);
        Task.Delay(delay).ContinueWith(_ =>
        {
            Enqueue(action);
            Interlocked.Decrement(ref busy);
        });
        return true;
    }

    public IDispatcherTimer CreateTimer() => new Timer(this);

    sealed class Timer(UiThread ui) : IDispatcherTimer
    {
        System.Threading.Timer timer;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;
        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            timer = new System.Threading.Timer(_ => ui.Enqueue(OnTick), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
        }

        void OnTick()
        {
            if (!IsRunning)
                return;
            if (!IsRepeating)
                Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    /// <summary>
    /// Counts the HTTP requests under way in this process from HttpClient's own events, which end
    /// when the reply's body has been read, not only its headers.
    /// </summary>
    sealed class HttpWatch : EventListener
    {
        public static int InFlight;
        public static long LastStop;

        static readonly HttpWatch instance = new();

        public static void Start() { }

        protected override void OnEventSourceCreated(EventSource source)
        {
            if (source.Name == "System.Net.Http")
                EnableEvents(source, EventLevel.Informational);
        }

        protected override void OnEventWritten(EventWrittenEventArgs e)
        {
            if (e.EventName == "RequestStart")
                Interlocked.Increment(ref InFlight);
            else if (e.EventName == "RequestStop")
            {
                Volatile.Write(ref LastStop, Environment.TickCount64);
                Interlocked.Decrement(ref InFlight);
            }
        }
    }

    /// <summary>MAUI asks this for the dispatcher of the thread an element is made on: the UI thread has one, others none.</summary>
    public sealed class Provider : IDispatcherProvider
    {
        public IDispatcher GetForCurrentThread() => current;
    }
}
