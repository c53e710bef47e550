/*
 * Builds the app on the console platform and drives its pages directly. The first test taps two
 * thumbnails on each of the first two tabs. It checks that each tap dims the image to half opacity
 * and pushes a web page with that thumbnail's video URL. It then checks that full opacity comes
 * back. The second test checks that the third tab's carousel lists four tutorial images in order,
 * with indicators on.
 */
using System.Linq;
using System.Threading.Tasks;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;
using Xunit;

namespace QRBook.Tests
{
    // One class, so that xunit runs these one at a time: each sets the static Application.Current.
    public class PageTests
    {
        /// <summary>
        /// Registers the console platform services and then builds a fresh App. Its main page is a
        /// NavigationPage whose root is the tabbed page, returned here.
        /// </summary>
        static TabbedPage StartTabs(out NavigationPage navigation)
        {
            FormsHost.HostPlatform.Init();
            navigation = (NavigationPage)new App().MainPage;
            return (TabbedPage)navigation.RootPage;
        }

        [Theory]
        [InlineData(0, "http://player.vimeo.com/video/158670639", "http://player.vimeo.com/video/158469276")]
        [InlineData(1, "http://player.vimeo.com/video/233042840", "http://player.vimeo.com/video/233045678")]
        public async Task TappingAThumbnailDimsItAndOpensItsVideo(int tab, string firstUrl, string sixthUrl)
        {
            var page = StartTabs(out var navigation).Children[tab];
            foreach (var (name, url) in new[] { ("ImgBtnAula01", firstUrl), ("ImgBtnAula06", sixthUrl) })
            {
                var image = page.FindByName<Image>(name);
                image.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(image);
                Assert.Equal(0.5, image.Opacity);
                var web = (WebView)((ContentPage)navigation.CurrentPage).Content;
                Assert.Equal(url, ((UrlWebViewSource)web.Source).Url);
                // Polls every 20 ms for up to 10 s, about 500 checks, for the opacity to return to
                // 1. If it never does, the assert below fails.
                for (var waited = 0; image.Opacity != 1 && waited < 10000; waited += 20)
                {
                    await Task.Delay(20);
                }
                Assert.Equal(1, image.Opacity);
                // Pops the web page so that the next tap starts from the tab and its pushed page
                // becomes the current page.
                await navigation.PopAsync();
            }
        }

        [Fact]
        public void TutorialShowsTheFourImagesWithIndicators()
        {
            var carousel = (CarouselViewControl)((ContentPage)StartTabs(out _).Children[2]).Content;
            Assert.Equal(new[] { "comofunciona01.png", "comofunciona02.png", "comofunciona03.png", "comofunciona04.png" },
                carousel.ItemsSource.Cast<string>());
            Assert.True(carousel.ShowIndicators);
        }
    }
}
