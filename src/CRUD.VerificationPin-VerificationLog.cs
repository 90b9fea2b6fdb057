/*
 * Builds SQL text for the VerificationPin table and for VerificationLog reads, hands it to
 * Utils.V, I, K or M, and maps each returned reader to a list through DTO. Create, update and
 * delete all run BusinessLogic.ValidateBeforePost before any SQL is built. Update and delete then
 * call CurrentVerificationPin, which reloads the stored row by EntryID, rejects a stale
 * SysRowVersion, and checks access when the updater is not the creator. Update sends only the
 * columns whose formatted value differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region VerificationPin
        //get list of objects from SQL server
        public async static System.Threading.Tasks.Task<List<VerificationPin>> VerificationPin()
        {
            // Unfiltered read: passes an empty include string plus the default page number and
            // page size from Utils to ALL.
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.VerificationPin.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VerificationPin(sdr);
        }

        //get list of objects from SQL server
        public async static System.Threading.Tasks.Task<List<VerificationPin>> VerificationPin(int EntryID)
        {
            // Appends a filter on EntryID that also skips rows with IsDeleted set. The id is
            // formatted with the invariant culture, so 12345 stays "12345" with no group
            // separator. The reader is disposed once DTO has built the list.
            using (SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.VerificationPin.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + " WHERE (EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") AND (IsDeleted = 0)"))
            {
                return DTO.VerificationPin(sdr);
            }
        }

        //get selected object from SQL server
        private async static System.Threading.Tasks.Task<VerificationPin> CurrentVerificationPin(VerificationPin instance)
        {
            // Reloads the stored row by EntryID. Zero rows, or more than one, throws before any
            // other check runs.
            List<VerificationPin> list = await VerificationPin(instance.EntryID);
            if (list == null || list.Count != 1) { throw new Exception("Record not found."); }
            VerificationPin CurrentValue = list[0];
            // Optimistic concurrency check: a caller holding an older SysRowVersion cannot update
            // or delete over another user's change.
            if (CurrentValue.SysRowVersion != instance.SysRowVersion) { throw new Exception("Record was changed by another user."); }

            // The access check runs only when both UpdatedBy and CreatedBy are set and differ. A
            // creator editing their own row, or an instance with no UpdatedBy, skips straight to
            // the return.
            if (instance.UpdatedBy.HasValue && CurrentValue.CreatedBy.HasValue && CurrentValue.CreatedBy.Value != instance.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" WHERE (UserFK = " + instance.UpdatedBy.Value.ToString() + ")");
                // Any Config row whose UserFK equals the updater returns the row at once, without
                // the user or HasAccess checks below.
                if (config != null && config.Count > 0) { return CurrentValue; }

                // Loads the creator's user record through the UserData procedure, asking for page
                // 1 with size 1. Session values fall back to the literal NULL when absent, and the
                // session id is quoted unless it is NULL.
                List<UserData> users = await DTO.UserData("EXEC [UserData] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                    + ", @EntryID=" + CurrentValue.CreatedBy.Value.ToString()
                    + ", @Page=" + 1.ToString()
                    + ", @PageSize=" + 1.ToString());
                // HasAccess is consulted only for an active, non-deleted creator. A missing or
                // inactive creator falls through and the row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT [dbo].[HasAccess](" + instance.UpdatedBy.Value.ToString() + ", " + CurrentValue.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell of "0" all count as denied.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") { throw new Exception("Access denied."); }
                }
            }
            return CurrentValue;
        }

        //set new object in SQL Server
        public async static System.Threading.Tasks.Task<List<VerificationPin>> VerificationPinCreate(VerificationPin instance)
        {
            string Columns = ""; string Values = ""; string NewValues = ""; string OldValues = ""; string s;

            // Validation runs first, so a rejected instance builds no SQL.
            await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Create);

            Columns = "";
            Values = "";
            NewValues = "";
            OldValues = "";

            // Each field is appended to parallel strings: the column list, the values list and a
            // "[Col] : value" string. OldValues receives only the two foreign keys.
            s = Utils.valNull(instance.CustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Columns = Columns + ", [CustomerFK]"; Values = Values + ", " + s; NewValues = NewValues + ", [CustomerFK] : " + s; OldValues = OldValues + ", " + s; //Customer
            s = Utils.valNull(instance.VerifyResourceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Columns = Columns + ", [VerifyResourceFK]"; Values = Values + ", " + s; NewValues = NewValues + ", [VerifyResourceFK] : " + s; OldValues = OldValues + ", " + s; //VerifyResource
            s = Utils.valNull(instance.Pin.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Columns = Columns + ", [Pin]"; Values = Values + ", " + s; NewValues = NewValues + ", [Pin] : " + s; //Pin
            s = Utils.valNull(instance.CreatedBy.ToString(), true);
            Columns = Columns + ", [CreatedBy]"; Values = Values + ", " + s; NewValues = NewValues + ", [CreatedBy] : " + s; //CreatedBy
            s = Utils.valNull(Utils.ToDateString(instance.CreatedOn));
            Columns = Columns + ", [CreatedOn]"; Values = Values + ", " + s; NewValues = NewValues + ", [CreatedOn] : " + s; //CreatedOn
            // UpdatedBy and UpdatedOn are always NULL on insert and IsDeleted is always 0,
            // whatever the instance holds.
            s = "NULL";
            Columns = Columns + ", [UpdatedBy]"; Values = Values + ", " + s; NewValues = NewValues + ", [UpdatedBy] : " + s; //UpdatedBy
            s = "NULL";
            Columns = Columns + ", [UpdatedOn]"; Values = Values + ", " + s; NewValues = NewValues + ", [UpdatedOn] : " + s; //UpdatedOn
            s = "0";
            Columns = Columns + ", [IsDeleted]"; Values = Values + ", " + s; NewValues = NewValues + ", [IsDeleted] : " + s; //IsDeleted

            // Substring(2) drops the leading ", " that every append adds. Columns, Values and
            // NewValues are never empty here, because all eight fields are appended
            // unconditionally.
            SqlDataReader sdr = await Utils.I("VerificationPin",
                Columns.Substring(2), Values.Substring(2), NewValues.Substring(2), OldValues.Substring(5).Replace("NUL", "NULL"));
            return DTO.VerificationPin(sdr);
        }

        //update existing object in SQL Server
        public async static System.Threading.Tasks.Task<List<VerificationPin>> VerificationPinUpdate(VerificationPin instance)
        {
            string Columns = ""; string PKName = ""; string s;

            await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Edit);

            //Primary key field EntryID
            VerificationPin CurrentValue = await CurrentVerificationPin(instance);
            System.Globalization.CultureInfo Inv = System.Globalization.CultureInfo.InvariantCulture;

            // PKName holds only "[EntryID]=value" and later identifies the row to update.
            s = Utils.valNull(instance.EntryID.ToString(Inv), true);
            PKName = PKName + ", [EntryID]=" + s;
            s = Utils.valNull(instance.CustomerFK.ToString(Inv), true);
            // The new and stored values go through the same formatting before comparison, so only
            // real changes are sent. For example, Pin 4321 against a stored 4321 is omitted.
            if (s != Utils.valNull(CurrentValue.CustomerFK.ToString(Inv), true)) { Columns = Columns + ", [CustomerFK] : " + s; }
            s = Utils.valNull(instance.VerifyResourceFK.ToString(Inv), true);
            if (s != Utils.valNull(CurrentValue.VerifyResourceFK.ToString(Inv), true)) { Columns = Columns + ", [VerifyResourceFK] : " + s; }
            s = Utils.valNull(instance.Pin.ToString(Inv), true);
            if (s != Utils.valNull(CurrentValue.Pin.ToString(Inv), true)) { Columns = Columns + ", [Pin] : " + s; }
            // CreatedBy and CreatedOn are never compared, so an update cannot change them.
            s = Utils.valNull(instance.UpdatedBy.ToString(), true);
            if (s != Utils.valNull(CurrentValue.UpdatedBy.ToString(), true)) { Columns = Columns + ", [UpdatedBy] : " + s; }
            s = Utils.valNull(Utils.ToDateString(instance.UpdatedOn));
            if (s != Utils.valNull(Utils.ToDateString(CurrentValue.UpdatedOn))) { Columns = Columns + ", [UpdatedOn] : " + s; }
            s = Utils.valNull(instance.IsDeleted.ToString(Inv), true);
            if (s != Utils.valNull(CurrentValue.IsDeleted.ToString(Inv), true)) { Columns = Columns + ", [IsDeleted] : " + s; }

            // Returns null rather than an empty list when nothing differs, so callers must handle
            // null.
            if (Columns == "") { return null; }

            System.Threading.Tasks.Task<SqlDataReader> reader = Utils.K("VerificationPin",
                Columns.Substring(2),
                PKName.Substring(2).Replace("NUL", "NULL"));
            SqlDataReader sdr = await reader;
            return DTO.VerificationPin(sdr);
        }

        public async static System.Threading.Tasks.Task<int> VerificationPinDelete(VerificationPin instance)
        {
            string PKName = ""; string PKValue = "";

            await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Delete);
            PKName = "";
            PKValue = "";
            // The stored row is not used afterwards. The call is kept for its exceptions, which
            // stop the delete on a stale version or denied access.
            var CurrentValue = await CurrentVerificationPin(instance);
            PKValue = instance.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (PKValue == "") { PKValue = "NULL"; }
            PKName = PKName + ", " + "[EntryID]" + "=" + PKValue;

            // Returns the integer result of Utils.M for the row identified by EntryID.
            return await Utils.M("VerificationPin", PKName.Substring(2).Replace("NUL", "NULL"));
        }
        #endregion

        #region VerificationLog
        //get list of objects from SQL server
        public async static System.Threading.Tasks.Task<List<VerificationLog>> VerificationLog(string Include, int Page, int PageSize, string Filter)
        {
            // Filter is raw SQL appended after the ALL query, so it must pass IsFilterCondition.
            // Otherwise the call throws "Invalid filter" before querying.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.VerificationLog.ALL(Include, Page, PageSize) + Filter);
            return DTO.VerificationLog(sdr);
        }

        public async static System.Threading.Tasks.Task<List<VerificationLog>> VerificationLog(string Include, string FKName, int FKValue, int Page, int PageSize)
        {
            // FKName is wrapped in brackets with every "]" doubled, so "a]b" becomes [a]]b]. A
            // null name yields empty brackets. The FK value is appended as an invariant-culture
            // integer.
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.VerificationLog.ALL(Include, Page, PageSize) + " WHERE [" + (FKName ?? "").Replace("]", "]]") + "] = " + FKValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VerificationLog(sdr);
        }
        #endregion
    }
}
