namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
  using System;

  /// <summary>
  /// Class that represents a state change of a room's play state.
  /// </summary>
  public class PlayStateEventArgs : EventArgs
  {
    /// <summary>
    /// Indication of the new play state of the room represented by the sink.
    /// </summary>
    public PlayState State { get; set; }
  }
}
