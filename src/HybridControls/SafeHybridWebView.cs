using HybridWebView;
using Microsoft.Maui.Platform;
using Microsoft.Maui.Controls;
using System;
using System.Threading.Tasks;

// Class that implements a safety wrapper around HybridWebView
namespace CynoTo.HybridControls
{
    public class SafeHybridWebView : HybridWebView.HybridWebView
    {
        private bool _isDisposed = false;

        protected override void OnHandlerChanged()
        {
            // If we are reconnecting, allow initialization again.
            if (Handler != null && Handler.PlatformView != null && _isDisposed)
            {
                _isDisposed = false;
            }

            if (_isDisposed)
            {
                return;
            }

            try
            {
                // Exceptions from the platform handler are swallowed
                // instead of letting them crash the app.
                if (Handler != null && Handler.PlatformView != null)
                {
                    try
                    {
                        // Call the base implementation only if we are not in a state of disposal
                        base.OnHandlerChanged();
                    }
                    catch (NullReferenceException)
                    {
                        // Ignore NullReferenceException
                    }
                }
            }
            catch (NullReferenceException)
            {
                // Ignore NullReferenceException
            }
            catch (Exception)
            {
                // Ignore other exceptions
            }
        }

        public object GetPlatformView()
        {
            if (_isDisposed)
            {
                return null;
            }

            try
            {
                return Handler?.PlatformView;
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        public bool IsWebViewReady => !_isDisposed && Handler?.PlatformView != null;

        public async Task<string> SafeEvaluateJavaScriptAsync(string script)
        {
            if (_isDisposed || !IsWebViewReady)
            {
                return null;
            }

            try
            {
                return await base.EvaluateJavaScriptAsync(script);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void SafeCleanup()
        {
            try
            {
                // Mark as disposed to avoid further operations on the HybridWebView
                _isDisposed = true;
            }
            catch (Exception)
            {
                // Ignore any cleanup exceptions
            }
        }

        public void Reset()
        {
            try
            {
                // Reset the _isDisposed flag
                _isDisposed = false;
            }
            catch (Exception)
            {
                // Ignore any cleanup exceptions
            }
        }
    }
}
