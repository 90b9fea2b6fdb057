/*
 * Deletes, checks and reads attachment type rows, and creates MissingItemType rows. The delete and
 * the update elsewhere in this class both depend on CheckMissingItemReportAttachmentType, which
 * loads the stored row by EntryID, compares SysRowVersion and runs up to three user and role
 * queries when someone other than the creator edits. The read overloads differ only in the
 * condition appended to a base query, and each result goes through DTO. CreateMissingItemType
 * builds column, value, set and filter lists in parallel before one Utils.I call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.Web;
using System.IO;

using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region MissingItemReportAttachmentType
        public static async Task<int> DeleteMissingItemReportAttachmentType(MissingItemReportAttachmentType data)
        {
            // Validation runs before the stored row is checked.
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);

            var Where = "";
            var valID = "";

            // The check throws on a missing row, a version mismatch or a denied permission, so the
            // delete never runs in those cases.
            var fdata = await CheckMissingItemReportAttachmentType(data);

            valID = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valID)) valID = "NULL";
            Where = Where + " AND [EntryID]=" + valID;

            // Substring(5) strips the leading " AND ", leaving "[EntryID]=12" for EntryID 12.
            return await Utils.M("MissingItemReportAttachmentType", Where.Substring(5).Replace("[", "["));
        }

        private static async Task<MissingItemReportAttachmentType> CheckMissingItemReportAttachmentType(MissingItemReportAttachmentType data)
        {
            // The int overload below reads by EntryID; exactly one row must come back.
            var list = await MissingItemReportAttachmentType(data.EntryID);

            if (list == null || list.Count != 1)
                throw new Exception("Record not found");

            var fdata = list[0];

            // A SysRowVersion different from the stored one throws before any permission query.
            if (fdata.SysRowVersion != data.SysRowVersion)
                throw new Exception("You are attempting to save data that was previously modified.\n Please reload the page, take note of your changes \n, then try again");

            // The user and role queries run only when UpdatedBy and the stored CreatedBy are both
            // set and differ.
            if ((data.UpdatedBy.HasValue && fdata.CreatedBy.HasValue) && (fdata.CreatedBy.Value != data.UpdatedBy.Value))
            {
                // If the updater's id has a users row with IsDeleted null, the remaining checks
                // are skipped and the stored row is returned.
                var CS1 = await DTO.Config("select top 1 EntryID from users where EntryID=" + data.UpdatedBy.Value.ToString() + " and IsDeleted is null");
                if (CS1 == null || CS1.Count == 0)
                {
                    // Otherwise looks up a Userrole row for the session user and session id whose
                    // RoleEntryID equals the creator's id, with allow 1 and active.
                    var CS2 = await DTO.UserData("select top 1 UserEntryID from [Userrole] where UserEntryID= " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " and RoleEntryID=" + fdata.CreatedBy.Value.ToString() + " and allow=" + 1.ToString() + " and IsDeleted is null and IsActive=" + 1.ToString() + "");

                    // The third query runs only when that row exists, is active and is not
                    // deleted; otherwise the stored row is returned.
                    if (CS2 != null && CS2.Count > 0 && CS2[0].IsActive == true && CS2[0].IsDeleted != true)
                    {
                        var CS3 = await Utils.GetDTAsync("select isnull(allow,0) from [Userrole] where UserEntryID= " + data.UpdatedBy.Value.ToString() + " and RoleEntryID=" + fdata.CreatedBy.Value.ToString() + " and allow=1 and IsDeleted is null", false, "", "");
                        // A null table, no row, or a first value whose text is "False" throws the
                        // permission error.
                        if (CS3 == null || CS3.Rows.Count == 0 || CS3.Rows[0][0].ToString() == "False")
                            throw new Exception("No Permission,Sorry! Can't Edit THE Record");
                        CS3 = null;
                    }
                    CS1 = null;
                    CS2 = null;
                }
            }

            return fdata;
        }

        public static async Task<List<MissingItemReportAttachmentType>> MissingItemReportAttachmentType()
        {
            // Uses an empty condition with the default page number and page size.
            return DTO.MissingItemReportAttachmentType(await Utils.V(Models.MissingItemReportAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<MissingItemReportAttachmentType>> MissingItemReportAttachmentType(int EntryID)
        {
            return DTO.MissingItemReportAttachmentType(await Utils.V("SELECT * FROM [MissingItemReportAttachmentType] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<MissingItemReportAttachmentType>> MissingItemReportAttachmentType(string NameEN)
        {
            // "all" in any case selects every row with no WHERE clause; any other name over 150
            // characters throws.
            if (NameEN.ToLower() != "all" && NameEN.Length > 150)
                throw new Exception("Invalid NameEN");

            // E.g. "All" gives the bare SELECT, while "Box" gives a WHERE on NameEN.
            return DTO.MissingItemReportAttachmentType(await Utils.V("SELECT * FROM [MissingItemReportAttachmentType]" + (NameEN.ToLower() != "all" ? " WHERE [NameEN] = " + Utils.SingleQuotesExceptNull(NameEN) : "")));
        }
        public static async Task<List<MissingItemReportAttachmentType>> MissingItemReportAttachmentType(string QueryString, int skip, int take)
        {
            return DTO.MissingItemReportAttachmentType(await Utils.V(Models.MissingItemReportAttachmentType.ALL(QueryString, skip, take)));
        }
        public static async Task<List<MissingItemReportAttachmentType>> MissingItemReportAttachmentType(string QueryString, string FieldName, int firstEntryId, int skip, int take)
        {
            // FieldName must pass IsColumnName; e.g. "EntryID" with 100 appends " AND
            // EntryID>=100".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.MissingItemReportAttachmentType(await Utils.V(Models.MissingItemReportAttachmentType.ALL(QueryString, skip, take) + " AND " + FieldName + ">=" + firstEntryId.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<MissingItemReportAttachmentType>> MissingItemReportAttachmentType(string QueryString, int skip, int take, string Filter)
        {
            // Filter is appended with no separator, so it must pass IsFilterCondition and bring
            // its own leading text.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.MissingItemReportAttachmentType(await Utils.V(Models.MissingItemReportAttachmentType.ALL(QueryString, skip, take) + Filter));
        }
        #endregion

        #region MissingItemType
        public static async Task<List<MissingItemType>> CreateMissingItemType(MissingItemType data)
        {
            // Validation runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);

            var Fields = "";
            var Filter = "";
            var Values = "";
            var Columns = "";

            var valMissingItemTypeName = "";
            var valCreatedBy = "";
            var valCreatedOn = "";
            var valUpdatedBy = "";
            var valIsDeleted = "";
            var valSysRowVersion = "";

            // The type name is the only column in Filter, so the name alone forms the match
            // condition.
            valMissingItemTypeName = ErpWeb.Services.MyCode.Utils.valNull(data.MissingItemTypeName);
            Filter = Filter + " AND [MissingItemTypeName]=" + valMissingItemTypeName;
            Values = Values + ", " + valMissingItemTypeName;
            Fields += ", [MissingItemTypeName]";
            Columns = Columns + ", [MissingItemTypeName]=" + valMissingItemTypeName;

            valCreatedBy = ErpWeb.Services.MyCode.Utils.valNull(data.CreatedBy.ToString(), true);
            Values = Values + ", " + valCreatedBy;
            Fields += ", [CreatedBy]";
            Columns = Columns + ", [CreatedBy]=" + valCreatedBy;

            valCreatedOn = ErpWeb.Services.MyCode.Utils.valNull(ToDateString(data.CreatedOn));
            Values = Values + ", " + valCreatedOn;
            Fields += ", [CreatedOn]";
            Columns = Columns + ", [CreatedOn]=" + valCreatedOn;

            // UpdatedBy, IsDeleted and SysRowVersion take fixed values NULL, 0 and 1 whatever the
            // incoming object holds.
            valUpdatedBy = "NULL";
            Values = Values + ", " + valUpdatedBy;
            Fields += ", [UpdatedBy]";
            Columns = Columns + ", [UpdatedBy]=" + valUpdatedBy;

            valIsDeleted = "0";
            Values = Values + ", " + valIsDeleted;
            Fields += ", [IsDeleted]";
            Columns = Columns + ", [IsDeleted]=" + valIsDeleted;

            valSysRowVersion = "1";
            Values = Values + ", " + valSysRowVersion;
            Fields += ", [SysRowVersion]";
            Columns = Columns + ", [SysRowVersion]=" + valSysRowVersion;

            // Fields and Values lose their leading ", ", Columns too, and Filter loses " AND ",
            // before all four go to Utils.I in that order.
            return DTO.MissingItemType(await Utils.I("MissingItemType", Fields.Substring(2), Values.Substring(2), Columns.Substring(2), Filter.Substring(5).Replace("[", "[")));
        }
        #endregion


    }
}
