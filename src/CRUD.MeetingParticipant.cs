/*
 * Updates, deletes and reads MeetingParticipant rows. Update and Delete first run
 * BusinessLogic.ValidateBeforePost and then GetCheckedRow. GetCheckedRow reloads the stored row by
 * EntryID and throws unless it is the only match, its SysRowVersion equals the caller's, and the
 * caller may change rows made by its creator. Update then compares each column's new and stored
 * values as formatted text. It collects only the differing columns into a change list, which it
 * passes to Utils.K together with a separate key fragment. The read overloads build query text,
 * pass it to Utils.V and map the reader through DTO.MeetingParticipant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "MeetingParticipant"
        /// <summary>
        /// Returns null when no column differs, without calling Utils.K. Otherwise it returns the
        /// rows mapped from the reader Utils.K gives back.
        /// </summary>
        public static async Task<List<MeetingParticipant>> Update(MeetingParticipant NewRow)
        {
            await BusinessLogic.ValidateBeforePost(NewRow, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string Stmt = "";
            string SetList = "";
            string Value1 = "";
            string Value2 = "";
            // Throws before any text is built if the row is missing, duplicated, stale or created
            // by a user the caller may not edit for. CurrRow is the stored copy that the
            // comparisons below read.
            MeetingParticipant OldRow = await GetCheckedRow(NewRow);
            MeetingParticipant CurrRow = OldRow;
            OldRow = null;
            // EntryID goes into SetList unconditionally because it identifies the row rather than
            // a change. It is kept apart from Stmt so the key alone never makes the update look
            // non-empty.
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(NewRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SetList += ", [EntryID] = " + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(NewRow.MeetingFK.ToString(CultureInfo.InvariantCulture), true);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(CurrRow.MeetingFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column follows the same pattern: both sides are formatted the same way, so
            // equal values give equal strings, and only a differing column is appended with a
            // leading comma. Here Value2 is the new value; from EmployerFK on, Value1 holds the
            // new one.
            if (Value2 != Value1) Stmt += ", [MeetingFK] = " + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(NewRow.ParticipantFK.ToString(CultureInfo.InvariantCulture), true);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(CurrRow.ParticipantFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value2 != Value1) Stmt += ", [ParticipantFK] = " + Value2;
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(NewRow.EmployerFK.ToString(), true);
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(CurrRow.EmployerFK.ToString(), true);
            if (Value1 != Value2) Stmt += ", [EmployerFK] = " + Value1;
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(NewRow.DesignationFK.ToString(), true);
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(CurrRow.DesignationFK.ToString(), true);
            if (Value1 != Value2) Stmt += ", [DesignationFK] = " + Value1;
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(NewRow.PriorConfirmationHours.ToString(), true);
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(CurrRow.PriorConfirmationHours.ToString(), true);
            if (Value1 != Value2) Stmt += ", [PriorConfirmationHours] = " + Value1;
            // Date columns go through Utils.ToDateString before comparing, so two values that
            // format to the same text count as unchanged.
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(NewRow.Confirmation));
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CurrRow.Confirmation));
            if (Value1 != Value2) Stmt += ", [Confirmation] = " + Value1;
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(NewRow.ReceptionistFK.ToString(), true);
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(CurrRow.ReceptionistFK.ToString(), true);
            if (Value1 != Value2) Stmt += ", [ReceptionistFK] = " + Value1;
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(NewRow.ArrivalTime));
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CurrRow.ArrivalTime));
            if (Value1 != Value2) Stmt += ", [ArrivalTime] = " + Value1;
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(NewRow.TagId);
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(CurrRow.TagId);
            if (Value1 != Value2) Stmt += ", [TagId] = " + Value1;
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(NewRow.UpdatedBy.ToString(), true);
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(CurrRow.UpdatedBy.ToString(), true);
            if (Value1 != Value2) Stmt += ", [UpdatedBy] = " + Value1;
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(NewRow.UpdatedOn));
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CurrRow.UpdatedOn));
            if (Value1 != Value2) Stmt += ", [UpdatedOn] = " + Value1;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(NewRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(CurrRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value1 != Value2) Stmt += ", [IsDeleted] = " + Value2;
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(NewRow.ExitTime));
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CurrRow.ExitTime));
            if (Value1 != Value2) Stmt += ", [ExitTime] = " + Value1;
            // An empty Stmt means every compared column matched the stored row.
            if (Stmt != "")
            {
                // Substring(2) drops the leading ", " that each fragment starts with, so ",
                // [TagId] = X, [ExitTime] = Y" becomes "[TagId] = X, [ExitTime] = Y". Only the key
                // fragment has "''" replaced by NULL.
                SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("uspUpdate_MeetingParticipant", Stmt.Substring(2), SetList.Substring(2).Replace("''", "NULL"));
                return DTO.MeetingParticipant(dr);
            }
            return null;
        }
        /// <summary>
        /// Runs the same validation and row check as Update, so a stale SysRowVersion or a failed
        /// ownership check also blocks the delete. Returns the integer from Utils.M unchanged.
        /// </summary>
        public static async Task<int> Delete(MeetingParticipant DeleteRec)
        {
            await BusinessLogic.ValidateBeforePost(DeleteRec, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string Stmt = "";
            string EntryID;
            MeetingParticipant OldRow = await GetCheckedRow(DeleteRec);
            MeetingParticipant CurrRow = OldRow;
            OldRow = null;
            EntryID = DeleteRec.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "";
            Stmt += ", [EntryID] = " + EntryID;
            // Passes only the key fragment; for EntryID 5, Substring(2) leaves "[EntryID] = 5".
            int result = await ErpWeb.Services.MyCode.Utils.M("uspUpdate_MeetingParticipant", Stmt.Substring(2).Replace("''", "NULL"));
            return result;
        }
        private static async Task<MeetingParticipant> GetCheckedRow(MeetingParticipant NewRow)
        {
            List<MeetingParticipant> Rows = await MeetingParticipant(NewRow.EntryID);
            // Exactly one row must come back; zero rows, or several rows for the same EntryID,
            // both throw.
            if (Rows == null || Rows.Count != 1) throw new Exception("The record could not be found.");
            MeetingParticipant CurrRow = Rows[0];
            // The caller's SysRowVersion must equal the stored one; a difference means the row
            // changed after the caller loaded it.
            if (CurrRow.SysRowVersion != NewRow.SysRowVersion) throw new Exception("The record has been changed by another user. Please reload it and try again.");
            // The ownership check runs only when UpdatedBy and CreatedBy both have values and
            // differ. If either is null, or the updater is the creator, the row is returned
            // unchecked.
            if (NewRow.UpdatedBy.HasValue && CurrRow.CreatedBy.HasValue && CurrRow.CreatedBy.Value != NewRow.UpdatedBy.Value)
            {
                List<Config> Settings = await DTO.Config("UserFK = " + NewRow.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                // Any non-deleted Config row for the updating user exempts them from the ownership
                // rule.
                if (Settings != null && Settings.Count > 0) return CurrRow;
                // Loads the creator's user record, asking for one row, with the session's user and
                // session IDs.
                List<UserData> Users = await DTO.UserData("uspFetch_UserData @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @EntryID=" + CurrRow.CreatedBy.Value.ToString() + ", @startRowIndex=" + 1.ToString() + ", @maximumRows=" + 1.ToString());
                // Only an active, non-deleted creator is protected; if the creator is missing,
                // inactive or deleted, the edit goes through.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT COUNT(*) FROM UserHierarchy WHERE ManagerFK = " + NewRow.UpdatedBy.Value.ToString() + " AND EmployeeFK = " + CurrRow.CreatedBy.Value.ToString() + " AND IsDeleted = 0", false, "", "");
                    // The updater must be listed as the creator's manager in UserHierarchy. A null
                    // or empty result, or a count of "0", throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }
            return CurrRow;
        }
        public static async Task<List<MeetingParticipant>> MeetingParticipant(int id)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("uspFetch_MeetingParticipant @EntryID=" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.MeetingParticipant(dr);
        }
        public static async Task<List<MeetingParticipant>> MeetingParticipant()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MeetingParticipant.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.MeetingParticipant(dr);
        }
        public static async Task<List<MeetingParticipant>> MeetingParticipant(string Filter, int startRowIndex, int maximumRows)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MeetingParticipant.ALL(Filter, startRowIndex, maximumRows));
            return DTO.MeetingParticipant(dr);
        }
        public static async Task<List<MeetingParticipant>> MeetingParticipant(string Filter, int startRowIndex, int maximumRows, string SortOrder)
        {
            // SortOrder is checked with IsFilterCondition before it is appended after ORDER BY, so
            // a rejected value throws before any query is sent.
            if (!IsFilterCondition(SortOrder)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MeetingParticipant.ALL(Filter, startRowIndex, maximumRows) + " ORDER BY " + SortOrder);
            return DTO.MeetingParticipant(dr);
        }
        public static async Task<List<MeetingParticipant>> MeetingParticipant(string FromDate, string ToDate)
        {
            int DF;
            int DT;
            // Each bound must be empty or parse as an integer; "abc", for example, throws. The
            // parsed numbers are not used, and the original strings are placed in the query.
            if (FromDate.ToLower() != "" && !int.TryParse(FromDate, out DF))
            {
                throw new Exception("The date range 'From' value is invalid format.".Trim());
            }
            if (ToDate.ToLower() != "" && !int.TryParse(ToDate, out DT))
            {
                throw new Exception("The date range 'To' value is invalid format.".Trim());
            }
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT TOP 5000 * FROM MeetingParticipant WHERE Date >= " + FromDate + " AND Date <= " + ToDate);
            return DTO.MeetingParticipant(dr);
        }
        public static async Task<List<MeetingParticipant>> MeetingParticipant(string Filter, string FieldName, int FieldValue, int startRowIndex, int maximumRows)
        {
            // FieldName is checked with IsColumnName because it goes into the query text as a
            // column. FieldValue is an int formatted with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MeetingParticipant.ALL(Filter, startRowIndex, maximumRows) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.MeetingParticipant(dr);
        }
        #endregion
    }
}
