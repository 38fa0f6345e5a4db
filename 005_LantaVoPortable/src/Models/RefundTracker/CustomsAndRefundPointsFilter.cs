namespace LantaVo.Portable.Models.RefundTracker
{
    /// <summary>
    /// enum to specify what kind of CustomsAndRefundPoints to filter.
    /// </summary>
    public enum CustomsAndRefundPointsFilter
    {
        /// <summary>
        /// gets all points
        /// </summary>
        All,
        /// <summary>
        /// get only 'customsdesks'
        /// </summary>
        CustomsDesk,
        /// <summary>
        /// get only 'refund points'
        /// </summary>
        RefundPoint
    }
}
