/*
 * Page that shows a request's dynamic form in a HybridWebView. The constructor binds the injected
 * view model and hands it the webView control. Each navigation to the page then runs
 * GetRequestDynamicForm on a thread-pool thread, and each raw message from the web view goes to
 * the view model's HandleCallback. WebView is set in the constructor, so it is in place before the
 * first navigation asks for the form.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Core;
using CynoTo.Strings.Request;
using CynoTo.View.CustonViews;
using CynoTo.ViewModels.Request;
using HybridWebView;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Layouts;
using LayoutOptions = Microsoft.Maui.Controls.LayoutOptions;
using Colors = Microsoft.Maui.Graphics.Colors;

namespace CynoTo.Views.Request;

public partial class RequestDynamicFormView : ContentPage
{
    private RequestDynamicFormViewModel vm;

    public RequestDynamicFormView(RequestDynamicFormViewModel vm)
    {
        InitializeComponent();

        this.vm = vm;
        BindingContext = vm;
        vm.WebView = webView;

    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);

            await Task.Run(() => 
            {
                return vm.GetRequestDynamicForm();
            });
        }

        private async void OnHybridWebViewRawMessageReceived(object sender, HybridWebView.HybridWebViewRawMessageReceivedEventArgs e)
        {
            await vm.HandleCallback(e.Message);
        }
}
