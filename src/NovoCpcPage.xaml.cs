/*
 * Opens a lesson video when one of six lesson images is tapped, pairing images with URLs by list
 * position. The constructor must fill the image list before SetupTapEvents runs, because that
 * method indexes into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QRBook.Helpers;

namespace QRBook
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NovoCpcPage : ContentPage
	{
        /// <summary>
        /// Must hold at least as many images as there are URLs, or SetupTapEvents throws while
        /// indexing it.
        /// </summary>
        List<Image> imagesAulas;
        List<string> urlsVideoAulas = new List<string> {
            "http://player.vimeo.com/video/158670639",
            "http://player.vimeo.com/video/158469273",
            "http://player.vimeo.com/video/158628719",
            "http://player.vimeo.com/video/158628720",
            "http://player.vimeo.com/video/158670638",
            "http://player.vimeo.com/video/158469276"
        };

		public NovoCpcPage ()
		{
			InitializeComponent ();
			LayoutHelpers.OnPlatformBackButton (this);

            imagesAulas = new List<Image> { ImgBtnAula01, ImgBtnAula02, ImgBtnAula03, ImgBtnAula04, ImgBtnAula05, ImgBtnAula06 };

            SetupTapEvents();
        }

        private void SetupTapEvents()
        {
            var imageIndex = 0;
            foreach (var v in urlsVideoAulas)
            {
                var urlToLoad = v;
                // Any URL containing "youtu" is rebuilt from its last path segment, so a path
                // ending in abc becomes the embed prefix, then abc, then the query string.
                if (urlToLoad.Contains("youtu"))
                {
                    string ytMobile = "https://www.youtube.com/embed/";
                    var urlParts = urlToLoad.Split('/');
                    string thisID = urlParts[urlParts.Length - 1];
                    string notstickytube = "?rel=0&amp;showinfo=0";
                    urlToLoad = ytMobile + thisID + notstickytube;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                // The handler captures urlToLoad after any rewrite, so each image opens its own
                // URL.
                tapGestureRecognizer.Tapped += (s, e) =>
                {
                    // Not awaited, so the browser opens while the image is still dimmed.
                    ImageButtonFeedback(s as Image);
                    WebHelpers.LoadUrlInBrowser(this, urlToLoad);
                };
                imagesAulas[imageIndex].GestureRecognizers.Add(tapGestureRecognizer);
                imageIndex++;
            }
        }

        private async void ImageButtonFeedback(Image image)
        {
            image.Opacity = 0.5;
            await System.Threading.Tasks.Task.Delay(200);
            image.Opacity = 1;
        }
	}
}
