/*
 * Reads WeddingAttachment rows through several query forms and creates, edits and deletes
 * WeddingAttachmentType rows. The three WeddingAttachmentType write methods share one name and
 * differ by parameter list: one argument creates, an added int edits, an added bool deletes. Edit
 * and delete first call CheckBeforeChange, which reloads the stored type row through the
 * parameterized lookup and enforces row-version and cross-user rules. Write SQL is built as text
 * and passed to Utils.I, K and M, with "=NULL" in the WHERE text turned into " IS NULL".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Selects
        public static async Task<List<WeddingAttachment>> WeddingAttachment(string HLNumber, string Role)
        {
            // HLNumber must be "null" in any letter case or parse as an int, and it is inserted
            // unquoted, so "12" yields "dbo.sp_WeddingAttachment_List 12,".
            if (HLNumber.ToLower() != "null" && !int.TryParse(HLNumber, out int hLNumber)) throw new Exception("ERR_WEDDINGID");
            // Role is limited to 250 characters unless it is "null", and is quoted through
            // SingleQuotesExceptNull.
            if (Role.ToLower() != "null" && Role.Length > 250) throw new Exception("ERR_ROLE");

            SqlDataReader dr = await Utils.V("dbo.sp_WeddingAttachment_List " + HLNumber + "," + Utils.SingleQuotesExceptNull(Role));
            return DTO.WeddingAttachment(dr);
        }

        public static async Task<List<WeddingAttachment>> WeddingAttachment(string Role, int Status, int EntryID)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WeddingAttachment.ALL(Role, Status, EntryID));
            return DTO.WeddingAttachment(dr);
        }

        public static async Task<List<WeddingAttachment>> WeddingAttachment(string Role, int Status, int EntryID, string SubCode)
        {
            // SubCode must pass IsFilterCondition before it is appended directly to the query
            // text.
            if (!IsFilterCondition(SubCode)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WeddingAttachment.ALL(Role, Status, EntryID) + SubCode);
            return DTO.WeddingAttachment(dr);
        }

        public static async Task<List<WeddingAttachment>> WeddingAttachment(string Role, string ORDER, int PageSize, int Status, int EntryID)
        {
            // ORDER is placed between single spaces as given and followed by PageSize in invariant
            // culture.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WeddingAttachment.ALL(Role, Status, EntryID) + " " + ORDER + " " + PageSize.ToString(CultureInfo.InvariantCulture));
            return DTO.WeddingAttachment(dr);
        }

        /// <summary>
        /// A call with only a WeddingAttachmentType matches this overload rather than the edit one,
        /// because C# prefers the candidate that omits no optional parameter.
        /// </summary>
        public static async Task<List<WeddingAttachmentType>> WeddingAttachmentType(WeddingAttachmentType param)
        {
            await BusinessLogic.ValidateBeforePost(param, Utils.CrudAction.Create);

            string cols = "";
            string vals = "";
            string where = "";
            string set = "";
            string val = "";

            // Only the name enters the WHERE text passed to Utils.I.
            val = Utils.valNull(param.WeddingAttachmentTypeName);
            where = where + " AND [WeddingAttachmentTypeName]=" + val;
            vals = vals + ", " + val;
            cols = cols + ", [WeddingAttachmentTypeName]";
            set = set + ", [WeddingAttachmentTypeName]=" + val;

            val = Utils.valNull(param.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            vals = vals + ", " + val;
            cols = cols + ", [IsRequired]";
            set = set + ", [IsRequired]=" + val;

            val = Utils.valNull(param.CreatedBy.ToString(), true);
            vals = vals + ", " + val;
            cols = cols + ", [CreatedBy]";
            set = set + ", [CreatedBy]=" + val;

            val = Utils.valNull(Utils.ToDateString(param.CreatedOn));
            vals = vals + ", " + val;
            cols = cols + ", [CreatedOn]";
            set = set + ", [CreatedOn]=" + val;

            // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0 regardless of the
            // caller's values.
            val = "null";
            vals = vals + ", " + val;
            cols = cols + ", [UpdatedBy]";
            set = set + ", [UpdatedBy]=" + val;

            val = "null";
            vals = vals + ", " + val;
            cols = cols + ", [UpdatedOn]";
            set = set + ", [UpdatedOn]=" + val;

            val = "0";
            vals = vals + ", " + val;
            cols = cols + ", [IsDeleted]";
            set = set + ", [IsDeleted]=" + val;

            // where starts with " AND " and Substring(5) removes exactly those five characters. A
            // name rendered as NULL turns "[WeddingAttachmentTypeName]=NULL" into
            // "[WeddingAttachmentTypeName] IS NULL". The replacement is case-sensitive and applies
            // only to the WHERE text.
            SqlDataReader dr = await Utils.I("dbo.WeddingAttachmentType", cols.Substring(2), vals.Substring(2), set.Substring(2),
                where.Substring(5).Replace("=NULL", " IS NULL"));

            return DTO.WeddingAttachmentType(dr);
        }

        /// <summary>
        /// The _Edit argument only selects this overload; every int value leads to the same edit.
        /// </summary>
        public static async Task<List<WeddingAttachmentType>> WeddingAttachmentType(WeddingAttachmentType param, int _Edit = 0)
        {
            await BusinessLogic.ValidateBeforePost(param, Utils.CrudAction.Edit);

            string set = "";
            string par = "";
            string val = "";
            // CheckBeforeChange throws before any SQL is built if the row is missing, its version
            // differs or cross-user editing is refused.
            WeddingAttachmentType compareTo = await CheckBeforeChange(param);

            val = Utils.valNull(param.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // With EntryID 5, par becomes " AND [EntryID]=5" and Substring(5) later leaves
            // "[EntryID]=5".
            par = par + " AND [EntryID]=" + val;


            // Only name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted are compared, and each is
            // added to set only when its rendered text differs from the stored row's.
            val = Utils.valNull(param.WeddingAttachmentTypeName);
            if (val != Utils.valNull(compareTo.WeddingAttachmentTypeName))
                set = set + ", [WeddingAttachmentTypeName]=" + val;

            val = Utils.valNull(param.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (val != Utils.valNull(compareTo.IsRequired.ToString(CultureInfo.InvariantCulture), true))
                set = set + ", [IsRequired]=" + val;

            val = Utils.valNull(param.UpdatedBy.ToString(), true);
            if (val != Utils.valNull(compareTo.UpdatedBy.ToString(), true))
                set = set + ", [UpdatedBy]=" + val;

            val = Utils.valNull(Utils.ToDateString(param.UpdatedOn));
            if (val != Utils.valNull(Utils.ToDateString(compareTo.UpdatedOn)))
                set = set + ", [UpdatedOn]=" + val;

            val = Utils.valNull(param.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != Utils.valNull(compareTo.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
                set = set + ", [IsDeleted]=" + val;

            // With no differences, null is returned and no update runs.
            if (set == "") return null;

            SqlDataReader dr = await Utils.K("dbo.WeddingAttachmentType", set.Substring(2), par.Substring(5).Replace("=NULL", " IS NULL"));

            return DTO.WeddingAttachmentType(dr);
        }

        /// <summary>
        /// Selected by passing a bool; the value of _Delete does not change what happens.
        /// </summary>
        public static async Task<int> WeddingAttachmentType(WeddingAttachmentType param, bool _Delete)
        {
            await BusinessLogic.ValidateBeforePost(param, Utils.CrudAction.Delete);

            string par = "";
            string val = "";
            // Called for its exceptions, which stop the delete before Utils.M runs.
            WeddingAttachmentType compareTo = await CheckBeforeChange(param);

            val = param.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val))
                val = "null";

            par = par + " AND [EntryID]=" + val;
            int dr = await Utils.M("dbo.WeddingAttachmentType", par.Substring(5).Replace("=NULL", " IS NULL"));

            return dr;
        }

        private static async Task<WeddingAttachmentType> CheckBeforeChange(WeddingAttachmentType param)
        {
            // Reloads the stored row and throws ERR_NOT_FOUND unless exactly one exists.
            List<WeddingAttachmentType> list = await WeddingAttachmentType(param.EntryID);
            if (list == null || list.Count != 1) throw new Exception("ERR_NOT_FOUND");

            WeddingAttachmentType current = list[0];
            // ERR_ROW_VERSION signals that the stored row changed after the caller read it.
            if (current.SysRowVersion != param.SysRowVersion) throw new Exception("ERR_ROW_VERSION");

            // Cross-user rules apply only when editor and creator are both set and differ.
            if (param.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != param.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("dbo.sp_Config_List @UserEntryID=" + param.UpdatedBy.Value.ToString() + ", @Key='AllowEditOthers'");
                // Any config row returned for the editor under the AllowEditOthers key allows the
                // change at once.
                if (config != null && config.Count > 0)
                    return current;

                List<UserData> users = await DTO.UserData("dbo.sp_UserData_List @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                    "', @EntryID=" + current.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());

                // fn_CanEditRecord is asked only when the creator's user record is active and not
                // deleted; a result of "0" or no row throws ERR_NOT_ALLOWED.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditRecord(" + param.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("ERR_NOT_ALLOWED");
                }
            }

            return current;
        }
        #endregion

        public static async Task<List<WeddingAttachmentType>> WeddingAttachmentType(int EntryID)
        {
            // EntryID travels as a SqlParameter rather than as text, and the reader is mapped
            // straight to a list.
            return DTO.WeddingAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbWeddingAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
