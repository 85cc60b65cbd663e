// Stands in for the Card of the MaterialDesignThemes package, which the registry here does not serve:
// a plain ContentControl on a filled white background, so that a press anywhere on it raises MouseDown.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://materialdesigninxaml.net/winfx/xaml/themes", "MaterialDesignThemes.Wpf")]

namespace MaterialDesignThemes.Wpf
{
    public class Card : ContentControl
    {
        public Card()
        {
            Background = Brushes.White;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Background, null, new Rect(RenderSize));
        }
    }
}
