using System.Runtime.CompilerServices;

// The project writes no assembly info of its own (GenerateAssemblyInfo is off), so the tests'
// access to internal classes such as SafeWelratraSettings is granted here.
[assembly: InternalsVisibleTo("Welratra.Tests")]

