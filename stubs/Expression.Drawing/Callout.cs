// Stand-in for the Expression drawing library's Callout control, which no package served here holds.
// It maps the drawing XML namespace that MainWindow.xaml uses, and shows its content as any ContentControl.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/drawing", "Expression.Drawing")]

namespace Expression.Drawing
{
    public class Callout : ContentControl
    {
    }
}
