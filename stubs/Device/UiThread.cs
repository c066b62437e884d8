// Phone stand-in: the phone's UI thread (what Android's main looper is to the app). One thread runs
// every queued piece of app work in order; it is the SynchronizationContext of that thread and the
// IDispatcher MAUI hands to every element created on it.
using System.Collections.Concurrent;
using System.Diagnostics;
using Microsoft.Maui.Dispatching;

namespace CynoTo.Device;

public sealed class UiThread : SynchronizationContext, IDispatcher, IDisposable
{
    [ThreadStatic] static UiThread current;

    readonly BlockingCollection<Action> queue = new();
    readonly Thread thread;
    readonly Action<Exception> crashed;
    int busy;
    long lastWork = Environment.TickCount64;

    public UiThread(Action<Exception> crashed)
    {
        this.crashed = crashed;
        HttpWatch.Start();
        thread = new Thread(Loop) { IsBackground = true, Name = "phone UI" };
        thread.Start();
    }

    void Loop()
    {
        current = this;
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
    /// Waits until no HTTP call is under way and no work has been queued or run for
    /// <paramref name="quiet"/>, giving up after <paramref name="limit"/>. What an HTTP call or a short
    /// delay hands back comes as queued work.
    /// </summary>
    public void Settle(TimeSpan quiet, TimeSpan limit)
    {
        var end = Environment.TickCount64 + (long)limit.TotalMilliseconds;
        while (Environment.TickCount64 < end)
        {
            if (Volatile.Read(ref busy) == 0 && Volatile.Read(ref HttpWatch.InFlight) == 0 && Environment.TickCount64 - Math.Max(Volatile.Read(ref lastWork), Volatile.Read(ref HttpWatch.LastStop)) >= quiet.TotalMilliseconds)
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
        Task.Delay(delay).ContinueWith(_ => Enqueue(action));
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

    /// <summary>Counts the HTTP requests under way in this process, from HttpClient's diagnostic events.</summary>
    sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
    {
        public static int InFlight;
        public static long LastStop;

        static HttpWatch() => DiagnosticListener.AllListeners.Subscribe(new HttpWatch());

        public static void Start() { }

        public void OnNext(DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener")
                listener.Subscribe(this);
        }

        public void OnNext(KeyValuePair<string, object> e)
        {
            if (e.Key == "System.Net.Http.HttpRequestOut.Start")
                Interlocked.Increment(ref InFlight);
            else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
            {
                Volatile.Write(ref LastStop, Environment.TickCount64);
                Interlocked.Decrement(ref InFlight);
            }
        }

        public void OnCompleted() { }

        public void OnError(Exception error) { }
    }

    /// <summary>MAUI asks this for the dispatcher of the thread an element is made on: the UI thread has one, others none.</summary>
    public sealed class Provider : IDispatcherProvider
    {
        public IDispatcher GetForCurrentThread() => current;
    }
}
