/*
 * Turns the items of a browse data source into settings-item view models for one tab.
 * BrowseChanged walks every item, keeps those that pass the inclusion set and are not caught by
 * the exclusion categories or IDs, builds a settings item for each and attaches a group header to
 * it before adding it to SettingsItems. The inclusion and exclusion collections are read only
 * during a rebuild, so the owner fills them before browse data arrives. Both Invalidate and every
 * rebuild invalidate and drop the previous items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Welratra.SCLib.Interop;
namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    /// <summary>Tab View Model that can be built from a browse.</summary>
    public class BrowseBuiltTabViewModel : TabViewModel
    {
        /// <summary>
        /// List of setting items for display.
        /// </summary>
        private ObservableCollection<SettingsItem> settingsItems;
        /// <summary>
        /// Created lazily on first read, so callers never see null.
        /// </summary>
        public ObservableCollection<SettingsItem> SettingsItems
        {
            get
            {
                if (this.settingsItems == null)
                    this.settingsItems = new ObservableCollection<SettingsItem>();
                return this.settingsItems;
            }
        }

        /// <summary>Clears out the settings item view-model collection and invalidates its items.</summary>
        private void ClearSettingsItems()
        {
            // Each old item is invalidated before the collection is emptied, and null entries are
            // skipped.
            foreach (SettingsItem item in this.SettingsItems)
            {
                if (item != null)
                    item.Invalidate();
            }
            this.SettingsItems.Clear();
        }

        public override void Invalidate()
        {
            this.ClearSettingsItems();
            base.Invalidate();
        }

        /// <summary>
        /// Throws if the event carries no source, because every item is read from e.Sender.
        /// </summary>
        protected override void BrowseChanged(object sender, BrowseDataSourceEventArgs e)
        {
            if (e.Sender == null)
                throw new InvalidOperationException("No sender on the browse changed event.");

            // The model stays invalid for the whole rebuild and becomes valid again only after the
            // SettingsItems notification.
            this.IsModelValid = false;
            this.ClearSettingsItems();
            // AttachHeader is given the item's browse index i, which can differ from its position
            // in SettingsItems once earlier items have been skipped.
            var groupWrapper = new BrowseGroupsInfoWrapper(e.Sender, e.NumberOfItems);
            for (uint i = 0; i < e.NumberOfItems; ++i)
            {
                SCIBrowseItem item = e.Sender.getItemAtIndex(i);
                var scuri = item.getSCUri();
                
                // An empty inclusion set admits every URI; otherwise only exact string matches
                // pass. Exclusion wins, so a URI that is in the inclusion set but matches an
                // excluded category is still dropped.
                bool include = (this.InclusionList.Count == 0) || this.InclusionList.Contains(scuri);
                bool exclude = this.Exclude(scuri);
                if (include && !exclude)
                {
                    SettingsItem settingsItem = SettingsItemFactory.CreateSettingsItemFromBrowseItem(item);
                    // Items for which the factory returns null get no header and are not added.
                    if (settingsItem != null)
                    {
                        groupWrapper.AttachHeader(settingsItem, i);
                        this.SettingsItems.Add(settingsItem);
                        settingsItem.Update(item);
                    }
                }
            }
            OnPropertyChanged("SettingsItems");
            this.IsModelValid = true;
        }

        private IList<SCFixedSCUriID> exclusionList;
        public IList<SCFixedSCUriID> ExclusionList
        {
            get
            {
                if (this.exclusionList == null)
                {
                    this.exclusionList = new List<SCFixedSCUriID>();
                }
                return this.exclusionList;
            }
        }

        private IList<SCFixedSCUriCategory> exclusionCategories;
        public IList<SCFixedSCUriCategory> ExclusionCategories
        {
            get
            {
                if (this.exclusionCategories == null)
                {
                    this.exclusionCategories = new List<SCFixedSCUriCategory>();
                }
                return this.exclusionCategories;
            }
        }

        
        /// <summary>
        /// Returns true on the first match, checking categories before individual IDs; with both
        /// lists empty, nothing is excluded.
        /// </summary>
        private bool Exclude(string scuri)
        {
            foreach (SCFixedSCUriCategory category in this.ExclusionCategories)
            {
                if (sclib.SCLibMatchesFixedSCUriCategory(scuri, category))
                    return true;
            }
            foreach (SCFixedSCUriID scuriID in this.ExclusionList)
            {
                if (sclib.SCLibMatchesFixedSCUri(scuri, scuriID, true))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Holds exact browse URIs, compared with the default ordinal, case-sensitive string
        /// comparer.
        /// </summary>
        private HashSet<string> inclusionList;
        public HashSet<string> InclusionList
        {
            get
            {
                if (this.inclusionList == null)
                {
                    this.inclusionList = new HashSet<string>();
                }
                return this.inclusionList;
            }
        }
    }
}
