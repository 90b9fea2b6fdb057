// The billboard-booking rules that BusinessLogic.BankPayment-BillBoardBooking.cs calls and no file held.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class BillBoardBookingBusinessLogic
    {
        /// <summary>
        /// The files uploaded for a booking, which its notice attaches and links: the BillBoardBookingAttachment rows
        /// whose BillBoardBookingFK is the booking's EntryID.
        /// </summary>
        public static Task<ICollection<BillBoardBookingAttachment>> UploadAttachment(BillBoardBooking booking)
        {
            return booking.BillBoardBookingAttachmentBillBoardBookingFKs();
        }
    }
}
