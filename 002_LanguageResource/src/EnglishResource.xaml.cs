using System.Windows;

namespace LanguageResource
{
    /// <summary>
    /// Interaction logic for EnglishResource.xaml
    /// </summary>
    public partial class EnglishResource : ResourceDictionary
    {
        /// <summary>
        /// InitializeComponent loads the entries from EnglishResource.xaml; without it this
        /// dictionary stays empty.
        /// </summary>
        public EnglishResource()
        {
            InitializeComponent();
        }
    }
}
