/*
 * Android application entry that builds the MAUI app through MauiProgram; the handle constructor
 * lets the runtime create it from Java.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
namespace CynoTo
{
    [Application]
    public class MainApplication : MauiApplication
    {
        public MainApplication(IntPtr handle, JniHandleOwnership ownership)
            : base(handle, ownership)
        {
        }

        protected override Microsoft.Maui.Hosting.MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
    }
}
