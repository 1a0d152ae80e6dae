/*
 * Names two search modes, Normal and Live, for browse code to choose between.
 */
namespace Welratra.Controller.Desktop.Browse
{
    public enum SearchMode
    {
        Normal,
        Live
    }
}
