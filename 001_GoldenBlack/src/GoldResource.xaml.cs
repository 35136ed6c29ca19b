/*
 * Code-behind letting this resource dictionary be created from code, loading its XAML-defined
 * resources.
 */
using System.Windows;
using System.Windows.Controls;

namespace GoldenBlack
{
    /// <summary>
    /// GoldResource.xaml 的交互逻辑
    /// </summary>
    public partial class GoldResource : ResourceDictionary
    {
        public GoldResource()
        {
            // Loads the XAML markup; without it the dictionary stays empty.
            this.InitializeComponent();
        }
    }
}
