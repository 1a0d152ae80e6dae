namespace Welratra.Controller.Desktop.Debug
{
    /// <summary>
    /// e.g. we could be using ellipsis or clipping - this tells us which
    /// </summary>
    public enum TruncationReason
    {
        /// <summary>
        /// We are truncating using ellipsis
        /// </summary>
        EllipsisTrimmed,

        /// <summary>
        /// We are clipping this string.
        /// </summary>
        Clipped,

        /// <summary>
        /// The string doesn't fit in the slot it's being displayed into
        /// </summary>
        LargerThanSlot,

        /// <summary>
        /// The parent element the text is being displayed into
        /// seems to be bigger than the text element itself.
        /// </summary>
        ParentElementCutOff,

        /// <summary>
        /// The parent element is of an unexpected type
        /// to be using text trimming.
        /// </summary>
        UnexpectedInlines,

        /// <summary>
        /// There is no specific remediation that can be set.
        /// </summary>
        NoRemediationSet
    }

    /// <summary>
    /// The type defines how we display the text truncation in the debugger.
    /// </summary>
    public enum TruncationType
    {
        /// <summary>
        /// No truncation exists.
        /// </summary>
        None,
        /// <summary>
        /// Ideally, we want to improve remediation before we release, 
        /// but for now we recognize that there is a problem with this truncation.
        /// We highlight these orange.
        /// </summary>
        Warning,

        /// <summary>
        /// These are definitely bugs. The title and artist is being cut off and 
        /// there isn't gracious degradation of information.
        /// </summary>
        Error
    }

}
