/*
 * Modal dialog, opened from the program-info window, whose close button ends it with a true dialog
 * result.
 */
using System.Windows;

namespace MediaTag.Etc_1
{
    /// <summary>
    /// wndOpensource_License.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndOpensource_License : Window
    {
        public wndOpensource_License()
        {
            InitializeComponent();
        }

        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
