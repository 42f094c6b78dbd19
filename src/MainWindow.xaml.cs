using System.Windows;


namespace CalroTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Public constants shared across the partial MainWindow class; meanings rest on unshown
        /// usage.
        /// </summary>
        public const int minIncome = 150;
        public const int maxIncome = 28250;
        public const int minAdjOrder = 100;
    }
}
