using System.Windows;

namespace NumberToString
{
    public partial class App : Application
    {
    }
}
