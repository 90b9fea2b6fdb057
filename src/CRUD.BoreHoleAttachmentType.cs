/*
 * Reads, inserts, updates and deletes BoreHoleAttachmentType rows through named stored procedures.
 * Reads send an EXEC or ALL text to Utils.V and map the reader with DTO.BoreHoleAttachmentType.
 * Writes first run BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and delete
 * then call BoreHoleAttachmentTypeOld, which reloads the stored row and throws on a missing row, a
 * stale SysRowVersion or a refused edit of another user's record. Each write builds separator-led
 * fragment strings column by column and trims the leading separator before passing them to
 * Utils.I, K or M.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #region CRUD
    public partial class CRUD
    {
        #region GET
        /// <summary>
        /// EntryId is formatted with InvariantCulture so the number in the EXEC text does not
        /// depend on the current culture.
        /// </summary>
        public static async Task<List<BoreHoleAttachmentType>> BoreHoleAttachmentType(int EntryId)
        {
            SqlDataReader Dr = await Utils.V("EXEC [ErpWeb.SP.BoreHoleAttachmentType.Report] @EntryId=" + EntryId.ToString(CultureInfo.InvariantCulture));
            List<BoreHoleAttachmentType> _BoreHoleAttachmentType = DTO.BoreHoleAttachmentType(Dr);
            return _BoreHoleAttachmentType;
        }

        /// <summary>
        /// Asks ALL for an empty search with the default page number and size from Utils.
        /// </summary>
        public static async Task<List<BoreHoleAttachmentType>> BoreHoleAttachmentTypeALL()
        {
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.BoreHoleAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<BoreHoleAttachmentType> _BoreHoleAttachmentType = DTO.BoreHoleAttachmentType(Dr);
            return _BoreHoleAttachmentType;
        }


        public static async Task<List<BoreHoleAttachmentType>> BoreHoleAttachmentTypeSearch(string SearchExpression)
        {
            // A search over 150 characters throws unless it equals "null" in any letter case; a
            // null SearchExpression throws from ToLower.
            if (SearchExpression.ToLower() != "null" && SearchExpression.Length > 150) throw new Exception("Please enter short search string");
            SqlDataReader Dr = await Utils.V("EXEC [ErpWeb.SP.BoreHoleAttachmentType.Search] @SearchExpression=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(SearchExpression));
            List<BoreHoleAttachmentType> _BoreHoleAttachmentType = DTO.BoreHoleAttachmentType(Dr);
            return _BoreHoleAttachmentType;
        }

        public static async Task<List<BoreHoleAttachmentType>> BoreHoleAttachmentTypeAllPage(string SearchExpression, int PageNo, int RowsPerPage)
        {
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.BoreHoleAttachmentType.ALL(SearchExpression, PageNo, RowsPerPage));
            List<BoreHoleAttachmentType> _BoreHoleAttachmentType = DTO.BoreHoleAttachmentType(Dr);
            return _BoreHoleAttachmentType;
        }
        #endregion GET

        #region Put/Post/Delete
        /// <summary>
        /// Four strings grow in step, one entry per column: FieldNames holds bracketed names,
        /// Values the rendered values, and FieldNamesForInsert name=value pairs. ChangedFieldNames
        /// holds only the name column. Each entry starts with a separator, so the final Substring
        /// calls drop it; for example, a Values of ", a, b" becomes "a, b".
        /// </summary>
        public static async Task<List<BoreHoleAttachmentType>> BoreHoleAttachmentTypePost(BoreHoleAttachmentType _BoreHoleAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_BoreHoleAttachmentType, Utils.CrudAction.Create);
            string Values = "";
            string FieldNames = "";
            string FieldNamesForInsert = "";
            string ChangedValue = ""; ;
            string ChangedFieldNames = "";
            //==
            ChangedValue = Utils.valNull(_BoreHoleAttachmentType.BoreHoleAttachmentTypeName);
            ChangedFieldNames += ",[BoreHoleAttachmentTypeName]=" + ChangedValue;
            Values += ", " + ChangedValue;
            FieldNamesForInsert += ",BoreHoleAttachmentTypeName=" + ChangedValue;
            FieldNames += ",[BoreHoleAttachmentTypeName]";
            //==
            ChangedValue = Utils.valNull(_BoreHoleAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Values += ", " + ChangedValue;
            FieldNamesForInsert += ",IsRequired=" + ChangedValue;
            FieldNames += ",[IsRequired]";
            //==
            ChangedValue = Utils.valNull(_BoreHoleAttachmentType.CreatedBy.ToString(), true);
            Values += ", " + ChangedValue;
            FieldNamesForInsert += ",CreatedBy=" + ChangedValue;
            FieldNames += ",[CreatedBy]";
            //==
            ChangedValue = Utils.valNull(Utils.ToDateString(_BoreHoleAttachmentType.CreatedOn));
            Values += ", " + ChangedValue;
            FieldNamesForInsert += ",CreatedOn=" + ChangedValue;
            FieldNames += ",[CreatedOn]";
            //==
            ChangedValue = "null";
            Values += ", " + ChangedValue;
            FieldNamesForInsert += ",UpdatedBy=" + ChangedValue;
            FieldNames += ",[UpdatedBy]";
            //==
            ChangedValue = "null";
            Values += ", " + ChangedValue;
            FieldNamesForInsert += ",UpdatedOn=" + ChangedValue;
            FieldNames += ",[UpdatedOn]";
            //==
            ChangedValue = "0";
            Values += ", " + ChangedValue;
            FieldNamesForInsert += ",IsDeleted=" + ChangedValue;
            FieldNames += ",[IsDeleted]";
            //==
           SqlDataReader Dr = await Utils.I("[ErpWeb.SP.BoreHoleAttachmentType.Insert]", FieldNames.Substring(1), Values.Substring(2), FieldNamesForInsert.Substring(1), ChangedFieldNames.Substring(1).Replace(", [", ", "));
          List<BoreHoleAttachmentType> _BoreHoleAttachmentType_New = DTO.BoreHoleAttachmentType(Dr);
            return _BoreHoleAttachmentType_New;
        }


        /// <summary>
        /// Sends only the columns whose rendered new value differs from the rendered stored value,
        /// with EntryID always in Values as the key. If nothing differs it returns null and writes
        /// nothing, so callers must handle a null list.
        /// </summary>
        public static async Task<List<BoreHoleAttachmentType>> BoreHoleAttachmentTypePut(BoreHoleAttachmentType _BoreHoleAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_BoreHoleAttachmentType, Utils.CrudAction.Edit);
            string Values = "";
            string FieldNamesForInsert = "";
            string ChangedValue = "";
            //==
            BoreHoleAttachmentType Tmp_BoreHoleAttachmentType = await BoreHoleAttachmentTypeOld(_BoreHoleAttachmentType);
            BoreHoleAttachmentType OLD = Tmp_BoreHoleAttachmentType;
            Tmp_BoreHoleAttachmentType = null;
            //==
            ChangedValue = Utils.valNull(_BoreHoleAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Values += ",[EntryID]=" + ChangedValue;
            //==
            ChangedValue = Utils.valNull(_BoreHoleAttachmentType.BoreHoleAttachmentTypeName);
            if(ChangedValue != Utils.valNull(OLD.BoreHoleAttachmentTypeName)) {
                FieldNamesForInsert += ",BoreHoleAttachmentTypeName=" + ChangedValue;
             }
            //==
            ChangedValue = Utils.valNull(_BoreHoleAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            // Values are compared as rendered strings: IsRequired true against a stored true adds
            // nothing, while true against false adds ",IsRequired=" and the new value.
            if(ChangedValue != Utils.valNull(OLD.IsRequired.ToString(CultureInfo.InvariantCulture), true)) FieldNamesForInsert += ",IsRequired=" + ChangedValue;
            //==
            ChangedValue = Utils.valNull(_BoreHoleAttachmentType.UpdatedBy.ToString(), true);
            if(ChangedValue != Utils.valNull(OLD.UpdatedBy.ToString(), true)) FieldNamesForInsert += ",UpdatedBy=" + ChangedValue;
            //==
            ChangedValue = Utils.valNull(Utils.ToDateString(_BoreHoleAttachmentType.UpdatedOn));
            if(ChangedValue != Utils.valNull(Utils.ToDateString(OLD.UpdatedOn))) FieldNamesForInsert += ",UpdatedOn=" + ChangedValue;
            //==
            ChangedValue = Utils.valNull(_BoreHoleAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(ChangedValue != Utils.valNull(OLD.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) FieldNamesForInsert += ",IsDeleted=" + ChangedValue;
            //==
            if (FieldNamesForInsert == "") return null;

            SqlDataReader Dr = await Utils.K("[ErpWeb.SP.BoreHoleAttachmentType.Insert]", FieldNamesForInsert.Substring(1), Values.Substring(1).Replace(", [", ", "));
            List<BoreHoleAttachmentType> _BoreHoleAttachmentType_New = DTO.BoreHoleAttachmentType(Dr);
            return _BoreHoleAttachmentType_New;
        }

        /// <summary>
        /// The BoreHoleAttachmentTypeOld call makes a missing, stale or refused row throw before
        /// Utils.M is reached; the int from Utils.M is returned unchanged.
        /// </summary>
        public static async Task<int> BoreHoleAttachmentTypeDelete(BoreHoleAttachmentType _BoreHoleAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_BoreHoleAttachmentType, Utils.CrudAction.Delete);
            string FieldNamesForInsert = "";
            BoreHoleAttachmentType Tmp_BoreHoleAttachmentType = await BoreHoleAttachmentTypeOld(_BoreHoleAttachmentType);
            BoreHoleAttachmentType OLD = Tmp_BoreHoleAttachmentType;
            Tmp_BoreHoleAttachmentType = null;

            string EntryID = _BoreHoleAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            // The key goes out as "[EntryID]=" plus the id; for example, 7 gives "[EntryID]=7"
            // after Substring(1).
            FieldNamesForInsert += ",[EntryID]=" + EntryID;

            int R = await Utils.M("[ErpWeb.SP.BoreHoleAttachmentType.Insert]", FieldNamesForInsert.Substring(1).Replace(", [", ", "));

            return R;
        }

        /// <summary>
        /// Loads the stored row by EntryID and throws unless exactly one comes back and its
        /// SysRowVersion equals the caller's, which catches changes made since the caller loaded
        /// the row.
        /// </summary>
        private static async Task<BoreHoleAttachmentType> BoreHoleAttachmentTypeOld(BoreHoleAttachmentType _BoreHoleAttachmentType)
        {
            List<BoreHoleAttachmentType> Found = await BoreHoleAttachmentType(_BoreHoleAttachmentType.EntryID);
            if (Found == null || Found.Count != 1) throw new Exception("Record not found");
            BoreHoleAttachmentType OLD = Found[0];
            if (OLD.SysRowVersion != _BoreHoleAttachmentType.SysRowVersion) throw new Exception("Record was changed by another user, please reload it");
            //==
            if (_BoreHoleAttachmentType.UpdatedBy.HasValue && OLD.CreatedBy.HasValue && OLD.CreatedBy.Value != _BoreHoleAttachmentType.UpdatedBy.Value)
            {
                // Any active Config row naming the updater as AdminUserID lets the change through
                // without the per-user check.
                List<Config> AdminConfig = await DTO.Config("EXEC [ErpWeb.SP.Config.Report] @AdminUserID=" + _BoreHoleAttachmentType.UpdatedBy.Value.ToString() + ", @IsActive=1");
                if (AdminConfig != null && AdminConfig.Count > 0) return OLD;

                List<UserData> Creator = await DTO.UserData("EXEC [ErpWeb.SP.UserData.All] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + OLD.CreatedBy.Value.ToString() + ", @PageNo=" + 1.ToString() + ", @RowsPerPage=" + 1.ToString());
                // The permission query runs only for a creator found active and not deleted. If
                // the creator lookup returns nothing, or an inactive or deleted user, the row is
                // returned with no further check.
                if (Creator != null && Creator.Count > 0 && Creator[0].IsActive && !Creator[0].IsDeleted)
                {
                    DataTable Dt = await Utils.GetDTAsync("SELECT [dbo].[CanEditEntryOf](" + _BoreHoleAttachmentType.UpdatedBy.Value.ToString() + ", " + OLD.CreatedBy.Value.ToString() + ")", false, "", "");
                    // dbo.CanEditEntryOf takes the updater and then the creator; a missing row or
                    // a first cell of "0" throws, and any other value allows the change.
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change a record created by another user");
                }
            }
            return OLD;
        }
        #endregion Put/Post/Delete
    }
    #endregion CRUD
}
