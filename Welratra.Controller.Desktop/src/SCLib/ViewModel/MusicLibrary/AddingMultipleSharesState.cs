/*
 * Steps for adding several shares, stored as uint, with Start at zero.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary
{
    public enum AddingMultipleSharesState : uint
    {
        Start,
        CreatingShare,
        CreateNextShare,
        AddingShare,
        AddNextShare,
        Finished
    }
}
