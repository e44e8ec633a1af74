using System.Windows;

namespace SyreFen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// This only loads the XAML. The window holds an empty grid and has no other logic.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
