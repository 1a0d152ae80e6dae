using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Welratra.Controller.Desktop.Utilities
{
    // Represents a shader that transform input pixels into their red channel.
    public class RedEffect : ShaderEffect
    {
        // Initializes a new instance of the RedEffect class.
        public RedEffect()
        {
            // The pack URI requires red.ps to be built as a Resource into an assembly named
            // Welratra.Controller.Desktop. Renaming either breaks shader loading at construction.
            PixelShader pixelShader = new PixelShader();
            pixelShader.UriSource = new Uri(
                "pack://application:,,,/Welratra.Controller.Desktop;component/Utilities/Resources/red.ps",
                UriKind.RelativeOrAbsolute);
            PixelShader = pixelShader;

            // Pushes the current Input value to sampler register 0 so the shader has its input
            // bound before any property change occurs.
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
                typeof(RedEffect),
                0);
    }
}
