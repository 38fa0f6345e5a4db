using System.Collections.Generic;

namespace LantaVo.Portable.Models.RefundTracker
{
    /// <summary>
    /// Doamin model for a collection of refund points and customs desks.
    /// </summary>
    public class CustomsAndRefundPoints
    {
        /// <summary>
        /// Refund points and customs desks are kept in separate lists; either one may be null.
        /// </summary>
        public IList<RefundPoint> RefundPoints { get; set; }

        public IList<CustomsDesk> CustomsDesks { get; set; }
    }
}
