using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Welratra.Controller.Desktop.Utilities
{
    // Represents a shader that turns its input to greys.
    public class DesaturateEffect : ShaderEffect
    {
        // Initializes a new instance of the DesaturateEffect class.
        public DesaturateEffect()
        {
            // desaturate.ps must be compiled as a Resource into the Welratra.Controller.Desktop
            // assembly, or the pack URI fails to resolve when the effect is created.
            PixelShader pixelShader = new PixelShader();
            pixelShader.UriSource = new Uri(
                "pack://application:,,,/Welratra.Controller.Desktop;component/Utilities/Resources/desaturate.ps",
                UriKind.RelativeOrAbsolute);
            PixelShader = pixelShader;

            // Sends the initial Input to sampler register 0, the register the shader reads, before
            // anything sets the property.
            this.UpdateShaderValue(InputProperty);
        }

        // Brush.
        [Localizability(LocalizationCategory.Ignore)]
        public Brush Input
        {
            get
            {
                return ((Brush)(this.GetValue(InputProperty)));
            }
            set
            {
                this.SetValue(InputProperty, value);
            }
        }

        // Identifies the Input dependency property.
        public static readonly DependencyProperty InputProperty =
            RegisterPixelShaderSamplerProperty(
                "Input",
                typeof(DesaturateEffect),
                0);
    }
}
