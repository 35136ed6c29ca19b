/*
 * Main window that, once its XAML content is built, shows the localized caption stored under
 * rKeychangetheme in the application resources next to the CurrentTheme value from app settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace MainWpfApplication
{
    /// <summary>
    /// Логика взаимодействия для MyMainWindow.xaml
    /// </summary>
    public partial class MyMainWindow : Window
    {
        public MyMainWindow()
        {
            InitializeComponent();
            //релоад переводимых фрагментов для перевода
            tbCurrentTheme.Text = String.Format("{0} : {1}", Application.Current.Resources["rKeychangetheme"] as string, System.Configuration.ConfigurationSettings.AppSettings["CurrentTheme"]);
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
