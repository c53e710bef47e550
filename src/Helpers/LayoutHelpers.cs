/*
 * Gives a page the back-button title "Voltar" through the NavigationPage attached property.
 */
using Xamarin.Forms;

namespace QRBook.Helpers
{
    public static class LayoutHelpers
    {
        public static void OnPlatformBackButton(Page page)
        {
            NavigationPage.SetBackButtonTitle(page, "Voltar");
        }
    }
}
