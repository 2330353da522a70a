using System.Windows;

namespace ToleranceFit
{
	public partial class App : Application
	{
	}
}
