/*
 * WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
namespace ImageLibrary
{
    public partial class CUImageEffectsFilterView : UserControl
    {
        public CUImageEffectsFilterView()
        {
            InitializeComponent();
        }
    }
}
