using System.Windows;

namespace MainWpfApplication
{
    /// <summary>
    /// Логика взаимодействия для App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The theme is merged before the language, so on a key present in both, the language
        /// dictionary wins.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            //получить подходящий для установки словарь
            var style = ResourceUtil.GetAppropriateStyle();
            //получить подходящий для установки Язык
            var lang = ResourceUtil.GetAppropriateLanguage();
            //убедиться, что что-то загружено
            if (style != null) Resources.MergedDictionaries.Add(style);
            //убедиться, что что-то загружено
            if (lang != null) Resources.MergedDictionaries.Add(lang);
        }
    }
}
