/*
 * Starts the app on a navigation stack whose root page holds three tabs.
 */
using Xamarin.Forms;

namespace QRBook
{
    public class App : Application
    {
        public App()
        {
            MainPage = new NavigationPage(new TabbedPage { Children = { new NovoCpcPage(), new ReformaTrabPage(), new TutorialPage() } });
        }
    }
}
