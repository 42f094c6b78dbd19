using System.Windows;


namespace CalroTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The lowest and highest combined monthly income in the schedule, and the minimum order
        /// that step 8 can apply.
        /// </summary>
        public const int minIncome = 150;
        public const int maxIncome = 28250;
        public const int minAdjOrder = 100;
    }
}
