/*
 * Window that, on each click of the convert button, converts the text in txtNumber with
 * CNumberToString and shows the words or the error text in txtString.
 */
using System.Windows;
using System.Windows.Controls;

namespace NumberToString
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }

        private void btnConvert_Click(object sender, RoutedEventArgs e)
        {
            string number = txtNumber.Text;
            CNumberToString n2s = new CNumberToString(number);
            txtString.Text = n2s.Result;
        }
    }
}
