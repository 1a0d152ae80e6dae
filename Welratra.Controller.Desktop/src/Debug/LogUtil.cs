/*
 * Classifies detected text truncation by severity, where None is zero, and by the reason it was
 * detected.
 */
using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.Debug
{
    public enum TruncationType
    {
        None = 0,
        Warning = 1,
        Error = 2,
    }
    public enum TruncationReason
    {
        EllipsisTrimmed = 0,
        Clipped = 1,
        LargerThanSlot = 2,
        ParentElementCutOff = 3,
        UnexpectedInlines = 4,
        NoRemediationSet = 5,
    }
}
