/*
 * Information window opened from the main window. Its close button closes it, and its license
 * button opens the license window modally, waiting until that window closes and ignoring its
 * result.
 */
using System.Windows;

namespace MediaTag.Etc_1
{
    /// <summary>
    /// wndProgram_Info.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndProgram_Info : Window
    {
        public wndProgram_Info()
        {
            InitializeComponent();
        }

        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btOpensource_License_Click(object sender, RoutedEventArgs e)
        {
            wndOpensource_License win = new wndOpensource_License();
            win.ShowDialog();
        }
    }
}
