using System.Collections.ObjectModel;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    /// <summary>
    /// The music library's shares as a list on a generic wizard page. The selected share can be
    /// removed (the wizard window's RemoveMusicFolder command) through ShareManagerWrapper, which also
    /// takes a local folder out of TalraVel's share list; the list is busy until that is done.
    /// </summary>
    public class WizardShareListComponent : WizardComponent
    {
        private readonly SCIShareManager shareManager;
        private SCIShare sharesListSelectedItem;
        private bool isBusy;
        private readonly ShareManagerWrapper shareManagerWrapper;

        public WizardShareListComponent(SCIShareManager shareManager)
        {
            this.shareManager = shareManager;
            shareManagerWrapper = new ShareManagerWrapper(shareManager, null);
            Shares = new ObservableCollection<SCIShare>();
            UpdateShares();
        }

        public ObservableCollection<SCIShare> Shares { get; private set; }

        public SCIShare SharesListSelectedItem
        {
            get { return sharesListSelectedItem; }
            set { if (sharesListSelectedItem != value) { sharesListSelectedItem = value; OnPropertyChanged("SharesListSelectedItem"); } }
        }

        public bool IsBusy
        {
            get { return isBusy; }
            private set { if (isBusy != value) { isBusy = value; OnPropertyChanged("IsBusy"); } }
        }

        public override bool UseAvailableHeight
        {
            get { return true; }
        }

        public bool IsSelectedShareUncPath()
        {
            return SharesListSelectedItem != null && ShareRecord.IsUncPath(SharesListSelectedItem.getPath());
        }

        public void UpdateShares()
        {
            Shares.Clear();
            if (shareManager == null)
            {
                return;
            }

            SCIEnumerator shares = shareManager.getShares();
            if (shares != null)
            {
                shares.reset();
                while (shares.moveNext())
                {
                    SCIObj share = shares.getCurrent(typeof(SCIShare).Name);
                    if (share != null)
                    {
                        Shares.Add(share.QueryInterface<SCIShare>());
                    }
                }
            }
        }

        /// <summary>
        /// Starts removing the selected share; the list is read again when the operation is done.
        /// </summary>
        public void RemoveSelectedShare()
        {
            if (SharesListSelectedItem == null || shareManager == null || IsBusy)
            {
                return;
            }

            SCIShare share = SharesListSelectedItem;
            IsBusy = true;
            shareManagerWrapper.RemoveShareByPath(share.getPath(), (endState, resultString, sharePath) =>
            {
                SharesListSelectedItem = null;
                IsBusy = false;
                UpdateShares();
            });
        }
    }
}
