using System.Windows;
using System.Windows.Media;

namespace TarotNamespace
{
    /// <summary>
    /// The attached Image of a button, which the application's button style shows beside the
    /// button's content.
    /// </summary>
    public static class clsButtonProperties
    {
        public static readonly DependencyProperty ImageProperty = DependencyProperty.RegisterAttached("Image", typeof(ImageSource), typeof(clsButtonProperties));

        public static ImageSource GetImage(DependencyObject element)
        {
            return (ImageSource)element.GetValue(ImageProperty);
        }

        public static void SetImage(DependencyObject element, ImageSource value)
        {
            element.SetValue(ImageProperty, value);
        }
    }
}
