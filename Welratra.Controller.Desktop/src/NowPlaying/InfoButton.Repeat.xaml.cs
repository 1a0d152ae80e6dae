/*
 * A Button whose content and look come from its XAML.
 */
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public partial class InfoButton : Button
    {
        public InfoButton()
        {
            InitializeComponent();
        }
    }
}
