// Stand-in for the CarouselView.FormsPlugin package, which no registry here serves: Xamarin.Forms'
// own CarouselView does the work, and only the ShowIndicators property that the XAML sets is added.
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public class CarouselViewControl : Xamarin.Forms.CarouselView
    {
        public static readonly BindableProperty ShowIndicatorsProperty =
            BindableProperty.Create(nameof(ShowIndicators), typeof(bool), typeof(CarouselViewControl), false);

        public bool ShowIndicators
        {
            get { return (bool)GetValue(ShowIndicatorsProperty); }
            set { SetValue(ShowIndicatorsProperty, value); }
        }
    }
}
