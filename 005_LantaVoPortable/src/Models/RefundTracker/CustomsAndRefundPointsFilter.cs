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
        RefundPoint,
        /// <summary>
        /// The iOS screens' names: no filter shows all points, customs and refunds as above, and
        /// own offices are the refund offices.
        /// </summary>
        None = All,
        Customs = CustomsDesk,
        Refunds = RefundPoint,
        OwnOffices = RefundPoint
    }
}
