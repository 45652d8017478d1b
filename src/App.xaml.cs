using System.Windows;

namespace LineSeriesToolTip
{
    /// <summary>
    /// App
    /// </summary>
    public partial class App : Application
    {
    }
}
