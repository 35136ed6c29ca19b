using System.Windows;

namespace LanguageResource
{
    /// <summary>
    /// Interaction logic for FrenchResource.xaml
    /// </summary>
    public partial class FrenchResource : ResourceDictionary
    {
        /// <summary>
        /// InitializeComponent loads the entries from FrenchResource.xaml; without it this
        /// dictionary stays empty.
        /// </summary>
        public FrenchResource()
        {
            InitializeComponent();
        }
    }
}
