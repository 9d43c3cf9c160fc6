using System.Windows;

namespace DnsLookupQueryToolTrail
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
