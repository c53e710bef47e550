// Stand-in for the phone platform that starts the app: it prints the page shown and delivers the
// commands read from standard input (tab N, tap NAME, back). It renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace FormsHost
{
    public static class Program
    {
        public static void Main()
        {
            HostPlatform.Init();
            var navigation = (NavigationPage)new QRBook.App().MainPage;
            var tabs = (TabbedPage)navigation.RootPage;
            Print(navigation, tabs);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Split(' ', 2);
                if (words[0] == "tab")
                {
                    tabs.CurrentPage = tabs.Children[int.Parse(words[1])];
                }
                else if (words[0] == "tap")
                {
                    // Picks the first view, in depth-first order, whose StyleId equals the name,
                    // unlike a device, where a tap reaches whatever lies under the touch point.
                    var view = Views(Shown(navigation, tabs), 0).Select(v => v.View).FirstOrDefault(v => v.StyleId == words[1]);
                    if (view == null)
                    {
                        Console.WriteLine("There is no view named " + words[1]);
                    }
                    else
                    {
                        // Fires every tap recognizer on the view, whatever its
                        // NumberOfTapsRequired, where a device fires only those whose count the
                        // taps match.
                        foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                        {
                            tap.SendTapped(view);
                        }
                    }
                }
                else if (words[0] == "back")
                {
                    navigation.PopAsync();
                }
                Print(navigation, tabs);
            }
        }

        static Page Shown(NavigationPage navigation, TabbedPage tabs)
        {
            return navigation.CurrentPage == tabs ? tabs.CurrentPage : navigation.CurrentPage;
        }

        static IEnumerable<(View View, int Depth)> Views(Element element, int depth)
        {
            foreach (var child in ((IElementController)element).LogicalChildren.OfType<View>())
            {
                yield return (child, depth);
                foreach (var descendant in Views(child, depth + 1))
                {
                    yield return descendant;
                }
            }
        }

        static void Print(NavigationPage navigation, TabbedPage tabs)
        {
            Console.WriteLine("----");
            if (navigation.CurrentPage == tabs)
            {
                for (var i = 0; i < tabs.Children.Count; i++)
                {
                    Console.WriteLine($"tab {i}: {tabs.Children[i].Title}");
                }
            }
            var page = Shown(navigation, tabs);
            Console.WriteLine($"{page.GetType().Name} \"{page.Title}\"");
            foreach (var (view, depth) in Views(page, 1))
            {
                var detail = view is Image image ? $" {image.StyleId} {image.Source}"
                    : view is WebView web ? " " + ((UrlWebViewSource)web.Source).Url
                    : view is ItemsView items ? " " + string.Join(" ", items.ItemsSource.Cast<object>())
                    : "";
                Console.WriteLine(new string(' ', 2 * depth) + view.GetType().Name + detail);
            }
        }
    }
}
