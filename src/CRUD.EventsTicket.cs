/*
 * Reads, creates, edits and deletes event-ticket rows by building SQL text for Utils.V, I, K and
 * M, with DTO.EventsTicket turning each reader into a list. Every write first awaits
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call ValidateCurrentRecord, which reloads
 * the row by EntryID, enforces the row-version match and the rule on changing another user's
 * record, and hands back the stored copy. Edit compares that copy with the incoming values and
 * writes only the columns that differ.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<EventsTicket>> EventsTicket()
        {
            SqlDataReader R;
            R = await Utils.V(ErpWeb.Services.Models.EventsTicket.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EventsTicket(R);
        }

        /// <summary>
        /// EntryID is formatted with invariant culture, so the SQL literal is plain digits.
        /// </summary>
        public static async Task<List<EventsTicket>> EventsTicket(int EntryID)
        {
            string SQL = "SELECT * from EventsTicket WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            SqlDataReader R;
            R = await Utils.V(SQL);
            return DTO.EventsTicket(R);
        }

        /// <summary>
        /// Throws unless exactly one stored row exists and its SysRowVersion matches the caller's,
        /// so a row changed since it was read is rejected.
        /// </summary>
        private static async Task<EventsTicket> ValidateCurrentRecord(EventsTicket CenterData)
        {
            List<EventsTicket> Temp = await EventsTicket(CenterData.EntryID);
            if (Temp == null || Temp.Count != 1)
                throw new Exception("The record could not be found.");
            EventsTicket OldData = Temp[0];
            if (OldData.SysRowVersion != CenterData.SysRowVersion)
                throw new Exception("The record has been changed by another user. Please reload it and try again.");

            // The ownership check applies only when the updater and the creator are both known and
            // differ. An updater whose role has IsAdmin set passes at once. Otherwise the creator
            // is looked up; only an active, non-deleted creator brings in dbo.CanEditRecordOf, and
            // an empty result or 0 throws. A creator who is missing, inactive or deleted puts no
            // limit on the change.
            if (CenterData.UpdatedBy.HasValue && OldData.CreatedBy.HasValue && OldData.CreatedBy.Value != CenterData.UpdatedBy.Value)
            {
                List<Config> Admins = await DTO.Config("SELECT * FROM Config WHERE ISNULL(IsDeleted, 0) = 0 AND EntryID IN (SELECT RoleFK FROM UserData WHERE EntryID = " + CenterData.UpdatedBy.Value.ToString() + " AND ISNULL(IsAdmin, 0) = 1)");
                if (Admins != null && Admins.Count > 0)
                    return OldData;

                // The session's user ID and session ID fill the caller arguments, with NULL when
                // unset. Page 1 of size 1 returns at most the creator's single row.
                List<UserData> Creators = await DTO.UserData("EXEC dbo.UserData_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @WhereClause = 'EntryID = " + OldData.CreatedBy.Value.ToString() + "', @PageNo = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (Creators != null && Creators.Count > 0 && Creators[0].IsActive && !Creators[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + CenterData.UpdatedBy.Value.ToString() + ", " + OldData.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }
            return OldData;
        }

        public static async Task<List<EventsTicket>> Create(EventsTicket CenterData)
        {
            await (BusinessLogic.ValidateBeforePost(CenterData, Utils.CrudAction.Create));
            string J = "", I = "", K = "", TempVal = "", Where = "";

            TempVal = Utils.valNull(CenterData.DeviceID);
            I += ", DeviceID"; K += ", " + TempVal; J += ", DeviceID=N" + TempVal; Where += " AND DeviceID=N" + TempVal;

            TempVal = Utils.valNull(CenterData.TagId);
            I += ", TagId"; K += ", " + TempVal; J += ", TagId=N" + TempVal; Where += " AND TagId=N" + TempVal;

            TempVal = Utils.valNull(CenterData.EventsActivityFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            I += ", EventsActivityFK"; K += ", " + TempVal; J += ", EventsActivityFK=" + TempVal; Where += " AND EventsActivityFK=" + TempVal;

            TempVal = Utils.valNull(CenterData.TicketTypeFK.ToString(), true);
            I += ", TicketTypeFK"; K += ", " + TempVal; J += ", TicketTypeFK=" + TempVal;

            TempVal = Utils.valNull(CenterData.AmountPaid?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            I += ", AmountPaid"; K += ", " + TempVal; J += ", AmountPaid=N" + TempVal;

            TempVal = Utils.valNull(CenterData.TransactionFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            I += ", TransactionFee"; K += ", " + TempVal; J += ", TransactionFee=N" + TempVal;

            TempVal = Utils.valNull(CenterData.TicketID);
            I += ", TicketID"; K += ", " + TempVal; J += ", TicketID=N" + TempVal;

            TempVal = Utils.valNull(CenterData.CreatedBy.ToString(), true);
            I += ", CreatedBy"; K += ", " + TempVal; J += ", CreatedBy=" + TempVal;

            TempVal = Utils.valNull(Utils.ToDateString(CenterData.CreatedOn));
            I += ", CreatedOn"; K += ", " + TempVal; J += ", CreatedOn=" + TempVal;

            // Fresh rows always get null UpdatedBy and UpdatedOn and IsDeleted 0.
            TempVal = "NULL";
            I += ", UpdatedBy"; K += ", " + TempVal; J += ", UpdatedBy=" + TempVal;

            TempVal = "NULL";
            I += ", UpdatedOn"; K += ", " + TempVal; J += ", UpdatedOn=" + TempVal;

            TempVal = "0";
            I += ", IsDeleted"; K += ", " + TempVal; J += ", IsDeleted=" + TempVal;

            SqlDataReader DT;
            // Substring(2) and Substring(5) strip the leading ", " and " AND ". The Replace turns
            // any empty quoted literal in the match text into NULL.
            DT = await Utils.I("EventsTicket", I.Substring(2), K.Substring(2), J.Substring(2), Where.Substring(5).Replace("''", "NULL"));
            return DTO.EventsTicket(DT);
        }

        public static async Task<List<EventsTicket>> Edit(EventsTicket CenterData)
        {
            await (BusinessLogic.ValidateBeforePost(CenterData, Utils.CrudAction.Edit));
            string I = "", J = "", OldVaL = "", NewVal = "";

            EventsTicket OldData; OldData = await ValidateCurrentRecord(CenterData);
            OldVaL = Utils.valNull(CenterData.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            J += " AND EntryID=" + OldVaL;
            OldVaL = Utils.valNull(CenterData.DeviceID);
            NewVal = Utils.valNull(OldData.DeviceID);
            if (OldVaL != NewVal)
                I += ", DeviceID=N" + OldVaL;
            OldVaL = Utils.valNull(CenterData.TagId);
            NewVal = Utils.valNull(OldData.TagId);
            if (OldVaL != NewVal)
                I += ", TagId=N" + OldVaL;
            OldVaL = Utils.valNull(CenterData.EventsActivityFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(OldData.EventsActivityFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (OldVaL != NewVal)
                I += ", EventsActivityFK=" + OldVaL;
            OldVaL = Utils.valNull(CenterData.TicketTypeFK.ToString(), true);
            NewVal = Utils.valNull(OldData.TicketTypeFK.ToString(), true);
            if (OldVaL != NewVal)
                I += ", TicketTypeFK=" + OldVaL;
            OldVaL = Utils.valNull(CenterData.AmountPaid?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            NewVal = Utils.valNull(OldData.AmountPaid?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (OldVaL != NewVal)
                I += ", AmountPaid=N" + OldVaL;
            OldVaL = Utils.valNull(CenterData.TransactionFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            NewVal = Utils.valNull(OldData.TransactionFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (OldVaL != NewVal)
                I += ", TransactionFee=N" + OldVaL;
            OldVaL = Utils.valNull(CenterData.TicketID);
            NewVal = Utils.valNull(OldData.TicketID);
            if (OldVaL != NewVal)
                I += ", TicketID=N" + OldVaL;
            OldVaL = Utils.valNull(CenterData.UpdatedBy.ToString(), true);
            NewVal = Utils.valNull(OldData.UpdatedBy.ToString(), true);
            if (OldVaL != NewVal)
                I += ", UpdatedBy=" + OldVaL;
            OldVaL = Utils.valNull(Utils.ToDateString(CenterData.UpdatedOn));
            NewVal = Utils.valNull(Utils.ToDateString(OldData.UpdatedOn));
            if (OldVaL != NewVal)
                I += ", UpdatedOn=" + OldVaL;
            OldVaL = Utils.valNull(CenterData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(OldData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (OldVaL != NewVal)
                I += ", IsDeleted=" + OldVaL;
            // No change means no statement and a null result, not an empty list.
            if (I == "")
                return null;

            SqlDataReader DT;
            DT = await Utils.K("EventsTicket", I.Substring(2), J.Substring(5).Replace("''", "NULL"));
            return DTO.EventsTicket(DT);
        }

        public static async Task<int> Delete(EventsTicket CenterData)
        {
            await (BusinessLogic.ValidateBeforePost(CenterData, Utils.CrudAction.Delete));
            string Where = "";

            // ValidateCurrentRecord runs before the delete, so a stale row version or a forbidden
            // owner throws and nothing is removed. The result is the integer Utils.M returns.
            EventsTicket Data = await ValidateCurrentRecord(CenterData);

            string EntryID = CenterData.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
                EntryID = "NULL";
            Where += " AND EntryID=" + EntryID;

            int Result = await Utils.M("EventsTicket", Where.Substring(5).Replace("''", "NULL"));
            return Result;
        }

    }
}
