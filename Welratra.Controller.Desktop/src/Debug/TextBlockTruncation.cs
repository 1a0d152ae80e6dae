namespace Welratra.Controller.Desktop.Debug
{
    /// <summary>
    /// A string found truncated on screen: the TextBlock's Name and Uid, the full text and why it
    /// was cut. Two truncations are equal when all four match; TextBlockTruncationService reports
    /// a block's truncation again only when it is no longer equal to the last one.
    /// </summary>
    public class TextBlockTruncation
    {
        public string Name { get; set; }

        public string Uid { get; set; }

        public string Data { get; set; }

        public TruncationReason Reason { get; set; }

        public override bool Equals(object obj)
        {
            TextBlockTruncation that = obj as TextBlockTruncation;

            if (that == null)
            {
                return false;
            }

            return this.Name == that.Name && this.Uid == that.Uid && this.Data == that.Data && this.Reason == that.Reason;
        }

        public override int GetHashCode()
        {
            return (this.Name ?? "").GetHashCode() ^ (this.Uid ?? "").GetHashCode() ^ (this.Data ?? "").GetHashCode() ^ this.Reason.GetHashCode();
        }
    }
}
