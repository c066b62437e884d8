using System.Diagnostics.CodeAnalysis;

using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Maui.Alerts;

using CynoTo.Strings.Request;
using CynoTo.ViewModel.Request;

#if ANDROID
using Android.Webkit;
using CynoTo.Platforms.Android;
#endif
using CynoTo.HybridControls;

namespace CynoTo.View.Request;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RequestServiceContentView : ContentPage
{
    RequestServiceContentViewModel vm;
    public RequestServiceContentView(RequestServiceContentViewModel vm)
    {
        InitializeComponent();
        this.vm = vm;
        BindingContext = vm;
    }

    protected async override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        if (webView != null)
        {
            webView.Reset();
        }

        if (vm != null)
        {
            await Task.Run(async () =>
            {
                await vm.LoadData();
            });

            if (webView is not null)
            {
                if (!string.IsNullOrEmpty(vm?.HtmlSource.Html))
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        webView.Source = vm.HtmlSource;
                    });
                }
            }
        }
    }


    protected override void OnDisappearing()
    {
        try
        {
            if (webView is not null)
            {
                webView.SafeCleanup();

                // Stop loading and clear content
                try
                {
                    webView.Source = "about:blank";
                }
                catch (Exception)
                {
                }
            }
        }
        catch (Exception)
        {
        }

        base.OnDisappearing();
    }

    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();

#if ANDROID
        if (webView?.IsWebViewReady ?? false)
        {
            if (webView.Handler?.PlatformView is Android.Webkit.WebView platformWebView)
            {
                platformWebView.SetDownloadListener(new MyDownLoadListener());
                platformWebView.Settings.JavaScriptEnabled = true;
                platformWebView.Settings.DomStorageEnabled = true;
                platformWebView.Settings.SetSupportMultipleWindows(false);
            }
        }
#endif
    }
}
