/*
 * Button item for one rating of the now-playing source, holding the ratings object and its index
 * so the action for that rating can be fetched when needed.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class RatingItem : NowPlayingButtonItem
    {
        private SCINowPlayingRatings ratings = null;
        // Ratings action descriptor will provide label, etc, for SCIActionContext
        public RatingItem(int index, SCINowPlayingRatings ratings)
            : base(index)
        {
            this.ratings = ratings;
        }

        /// <summary>
        /// Looks up the action for this button's Index on each call; nothing is cached.
        /// </summary>
        public SCIActionContext GetAction()
        {
            return ratings.getActionForRating(Index);
        }

        private void ContractInvariants()
        {
            System.Diagnostics.Contracts.Contract.Invariant(Welratra.Controller.Contracts.ContractState.CodeContractingIsEnabled);
        }
    }
}
