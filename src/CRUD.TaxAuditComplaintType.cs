/*
 * Reads complaint-type rows through stored procedures and ALL-based page queries, and creates,
 * updates and deletes them. Update and Delete first call GetDB, which loads the stored row by
 * EntryID, requires a matching SysRowVersion and, when the updater is not the creator, runs an
 * access check that may throw. Create builds matching column, value, assignment and where lists
 * from the object and hands them to Utils.I. Update sends only changed columns to Utils.K and
 * returns null when none changed, while Delete sends the EntryID condition to Utils.M and returns
 * its count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region TaxAuditComplaintType

        public static async Task<List<TaxAuditComplaintType>> TaxAuditComplaintType()
        {
            var dr = await Utils.V(global::ErpWeb.Services.Models.TaxAuditComplaintType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxAuditComplaintType(dr);
        }

        public static async Task<List<TaxAuditComplaintType>> TaxAuditComplaintType(int EntryID)
        {
            // Runs spTaxAuditComplaintType_SelectOneRow with the EntryID in invariant digits; the
            // empty strings add nothing.
            var dr = await Utils.V("spTaxAuditComplaintType_SelectOneRow " + "" + EntryID.ToString(CultureInfo.InvariantCulture) + "");
            return DTO.TaxAuditComplaintType(dr);
        }

        public static async Task<List<TaxAuditComplaintType>> TaxAuditComplaintType(string ComplaintTypeName)
        {
            // "null" in any case skips the length limit; other names over 150 characters throw the
            // resource message before the procedure runs.
            if (ComplaintTypeName.ToLower() != "null" && (ComplaintTypeName.Length > 150)) throw new Exception(Resources.MessagesResource.YOUR_INPUT_LENGTH_IS_LONGER_THAN_ALLOWED);
            var dr = await Utils.V("spTaxAuditComplaintType_SelectOneRowByComplaintTypeName " + "" + Utils.SingleQuotesExceptNull(ComplaintTypeName) + "");
            return DTO.TaxAuditComplaintType(dr);
        }

        public static async Task<List<TaxAuditComplaintType>> TaxAuditComplaintType(String SearchKeyword, int PageIndex, int PageSize)
        {
            var dr = await Utils.V(global::ErpWeb.Services.Models.TaxAuditComplaintType.ALL(SearchKeyword, PageIndex, PageSize));
            return DTO.TaxAuditComplaintType(dr);
        }

        /// <summary>
        /// PageIndex and PageSize go to ALL in that order even though this overload lists PageSize
        /// first.
        /// </summary>
        public static async Task<List<TaxAuditComplaintType>> TaxAuditComplaintType(String SearchKeyword, String DisplayFieldCssClass, int PageSize, int PageIndex, int TotalRecords)
        {
            var dr = await Utils.V(global::ErpWeb.Services.Models.TaxAuditComplaintType.ALL(SearchKeyword, PageIndex, PageSize));
            return DTO.TaxAuditComplaintType(dr);
        }


        #region Custom CRUD methods - Pre/Post Operations

        private static async Task<TaxAuditComplaintType> GetDB(TaxAuditComplaintType o)
        {
            // Exactly one row must come back for the EntryID; zero or duplicates throw the retry
            // message.
            var list = await TaxAuditComplaintType(o.EntryID);
            if (list == null || list.Count != 1) throw new Exception(Resources.MessagesResource.UNABLE_TO_COMPLETE_OPERATION_PLEASE_RETRY);
            TaxAuditComplaintType db=list[0];
            // A SysRowVersion that differs from the stored one means the row changed after the
            // caller read it, so the operation stops.
            if (!(db.SysRowVersion==o.SysRowVersion)) throw new Exception(Resources.MessagesResource.RECORD_IS_ALREADY_MOFIDIED_BY_AND_WAS);
            // The access check applies only when UpdatedBy and CreatedBy are both set and differ.
            if (o.UpdatedBy.HasValue && db.CreatedBy.HasValue && db.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // Any active, not deleted config row named EnableReCommissionChecker_ plus the
                // updater's ID ends the check and returns the stored row.
                var cfg = await DTO.Config("SELECT * FROM dbo.Config WHERE IsActive=1 AND IsDeleted=0 AND ConfigName='EnableReCommissionChecker_" + o.UpdatedBy.Value.ToString() + "'");
                if (cfg != null && cfg.Count > 0) return db;

                // No user row from spUser_SelectOneRowForLogin for the session and creator, or an
                // inactive or deleted one, also returns the stored row without the manager check.
                var users = await DTO.UserData("EXEC [spUser_SelectOneRowForLogin] " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', " + db.CreatedBy.Value.ToString() + ",1,1");
                if (users == null || users.Count == 0 || !users[0].IsActive || users[0].IsDeleted)
                    return db;

                // Looks up the name of the updater's manager only where that manager is the
                // creator; no such row, or a name equal to Globals.SuperAdmin, throws. For
                // example, updater 7 whose ManagerUserID is creator 3 passes unless that manager's
                // name is the SuperAdmin value.
                DataTable dt = await Utils.GetDTAsync("SELECT u2.UserName FROM dbo.[User] u1 INNER JOIN dbo.[User] u2 ON u1.ManagerUserID=u2.EntryID WHERE u1.EntryID=" + o.UpdatedBy.Value.ToString() + " AND u2.EntryID=" + db.CreatedBy.Value.ToString());
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Globals.Globals.SuperAdmin)
                    throw new Exception(Resources.MessagesResource.YOU_ARE_ALLOWED_TO_MODIFY_YOU_CAN_ONLT_FULL_VIEW);
            }
            return db;
        }

        public static async Task<List<TaxAuditComplaintType>> Create(TaxAuditComplaintType o)
        {
            // Validation with the Create action runs before any list is built.
            await BusinessLogic.ValidateBeforePost(o,Utils.CrudAction.Create);
            // Each list grows with a leading ", " per column (WhereList with " AND "), and
            // Substring cuts that prefix off before the call.
            string ColumnList = "";
            string WhereList = "";
            string NewValue = "";
            string ValueList = "";
            string ParamList = "";

            // ComplaintTypeName is the only column added to WhereList, so the where text Utils.I
            // receives identifies a row by its name alone.
            NewValue = Utils.valNull(o.ComplaintTypeName);
            WhereList += " AND ComplaintTypeName = " + NewValue;
            ValueList += ", " + NewValue;
            ColumnList += ", ComplaintTypeName";
            ParamList += ", ComplaintTypeName = " + NewValue;

            NewValue = Utils.valNull(o.CreatedBy.ToString(), true);
            ValueList += ", " + NewValue;
            ColumnList += ", CreatedBy";
            ParamList += ", CreatedBy = " + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            ValueList += ", " + NewValue;
            ColumnList += ", CreatedOn";
            ParamList += ", CreatedOn = " + NewValue;

            // UpdatedBy, UpdatedOn and IsDeleted ignore the object's values, so a new row always
            // starts with null, null and 0.
            NewValue = "null";
            ValueList += ", " + NewValue;
            ColumnList += ", UpdatedBy";
            ParamList += ", UpdatedBy = " + NewValue;

            NewValue = "null";
            ValueList += ", " + NewValue;
            ColumnList += ", UpdatedOn";
            ParamList += ", UpdatedOn = " + NewValue;

            NewValue = "0";
            ValueList += ", " + NewValue;
            ColumnList += ", IsDeleted";
            ParamList += ", IsDeleted = " + NewValue;

            // Substring(2) drops the first ", " of each list and Substring(5) drops the leading "
            // AND "; Replace then closes any ", " gaps to "," in the where text.
            var dr = await Utils.I("TaxAuditComplaintType", ColumnList.Substring(2), ValueList.Substring(2), ParamList.Substring(2), WhereList.Substring(5).Replace(", ", ","));
            return DTO.TaxAuditComplaintType(dr);
        }

        public static async Task<int> Delete(TaxAuditComplaintType o)
        {
            await BusinessLogic.ValidateBeforePost(o,Utils.CrudAction.Delete);
            string ParamList = "";
            // Awaited for its checks only, so a missing, stale or disallowed row throws before
            // anything is deleted.
            await GetDB(o);
            string EntryID = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            // For EntryID 9 the text is " AND EntryID = 9", which Substring(5) turns into "EntryID
            // = 9" for Utils.M.
            ParamList += " AND EntryID = " + EntryID;
            int NumberOfRowsAffected = await Utils.M("TaxAuditComplaintType", ParamList.Substring(5).Replace(", ", ","));
            return NumberOfRowsAffected;
        }

        public static async Task<List<TaxAuditComplaintType>> Update(TaxAuditComplaintType o)
        {
            string ParamList = "";
            string WhereList = "";
            string NewValue, OldValue;

            // Validation runs before GetDB, so the stored row is read only for input that passed;
            // db then serves as the baseline for the comparisons.
            await BusinessLogic.ValidateBeforePost(o,Utils.CrudAction.Edit);
            TaxAuditComplaintType db = await GetDB(o);

            // EntryID only forms the where condition and is never compared or changed.
            NewValue = Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereList += " AND EntryID = " + NewValue;

            // Both sides go through the same Utils.valNull formatting and are compared as text,
            // and only differing columns are appended; ComplaintTypeName, UpdatedBy, UpdatedOn and
            // IsDeleted are the only columns this method can change.
            NewValue = Utils.valNull(o.ComplaintTypeName);
            OldValue = Utils.valNull(db.ComplaintTypeName);
            if (NewValue != OldValue) ParamList += ", ComplaintTypeName = " + NewValue;

            NewValue = Utils.valNull(o.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(db.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) ParamList += ", UpdatedBy = " + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(db.UpdatedOn));
            if (NewValue != OldValue) ParamList += ", UpdatedOn = " + NewValue;

            NewValue = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(db.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) ParamList += ", IsDeleted = " + NewValue;

            // No differing column means no database call and a null result.
            if (ParamList == "") return null;
            // ParamList loses its leading ", " and WhereList its leading " AND " before Utils.K
            // receives them.
            var dr = await Utils.K("TaxAuditComplaintType", ParamList.Substring(2), WhereList.Substring(5).Replace(", ", ","));
            return DTO.TaxAuditComplaintType(dr);
        }

        #endregion

        #endregion

    }


}
