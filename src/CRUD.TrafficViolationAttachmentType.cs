/*
 * Reads and writes TrafficViolationAttachmentType rows with SQL text built by concatenation. The
 * readers hand a select to MyCode.Utils.V and map the result with
 * DTO.TrafficViolationAttachmentType. Each private writer starts with
 * BusinessLogic.ValidateBeforePost for its action. The edit and delete writers then call
 * CheckRecordBeforePost, which throws if the row is missing, has changed since it was read, or
 * belongs to another user the caller may not edit. The insert and update lists are gathered with a
 * leading separator that is stripped just before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TrafficViolationAttachmentType>> TrafficViolationAttachmentType()
        {
            return DTO.TrafficViolationAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.TrafficViolationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<TrafficViolationAttachmentType>> TrafficViolationAttachmentType(string KeyWord, int DisplayStart, int DisplayLength)
        {
            return DTO.TrafficViolationAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.TrafficViolationAttachmentType.ALL(KeyWord, DisplayStart, DisplayLength)));
        }

        /// <summary>
        /// Returns only active, undeleted rows, filtered by the IsRequired number as given; for
        /// example, 1 yields "... AND [IsRequired] = 1".
        /// </summary>
        public static async Task<List<TrafficViolationAttachmentType>> TrafficViolationAttachmentType(int IsRequired)
        {
            return DTO.TrafficViolationAttachmentType(await MyCode.Utils.V("SELECT * FROM [dbo].[TrafficViolationAttachmentType] WHERE [IsDeleted] = 0 AND [IsActive] = 1 AND [IsRequired] = " + IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TrafficViolationAttachmentType>> TrafficViolationAttachmentType(string TrafficViolationAttachmentTypeName)
        {
            // The literal text "null", in any letter case, asks for rows whose name IS NULL, so it
            // bypasses the 150-character limit. Any other name longer than 150 characters throws
            // before querying.
            if (TrafficViolationAttachmentTypeName.ToLower() != "null" && TrafficViolationAttachmentTypeName.Length > 150) throw new Exception("TrafficViolationAttachmentTypeName length is exceeded 150.");
            return DTO.TrafficViolationAttachmentType(await MyCode.Utils.V(@"SELECT * FROM [dbo].[TrafficViolationAttachmentType] WHERE [IsDeleted] = 0 AND [IsActive] = 1 AND [TrafficViolationAttachmentTypeName]" + (TrafficViolationAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(TrafficViolationAttachmentTypeName))));
        }

        /// <summary>
        /// Builds an insert from N. KEYVALUECOLUMN lists the columns, valueword their values in the
        /// same order, and NEEDEQUAL the same pairs as "column = value". EXIST holds only the name
        /// condition, which becomes the last argument to MyCode.Utils.I.
        /// </summary>
        private static async Task<List<TrafficViolationAttachmentType>> ValidateBeforePostTrafficViolationAttachmentType(TrafficViolationAttachmentType N)
        {
            await BusinessLogic.ValidateBeforePost(N, MyCode.Utils.CrudAction.Create);

            string KEYVALUECOLUMN = "";
            string EXIST = "";
            string keyword = "";
            string valueword = "";
            string NEEDEQUAL = "";

            keyword = MyCode.Utils.valNull(N.TrafficViolationAttachmentTypeName); EXIST += " AND [TrafficViolationAttachmentTypeName] = " + keyword; valueword += ", " + keyword; KEYVALUECOLUMN += ", [TrafficViolationAttachmentTypeName]"; NEEDEQUAL += ", [TrafficViolationAttachmentTypeName] = " + keyword;
            keyword = MyCode.Utils.valNull(N.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture),true); valueword += ", " + keyword; KEYVALUECOLUMN += ", [IsRequired]"; NEEDEQUAL += ", [IsRequired] = " + keyword;
            keyword = (MyCode.Utils.valNull(N.CreatedBy.ToString(),true)); valueword += ", " + keyword; KEYVALUECOLUMN += ", [CreatedBy]"; NEEDEQUAL += ", [CreatedBy] = " + keyword;
            keyword = (MyCode.Utils.valNull(MyCode.Utils.ToDateString(N.CreatedOn))); valueword += ", " + keyword; KEYVALUECOLUMN += ", [CreatedOn]"; NEEDEQUAL += ", [CreatedOn] = " + keyword;
            // New rows always get null UpdatedBy and UpdatedOn and an IsDeleted of 0, whatever N
            // holds.
            keyword = "null"; valueword += ", " + keyword; KEYVALUECOLUMN += ", [UpdatedBy]"; NEEDEQUAL += ", [UpdatedBy] = " + keyword;
            keyword = "null"; valueword += ", " + keyword; KEYVALUECOLUMN += ", [UpdatedOn]"; NEEDEQUAL += ", [UpdatedOn] = " + keyword;
            keyword = "0"; valueword += ", " + keyword; KEYVALUECOLUMN += ", [IsDeleted]"; NEEDEQUAL += ", [IsDeleted] = " + keyword;

            // Substring(2) drops the leading ", " of each list and Substring(5) drops the leading
            // " AND ". Replace then removes every "[" from the condition, so " AND
            // [TrafficViolationAttachmentTypeName] = X" becomes
            // "TrafficViolationAttachmentTypeName] = X".
            return DTO.TrafficViolationAttachmentType(await MyCode.Utils.I(MyCode.Utils.ErpDB.Erp.ToString(), KEYVALUECOLUMN.Substring(2), valueword.Substring(2), NEEDEQUAL.Substring(2), EXIST.Substring(5).Replace("[","")));
        }

        /// <summary>
        /// Builds an update that contains only changed fields. The comparison baseline comes from
        /// CheckRecordBeforePost, so that call must run first. CreatedBy and CreatedOn are never
        /// put into the SET list.
        /// </summary>
        private static async Task<List<TrafficViolationAttachmentType>> ValidateBeforePutTrafficViolationAttachmentType(TrafficViolationAttachmentType M)
        {
            await BusinessLogic.ValidateBeforePost(M, MyCode.Utils.CrudAction.Edit);

            string NEEDEQUAL = "";
            string EXIST = "";
            string keyword = "";
            string keywordBefore = "";

            TrafficViolationAttachmentType RecordBeforePost = await CheckRecordBeforePost(M);

            // EntryID only locates the row and is never added to NEEDEQUAL.
            keyword = MyCode.Utils.valNull(M.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); EXIST += " AND [EntryID] = " + keyword;
            keyword = MyCode.Utils.valNull(M.TrafficViolationAttachmentTypeName); keywordBefore = MyCode.Utils.valNull(RecordBeforePost.TrafficViolationAttachmentTypeName); if (keyword != keywordBefore) NEEDEQUAL += ", [TrafficViolationAttachmentTypeName] = " + keyword;
            keyword = MyCode.Utils.valNull(M.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true); keywordBefore = MyCode.Utils.valNull(RecordBeforePost.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (keyword != keywordBefore) NEEDEQUAL += ", [IsRequired] = " + keyword;
            keyword = MyCode.Utils.valNull(M.UpdatedBy.ToString(), true); keywordBefore = MyCode.Utils.valNull(RecordBeforePost.UpdatedBy.ToString(), true); if (keyword != keywordBefore) NEEDEQUAL += ", [UpdatedBy] = " + keyword;
            keyword = MyCode.Utils.valNull(MyCode.Utils.ToDateString(M.UpdatedOn)); keywordBefore = MyCode.Utils.valNull(MyCode.Utils.ToDateString(RecordBeforePost.UpdatedOn)); if (keyword != keywordBefore) NEEDEQUAL += ", [UpdatedOn] = " + keyword;
            keyword = MyCode.Utils.valNull(M.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); keywordBefore = MyCode.Utils.valNull(RecordBeforePost.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (keyword != keywordBefore) NEEDEQUAL += ", [IsDeleted] = " + keyword;

            // With no changed field the method returns null instead of calling MyCode.Utils.K.
            // This also keeps Substring(2) from throwing on an empty string.
            if (NEEDEQUAL == "") return null;

            return DTO.TrafficViolationAttachmentType(await MyCode.Utils.K(MyCode.Utils.ErpDB.Erp.ToString(), NEEDEQUAL.Substring(2), EXIST.Substring(5).Replace("[","")));
        }

        /// <summary>
        /// Deletes by EntryID. RecordBeforePost is not read further, but obtaining it runs the
        /// existence, row version and ownership checks, which throw before MyCode.Utils.M is
        /// reached.
        /// </summary>
        private static async Task<int> ValidateBeforeDelTrafficViolationAttachmentType(TrafficViolationAttachmentType D)
        {
            await BusinessLogic.ValidateBeforePost(D, MyCode.Utils.CrudAction.Delete);

            string EXIST = "";
            string keyword = "";

            TrafficViolationAttachmentType RecordBeforePost = await CheckRecordBeforePost(D);

            keyword = D.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(keyword)) { keyword = "null"; } EXIST += " AND [EntryID] = " + keyword;

            return await MyCode.Utils.M(MyCode.Utils.ErpDB.Erp.ToString(), EXIST.Substring(5).Replace("[",""));
        }

        /// <summary>
        /// Shared guard for the edit and delete writers. Each failure throws, so callers never get
        /// a partial result.
        /// </summary>
        private static async Task<TrafficViolationAttachmentType> CheckRecordBeforePost(TrafficViolationAttachmentType R)
        {
            List<TrafficViolationAttachmentType> Records = DTO.TrafficViolationAttachmentType(await MyCode.Utils.V("SELECT * FROM [dbo].[TrafficViolationAttachmentType] WHERE [EntryID] = " + R.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            if (Records == null || Records.Count != 1) throw new Exception("The record was not found.");

            TrafficViolationAttachmentType RecordBeforePost = Records[0];
            // The caller's SysRowVersion must match the stored one, so a stale copy is refused
            // instead of overwriting a newer change.
            if (RecordBeforePost.SysRowVersion != R.SysRowVersion) throw new Exception("The record was changed by another user.");

            // Ownership rules apply only when R.UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (R.UpdatedBy.HasValue && RecordBeforePost.CreatedBy.HasValue && RecordBeforePost.CreatedBy.Value != R.UpdatedBy.Value)
            {
                List<Config> ConfigList = await DTO.Config("[UserEntryID] = " + R.UpdatedBy.Value.ToString() + " AND [IsDeleted] = 0");
                // An undeleted Config row for the updating user ends the check and allows the
                // change.
                if (ConfigList != null && ConfigList.Count > 0) return RecordBeforePost;

                // The creator is looked up using the session's user and session ids, with the text
                // "null" used when a session value is missing, and a one-row window.
                List<UserData> Users = await DTO.UserData("[SessionUserEntryID] = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND [SessionID] = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " AND [EntryID] = " + RecordBeforePost.CreatedBy.Value.ToString() + " AND [DisplayStart] = " + 1.ToString() + " AND [DisplayLength] = " + 1.ToString());
                // If the creator is not found, is inactive or is deleted, no permission check runs
                // and the change is allowed.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Permission = await MyCode.Utils.GetDTAsync("SELECT [dbo].[CanEditRecordOf](" + R.UpdatedBy.Value.ToString() + ", " + RecordBeforePost.CreatedBy.Value.ToString() + ")", false, "", "");
                    // [dbo].[CanEditRecordOf] receives the updater first and then the creator. A
                    // missing result or a "0" refuses the change.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change a record of another user.");
                }
            }

            return RecordBeforePost;
        }

    }
}
