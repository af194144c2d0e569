/*
 * WPF user control code-behind whose constructor only loads the control's XAML-declared content.
 */
using System.Windows.Controls;

namespace Tallenex.CalroZo.UI.Views.Controls.ActivatedPack
{
    /// <summary>
    /// Interaction logic for PackDetailsMain.xaml
    /// </summary>
    public partial class PackDetailsMain : UserControl
    {
        public PackDetailsMain()
        {
            // Without this call the XAML-defined child elements are never created, so the control
            // would show nothing.
            InitializeComponent();
        }
    }
}
