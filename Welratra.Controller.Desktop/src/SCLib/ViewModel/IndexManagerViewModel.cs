/*
 * Holds the index manager given to Update and reports the model valid only while it is non-null;
 * Invalidate drops it.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using Welratra.SCLib.Interop;

    /// <summary>
    /// The household's music library index manager.
    /// </summary>
    public class IndexManagerViewModel : AbstractViewModel<SCIIndexManager>
    {
        public SCIIndexManager IndexManager { get; private set; }

        public override void Update(SCIIndexManager model)
        {
            this.IndexManager = model;
            // A null model leaves the same state as Invalidate.
            this.IsModelValid = (model != null);
        }

        public override void Invalidate()
        {
            this.IsModelValid = false;
            this.IndexManager = null;
        }
    }
}
