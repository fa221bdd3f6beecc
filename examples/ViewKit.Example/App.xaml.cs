using System.Windows;

namespace ViewKit.Example
{
    public partial class App : Application
    {
    }
}
