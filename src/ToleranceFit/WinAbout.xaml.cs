using System.Windows;
namespace ToleranceFit
{
    public partial class WinAbout : Window
    {
        public WinAbout()
        {
            InitializeComponent();
            // The about text "20" comes from the dictionary of the chosen language.
            ResourceDictionary resourceDictionary = new ResourceDictionary
            {
                Source = new System.Uri(MainWindow.strCulture, System.UriKind.RelativeOrAbsolute)
            };
            this.Resources.MergedDictionaries.Add(resourceDictionary);
        }
    }
}
