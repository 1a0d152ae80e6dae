/*
 * Button subclass whose constructor only loads its markup through InitializeComponent, so its look
 * and behavior come from that markup.
 */
using System.Windows;
using System.Windows.Media.Media3D;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Automation;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public partial class NowPlayingButton : Button
    {
        public NowPlayingButton()
            : base()
        {
            InitializeComponent();
        }
    }
}
