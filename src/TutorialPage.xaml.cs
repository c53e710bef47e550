/*
 * Shows four fixed tutorial images by listing their file names in a property and binding the page
 * to itself, so its XAML can bind to that list.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QRBook
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TutorialPage : ContentPage
    {
        public List<string> TutorialImages { get; set; }
        public TutorialPage()
        {
            InitializeComponent();
            Helpers.LayoutHelpers.OnPlatformBackButton(this);
            TutorialImages = new List<string>
            {
                "comofunciona01.png",
                "comofunciona02.png",
                "comofunciona03.png",
                "comofunciona04.png"
            };
            // Set last because TutorialImages raises no change notice, so bindings read the list
            // only once it is filled.
            BindingContext = this;
        }
    }
}
