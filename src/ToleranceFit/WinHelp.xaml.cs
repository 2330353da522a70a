/*
 * Creates this window and, after its XAML is loaded, merges in the resource dictionary whose URI
 * is the string held in MainWindow.strCulture.
 */
using System.Windows;
using System.Windows.Controls;
namespace ToleranceFit
{
    public partial class WinHelp : Window
    {
        public WinHelp()
        {
            InitializeComponent();
            ResourceDictionary resourceDictionary = new ResourceDictionary
            {
                Source = new System.Uri(MainWindow.strCulture, System.UriKind.RelativeOrAbsolute)
            };
            this.Resources.MergedDictionaries.Add(resourceDictionary);
        }
    }
}
