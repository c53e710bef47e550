/*
 * Pushes a page whose only content is a WebView of the URL onto the page's navigation stack.
 */
using Xamarin.Forms;

namespace QRBook.Helpers
{
    public static class WebHelpers
    {
        public static void LoadUrlInBrowser(Page page, string url)
        {
            page.Navigation.PushAsync(new ContentPage { Content = new WebView { Source = url } });
        }
    }
}
