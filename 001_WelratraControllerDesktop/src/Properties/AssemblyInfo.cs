using System.Runtime.CompilerServices;

// The project writes no assembly info of its own (GenerateAssemblyInfo is off), so the tests'
// access to internal classes such as SafeWelratraSettings is granted here.
[assembly: InternalsVisibleTo("Welratra.Tests")]

// The templated controls' default styles are in Themes/Generic.xaml of this assembly.
[assembly: System.Windows.ThemeInfo(System.Windows.ResourceDictionaryLocation.None, System.Windows.ResourceDictionaryLocation.SourceAssembly)]
