/*
 * Four instance methods of BusinessLogic send change notices for JobVehicleFuel, JobVehicleMtce,
 * ExpatriateQuota and TravelHistory records, and all four follow one pattern. Each asks
 * GetEmailSmsAddress for the mail and SMS targets of the record's table name and EntryID. When the
 * mail target is non-empty, it builds a body field by field and mails it with the client name in
 * upper case in the subject. When the phone target is non-empty, it sends a short SMS carrying
 * only the client name. The CRUD action picks the single audit line, and optional fields are added
 * only when they hold a value. The methods share no state and need no call order.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// A fuel notice reports job, vehicle, mileage, quantity, unit and amount. The amount and
        /// the optional cost allocation and item count share one number format, and the transaction
        /// date uses a date format.
        /// </summary>
        public async Task SendMemoJobVehicleFuelNotification(JobVehicleFuel o,
            ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both targets start empty; an empty result for either skips that channel entirely.
            string addresses = ""; string phone = "";
            (addresses, phone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(o._TableName, o.EntryID, addresses, phone);
            if (addresses != "")
            {
                string msg = OTWB.B(3133435);
                msg += OTWB.B(2951020) + o.EntryID + OTWB.B(1490130);
                // Only the line that matches crudAction is added; Delete reports UpdatedBy as the
                // acting user.
                if (crudAction == MyCode.Utils.CrudAction.Create) msg += OTWB.B(2951041) + o.CreatedBy + OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Edit) msg += OTWB.B(2951066) + o.UpdatedBy + OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Delete) msg += OTWB.B(2951089) + o.UpdatedBy + OTWB.B(1490130);
                msg += OTWB.B(2969713) + o.JobFK + OTWB.B(1490130);
                msg += OTWB.B(2977671) + o.VehicleFK + OTWB.B(1490130);
                msg += OTWB.B(3133581) + o.Mileage + OTWB.B(1490130);
                msg += OTWB.B(3003388) + o.Quantity + OTWB.B(1490130);
                msg += OTWB.B(3065312) + o.UnitsOfMeasureFK + OTWB.B(1490130);
                msg += OTWB.B(2953101) + o.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // The currency name is read through CurrencyCurrencyFK only when CurrencyFK is
                // set, so that related record must be available for entries that carry a currency.
                if (o.CurrencyFK.HasValue) msg += OTWB.B(2961605) + o.CurrencyFK + OTWB.B(9524) + o.CurrencyCurrencyFK.CurrencyName + OTWB.B(1490130);
                msg += OTWB.B(2952318) + o.TransDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                msg += OTWB.B(3000373) + o.Reference + OTWB.B(1490130);
                // Notes and SysRef are tested only for null; an empty string still adds its line
                // with no value after the label.
                if (o.Notes != null) msg += OTWB.B(2953118) + o.Notes + OTWB.B(1490130);
                if (o.SysRef != null) msg += OTWB.B(2951187) + o.SysRef + OTWB.B(1490130);
                if (o.CostAllocation.HasValue) msg += OTWB.B(3109747) + o.CostAllocation.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (o.ItemCount.HasValue) msg += OTWB.B(3109782) + o.ItemCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // GetUserEmail is awaited inside the argument list, so that lookup runs only when
                // a mail is actually sent.
                await MyCode.Utils.SendMail(addresses, await CommonBusinessLogic.GetUserEmail(), "", "", msg, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3133600), true, "");
                msg = null;
            }
            if (phone != "")
            {
                string msg = OTWB.B(3133631) + clientName + OTWB.B(2951288);
                // The SMS carries no data from the record, only the client name between fixed
                // pieces.
                await MyCode.Utils.SendSMS(phone, msg, "", OTWB.B(9421), "", "");
            }
        }


        /// <summary>
        /// this is to send notification when JobVehicleMtce is changed 
        /// </summary>
        public async Task SendMemoJobVehicleMtceNotification(JobVehicleMtce o,
            ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string vehicleReg, bool shouldSendEmail)
        {
            // A maintenance notice matches the fuel notice except that it reports maintenance type
            // and service provider in place of quantity and unit of measure.
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string addresses = ""; string phone = "";
            (addresses, phone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(o._TableName, o.EntryID, addresses, phone);
            if (addresses != "")
            {
                string msg = OTWB.B(3133716);
                msg += OTWB.B(2951020) + o.EntryID + OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Create) msg += OTWB.B(2951041) + o.CreatedBy + OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Edit) msg += OTWB.B(2951066) + o.UpdatedBy + OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Delete) msg += OTWB.B(2951089) + o.UpdatedBy + OTWB.B(1490130);
                msg += OTWB.B(2969713) + o.JobFK + OTWB.B(1490130);
                msg += OTWB.B(2977671) + o.VehicleFK + OTWB.B(1490130);
                msg += OTWB.B(3133581) + o.Mileage + OTWB.B(1490130);
                // MaintenanceTypeFK and ServiceProviderFK are written as raw key values, with no
                // lookup of names.
                msg += OTWB.B(3019781) + o.MaintenanceTypeFK + OTWB.B(1490130);
                msg += OTWB.B(2959223) + o.ServiceProviderFK + OTWB.B(1490130);
                msg += OTWB.B(2953101) + o.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // As in the fuel notice, the currency name needs CurrencyCurrencyFK whenever
                // CurrencyFK has a value.
                if (o.CurrencyFK.HasValue) msg += OTWB.B(2961605) + o.CurrencyFK + OTWB.B(9524) + o.CurrencyCurrencyFK.CurrencyName + OTWB.B(1490130);
                msg += OTWB.B(2952318) + o.TransDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                msg += OTWB.B(3000373) + o.Reference + OTWB.B(1490130);
                if (o.Notes != null) msg += OTWB.B(2953118) + o.Notes + OTWB.B(1490130);
                if (o.SysRef != null) msg += OTWB.B(2951187) + o.SysRef + OTWB.B(1490130);
                if (o.CostAllocation.HasValue) msg += OTWB.B(3109747) + o.CostAllocation.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (o.ItemCount.HasValue) msg += OTWB.B(3109782) + o.ItemCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // The mail call matches the fuel notice apart from the piece that follows the
                // client name in the subject.
                await MyCode.Utils.SendMail(addresses, await CommonBusinessLogic.GetUserEmail(), "", "", msg, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3133862), true, "");
                msg = null;
            }
            if (phone != "")
            {
                string msg = OTWB.B(3133893) + clientName + OTWB.B(2951288);
                await ErpWeb.Services.MyCode.Utils.SendSMS(phone, msg, "", OTWB.B(9421), "", "");
            }
        }


        /// <summary>
        /// this is to send notification when ExpatriateQuota is changed 
        /// </summary>
        public async Task SendMemoExpatriateQuotaNotification(ExpatriateQuota o,
            ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string mailAr, bool shouldSendEmail)
        {
            // An expatriate quota notice always lists the expatriate, employer, employment address
            // and date granted. The expiry date, expected annual emolument, Ref, Notes and SysRef
            // appear only when present.
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string addresses = ""; string phone = "";
            (addresses, phone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(o._TableName, o.EntryID, addresses, phone);
            if (addresses != "")
            {
                string msg = OTWB.B(3134581);
                msg += OTWB.B(2951020) + o.EntryID + OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Create) msg += OTWB.B(2951041) + o.CreatedBy + OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Edit) msg += OTWB.B(2951066) + o.UpdatedBy + OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Delete) msg += OTWB.B(2951089) + o.UpdatedBy + OTWB.B(1490130);
                msg += OTWB.B(3134727) + o.Expatriate + OTWB.B(1490130);
                msg += OTWB.B(3134752) + o.Employer + OTWB.B(1490130);
                msg += OTWB.B(3134773) + o.EmploymentAddress + OTWB.B(1490130);
                // DateGranted is always written, while the nullable DateExpired is added only when
                // set; both use the same date format as TransDate in the vehicle notices.
                msg += OTWB.B(3134814) + o.DateGranted.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (o.DateExpired.HasValue) msg += OTWB.B(3134843) + o.DateExpired.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // The emolument uses the same number format as the amounts in the vehicle notices.
                if (o.ExpectedAnnualEmolument.HasValue) msg += OTWB.B(3134872) + o.ExpectedAnnualEmolument.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (o.Ref != null) msg += OTWB.B(3134927) + o.Ref + OTWB.B(1490130);
                if (o.Notes != null) msg += OTWB.B(2953118) + o.Notes + OTWB.B(1490130);
                if (o.SysRef != null) msg += OTWB.B(2951187) + o.SysRef + OTWB.B(1490130);
                // The subject differs from the other notices only in the piece after the
                // upper-cased client name.
                await MyCode.Utils.SendMail(addresses, await CommonBusinessLogic.GetUserEmail(), "", "", msg, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3134938), true, "");
                msg = null;
            }
            if (phone != "")
            {
                string msg = OTWB.B(3134971) + clientName + OTWB.B(2951288);
                await ErpWeb.Services.MyCode.Utils.SendSMS(phone, msg, "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// this is to send notification when TravelHistory is changed 
        /// </summary>
        public async Task SendMemoTravelHistoryNotification(TravelHistory o,
            ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string mailAr, bool shouldSendEmail)
        {
            // A travel notice lists name, departure, origin, destination, mode of transport and
            // arrival. Departure and arrival use their own date-time format rather than the date
            // format of the other notices.
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string addresses = ""; string phone = "";
            (addresses, phone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(o._TableName, o.EntryID, addresses, phone);
            if (addresses != "")
            {
                string msg = OTWB.B(555205);
                msg += OTWB.B(2951020) + o.EntryID + OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Create) msg += OTWB.B(2951041) + o.CreatedBy + OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Edit) msg += OTWB.B(2951066) + o.UpdatedBy + OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Delete) msg += OTWB.B(2951089) + o.UpdatedBy + OTWB.B(1490130);
                msg += OTWB.B(555248) + o.Name + OTWB.B(1490130);
                msg += OTWB.B(555252) + o.DepartureDtTm.ToString(OTWB.B(555286)) + OTWB.B(1490130);
                msg += OTWB.B(555308) + o.Origin + OTWB.B(1490130);
                msg += OTWB.B(555325) + o.Destination + OTWB.B(1490130);
                msg += OTWB.B(555347) + o.ModeOfTransport + OTWB.B(1490130);
                msg += OTWB.B(555374) + o.ArrivalDtTm.ToString(OTWB.B(555286)) + OTWB.B(1490130);
                // Notes here has its own lead-in instead of the one the other three methods share.
                if (o.Notes != null) msg += OTWB.B(555375) + o.Notes + OTWB.B(1490130);
                // CommentByApprover is always added through ToString, with no null test unlike
                // Notes.
                msg += OTWB.B(555402) + o.CommentByApprover.ToString() + OTWB.B(1490130);
                await MyCode.Utils.SendMail(addresses, await CommonBusinessLogic.GetUserEmail(), "", "", msg, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(555421), true, "");
                msg = null;
            }
            if (phone != "")
            {
                // As in the other notices, the SMS only names the client.
                string msg = OTWB.B(555446) + clientName + OTWB.B(2951288);
                await ErpWeb.Services.MyCode.Utils.SendSMS(phone, msg, "", OTWB.B(9421), "", "");
            }
        }
    }
}
