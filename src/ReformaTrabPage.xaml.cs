/*
 * Pairs six image controls with six video URLs so that tapping an image dims it briefly and opens
 * its URL through the web helper; YouTube links are first rewritten into embed form.
 */
using QRBook.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QRBook
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ReformaTrabPage : ContentPage
	{
		/// <summary>
		/// Order must match urlsVideoAulas, since both lists are walked by the same index.
		/// </summary>
		List<Image> imagesAulas;
		List<string> urlsVideoAulas = new List<string>(){
			"http://player.vimeo.com/video/233042840",
			"http://player.vimeo.com/video/233043382",
			"http://player.vimeo.com/video/233044703",
			"http://player.vimeo.com/video/233045463",
			"http://player.vimeo.com/video/233045409",
			"http://player.vimeo.com/video/233045678"};
		
		public ReformaTrabPage()
		{
			InitializeComponent();
			LayoutHelpers.OnPlatformBackButton(this);

			imagesAulas = new List<Image>() {
				ImgBtnAula01, ImgBtnAula02, ImgBtnAula03, ImgBtnAula04, ImgBtnAula05, ImgBtnAula06 
			}; 

			SetupTapEvents();
		}

		void SetupTapEvents()
		{
			int i = 0;
			foreach (var url in urlsVideoAulas)
			{
				// Per-iteration copy that the tap handler captures, holding the rewritten URL
				// where one applies.
				var urlToLoad = url;
				if(urlToLoad.Contains("youtu"))
				{
					urlToLoad = "https://www.youtube.com/embed/" + urlToLoad.Split('/').Last() + "?rel=0&amp;showinfo=0";
				}
					
				var tapGestureRecognizer = new TapGestureRecognizer();
				tapGestureRecognizer.Tapped += (s, e) =>
				{
					ImageButtonFeedback(s as Image);
					WebHelpers.LoadUrlInBrowser(this, urlToLoad);
				};
				imagesAulas[i].GestureRecognizers.Add(tapGestureRecognizer);
				i++;
			}	
		}
			
		/// <summary>
		/// Fire-and-forget: the tap handler does not await this, so the browser opens while the
		/// image is still at half opacity for 200 ms.
		/// </summary>
		async void ImageButtonFeedback(Image image)
		{
			image.Opacity = 0.5;
			await Task.Delay(200);
			image.Opacity = 1;
		}
	}
}
