
/*
 * Formats a status string for one invoice within a requested TFF.
 */
namespace LantaVo.Portable.Services.Invoice
{
    public interface ITffStatusFormatter
    {
        string FormatSubformStatus(RequestedTffInvoice status, RequestedTff requestedTff);
    }
}
