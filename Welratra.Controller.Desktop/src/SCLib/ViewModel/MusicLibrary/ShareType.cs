namespace Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary
{ 
    /// <summary>
    /// The different values a SCIMusicLibrary::ShareChanged event can pass for the shareType
    /// </summary>
    internal enum ShareType : int
    {
        /// <summary>
        /// Values skip 0: Share_Created is 1, and the implicit values continue from 2 to 6 at
        /// Share_NotModified.
        /// </summary>
        Share_Invalid = -1,
        Share_Created = 1,
        Share_ModifiedWelratra,
        Share_ModifiedEveryone,
        Share_NullDacl,
        Share_EmptyDacl,
        Share_NotModified
    }
        
}
