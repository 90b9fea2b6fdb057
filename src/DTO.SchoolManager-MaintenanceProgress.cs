using System;
using System.Collections.Generic;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each loader pairs with a same-named overload in this partial class that takes a
        /// SqlDataReader. A new record type needs both methods, or the call below will not compile.
        /// </summary>
        public async static Task<List<SchoolManager>> SchoolManager(string Q)
        {
            // Q is passed on unchanged, so the caller decides the whole query text.
            SqlDataReader A = await V(Q);
            // A is a SqlDataReader, not a string, so this call binds to the reader overload rather
            // than back to this method and cannot recurse. Every loader below follows the same
            // pattern.
            return DTO.SchoolManager(A);
        }

        /// <summary>
        /// The reminder, tracker and maintenance loaders differ only in the record type they
        /// return.
        /// </summary>
        #if REPEAT // built in DTO.BillPeriod-MaintenanceAction.cs
        public async static Task<List<BillReminderSms>> BillReminderSms(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.BillReminderSms(A);
        }
        #endif

        #if REPEAT // built in DTO.BillPeriod-MaintenanceAction.cs
        public async static Task<List<BillReminderEmail>> BillReminderEmail(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.BillReminderEmail(A);
        }
        #endif

        #if REPEAT // built in DTO.BillPeriod-MaintenanceAction.cs
        public async static Task<List<BillReminderCall>> BillReminderCall(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.BillReminderCall(A);
        }
        #endif

        public async static Task<List<ReminderPhone>> ReminderPhone(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.ReminderPhone(A);
        }

        public async static Task<List<ReminderEmail>> ReminderEmail(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.ReminderEmail(A);
        }

        #if REPEAT // built in DTO.BillPeriod-MaintenanceAction.cs
        public async static Task<List<BillTracker>> BillTracker(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.BillTracker(A);
        }
        #endif

        #if REPEAT // built in DTO.BillPeriod-MaintenanceAction.cs
        public async static Task<List<BillTrackerAttachment>> BillTrackerAttachment(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.BillTrackerAttachment(A);
        }
        #endif

        #if REPEAT // built in DTO.BillPeriod-MaintenanceAction.cs
        public async static Task<List<BillTrackerAttachmentType>> BillTrackerAttachmentType(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.BillTrackerAttachmentType(A);
        }
        #endif

        #if REPEAT // built in DTO.BillPeriod-MaintenanceAction.cs
        public async static Task<List<BillRePayment>> BillRePayment(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.BillRePayment(A);
        }
        #endif

        #if REPEAT // built in DTO.BillPeriod-MaintenanceAction.cs
        public async static Task<List<BillService>> BillService(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.BillService(A);
        }
        #endif

        #if REPEAT // built in DTO.BillPeriod-MaintenanceAction.cs
        public async static Task<List<Maintenance>> Maintenance(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.Maintenance(A);
        }
        #endif

        #if REPEAT // built in DTO.BillPeriod-MaintenanceAction.cs
        public async static Task<List<MaintenanceAction>> MaintenanceAction(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.MaintenanceAction(A);
        }
        #endif

        public async static Task<List<MaintenanceAttachment>> MaintenanceAttachment(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.MaintenanceAttachment(A);
        }

        public async static Task<List<MaintenanceAttachmentType>> MaintenanceAttachmentType(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.MaintenanceAttachmentType(A);
        }

        public async static Task<List<MaintenanceProgress>> MaintenanceProgress(string Q)
        {
            SqlDataReader A = await V(Q);
            return DTO.MaintenanceProgress(A);
        }
    }
}
