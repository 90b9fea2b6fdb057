/*
 * Reads VehicleUsage rows and inserts or updates VehicleUsageCategory rows. All of this goes
 * through query text handed to Utils.V, Utils.I or Utils.K and mapped by DTO. The read overloads
 * differ only in how they build the query: by EntryID, by EntryID and SysRowVersion, or as a page
 * from VehicleUsage.ALL with an optional order clause that a regular expression checks first.
 * Insert and Update run BusinessLogic.ValidateBeforePost first, then build separator-prefixed
 * clause strings whose leading separator is cut just before the call. GetRecordForUpdate holds the
 * reload, version and cross-user permission checks for a VehicleUsage row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ALL
        public static async Task<List<VehicleUsage>> VehicleUsage()
        {
            SqlDataReader dr = null;
            // First page with an empty search, Utils.PageNumberDefault and Utils.PageSizeDefault.
            dr = await Utils.V(ErpWeb.Services.Models.VehicleUsage.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleUsage(dr);
        }

        public static async Task<List<VehicleUsage>> VehicleUsage(int EntryID)
        {
            SqlDataReader dr = null;
            dr = await Utils.V("Select * From VehicleUsage Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleUsage(dr);
        }

        public static async Task<List<VehicleUsage>> VehicleUsage(string EntryID, string SysRowVersion)
        {
            int _EntryID=0;
            // The text "null", in any case, is accepted as it stands. Any other EntryID must parse
            // as an int, or the call throws before a query is built.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out _EntryID))
            {
                throw new Exception("Params:EntryID");
            }
            DateTime _SysRowVersion;
            // SysRowVersion follows the same rule: it must be "null" or a value DateTime.TryParse
            // accepts. The parsed value is discarded and the original text goes into the query.
            if (SysRowVersion.ToLower()!="null" && !DateTime.TryParse(SysRowVersion, out _SysRowVersion))
            {
                throw new Exception("Params:SysRowVersion");
            }
            SqlDataReader dr = null;
            // An EntryID of "null" becomes "EntryID IS NULL"; otherwise the validated text follows
            // "=", so "7" gives "EntryID=7".
            dr = await Utils.V("Select * From VehicleUsage Where EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : "=" + EntryID) + " and SysRowVersion='" + SysRowVersion + "'");
            return DTO.VehicleUsage(dr);
        }

        public static async Task<List<VehicleUsage>> VehicleUsage(string EntryID, int PageNo, int RowsPerPage)
        {
            SqlDataReader dr = null;
            dr = await Utils.V(ErpWeb.Services.Models.VehicleUsage.ALL(EntryID, PageNo, RowsPerPage));
            return DTO.VehicleUsage(dr);
        }

        public static async Task<List<VehicleUsage>> VehicleUsage(string EntryID, int PageNo, int RowsPerPage, string OrderBy)
        {
            // Allows an optional leading "Order By" and a comma-separated list of names made of
            // word characters, dots and brackets, each followed by at most one word such as Desc.
            // "Order By Name desc, [EntryID]" passes; "Name; x" throws. An empty OrderBy skips the
            // check and appends nothing.
            if (!string.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*(Order\s+By\s+)?[\w\.\[\]]+(\s+\w+)?(\s*,\s*[\w\.\[\]]+(\s+\w+)?)*\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("Params:OrderBy");
            }
            SqlDataReader dr = null;
            dr = await Utils.V(ErpWeb.Services.Models.VehicleUsage.ALL(EntryID, PageNo, RowsPerPage) + OrderBy);
            return DTO.VehicleUsage(dr);
        }

        public static async Task<List<VehicleUsage>> VehicleUsage(string EntryID, string OrderByField, int OrderByDir, int PageNo, int RowsPerPage)
        {
            // Only a single name of word characters, dots and brackets is accepted. OrderByDir 1
            // gives Desc and every other value gives Asc.
            if (!string.IsNullOrEmpty(OrderByField) && !Regex.IsMatch(OrderByField, @"^[\w\.\[\]]+$"))
            {
                throw new Exception("Params:OrderByField");
            }
            SqlDataReader dr = null;
            dr = await Utils.V(ErpWeb.Services.Models.VehicleUsage.ALL(EntryID, PageNo, RowsPerPage) + " Order By " + OrderByField + " " + (OrderByDir == 1 ? "Desc" : "Asc"));
            return DTO.VehicleUsage(dr);
        }

        #endregion
        #region Main
        private static async Task<VehicleUsage> GetRecordForUpdate(VehicleUsage aRecord)
        {
            // The stored row must exist exactly once; a missing id and duplicate rows both throw.
            var pOldList = await VehicleUsage(aRecord.EntryID);
            if (pOldList == null || pOldList.Count != 1)
            {
                throw new Exception("Record not found.");
            }
            VehicleUsage pOld = pOldList[0];
            // Refuses the change when the caller's SysRowVersion differs from the stored one.
            if (pOld.SysRowVersion != aRecord.SysRowVersion)
            {
                throw new Exception("Record has been changed by another user.");
            }

            // The permission checks below run only when the updater and the stored creator are
            // both known and differ.
            if (aRecord.UpdatedBy.HasValue && pOld.CreatedBy.HasValue && pOld.CreatedBy.Value != aRecord.UpdatedBy.Value)
            {
                var config = await DTO.Config("Where ConfigKey='SuperUser' and ConfigValue='" + aRecord.UpdatedBy.Value.ToString() + "'");
                // A SuperUser config row whose value equals the updater's id returns the stored
                // row at once, skipping the user and dbo.CanUserEditFor checks.
                if (config != null && config.Count > 0)
                {
                    return pOld;
                }

                var users = await DTO.UserData("?CurrentUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&EntryID=" + pOld.CreatedBy.Value.ToString() + "&PageNo=" + 1.ToString() + "&RowsPerPage=" + 1.ToString());
                // Only an active, non-deleted creator record leads to the dbo.CanUserEditFor
                // check. Otherwise the stored row is returned unchanged.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("Select dbo.CanUserEditFor(" + aRecord.UpdatedBy.Value.ToString() + ", " + pOld.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No row, or a first value of "0", throws. Any other value lets the change go
                    // ahead.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }

            return pOld;
        }

        public static async Task<List<VehicleUsageCategory>> Insert(VehicleUsageCategory aRecord)
        {
            //Validation/Business Logic
            await BusinessLogic.ValidateBeforePost(aRecord, Utils.CrudAction.Create);

            // Four builders grow in step: Cols holds column names, Values their values, Sets the
            // column=value pairs, and Where a match on UsageCategoryName and ParentFK only. Each
            // piece starts with its separator, which is cut before the call.
            string Cols = "";
            string Where = "";
            string Value = "";
            string Values = "";
            string Sets = "";

            Value = Utils.valNull(aRecord.UsageCategoryName);
            Where = Where + " and UsageCategoryName=" + Value;
            Values = Values + ", " + Value;
            Cols = Cols + ", UsageCategoryName";
            Sets = Sets + ", UsageCategoryName=" + Value;

            Value = Utils.valNull(aRecord.ParentFK.ToString(), true);
            Where = Where + " and ParentFK=" + Value;
            Values = Values + ", " + Value;
            Cols = Cols + ", ParentFK";
            Sets = Sets + ", ParentFK=" + Value;

            Value = Utils.valNull(aRecord.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Cols = Cols + ", CreatedBy";
            Sets = Sets + ", CreatedBy=" + Value;

            Value = Utils.valNull(Utils.ToDateString(aRecord.CreatedOn));
            Values = Values + ", " + Value;
            Cols = Cols + ", CreatedOn";
            Sets = Sets + ", CreatedOn=" + Value;

            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever the
            // caller's record holds.
            Value = "null";
            Values = Values + ", " + Value;
            Cols = Cols + ", UpdatedBy";
            Sets = Sets + ", UpdatedBy=" + Value;

            Value = "null";
            Values = Values + ", " + Value;
            Cols = Cols + ", UpdatedOn";
            Sets = Sets + ", UpdatedOn=" + Value;

            Value = "0";
            Values = Values + ", " + Value;
            Cols = Cols + ", IsDeleted";
            Sets = Sets + ", IsDeleted=" + Value;

            // Substring(2) drops the leading ", " and Substring(5) the leading " and ". If
            // ParentFK is rendered as null, "ParentFK=null" in the match becomes "ParentFK is
            // null".
            var dr = await Utils.I("VehicleUsageCategory", Cols.Substring(2), Values.Substring(2), Sets.Substring(2), Where.Substring(5).Replace("=null", " is null"));

            return DTO.VehicleUsageCategory(dr);

        }

        public static async Task<List<VehicleUsageCategory>> Update(VehicleUsageCategory aRecord)
        {
            //Validation/Business Logic
            await BusinessLogic.ValidateBeforePost(aRecord, Utils.CrudAction.Edit);

            string Sets = "";
            string Where = "";
            string Value = "";
            string OldValue = "";

            // pOld comes from Authorize, and its fields are the baseline for the change detection
            // below.
            var pOld = await Authorize(aRecord);

            Value = Utils.valNull(aRecord.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The where clause matches on EntryID alone; EntryID is never compared and never
            // placed in Sets.
            Where = Where + " and EntryID=" + Value;

            Value = Utils.valNull(aRecord.UsageCategoryName);
            OldValue = Utils.valNull(pOld.UsageCategoryName);
            // A column joins Sets only when its new valNull text differs from the stored text, so
            // unchanged columns are not rewritten.
            if (Value != OldValue) Sets = Sets + ", UsageCategoryName=" + Value;

            Value = Utils.valNull(aRecord.ParentFK.ToString(), true);
            OldValue = Utils.valNull(pOld.ParentFK.ToString(), true);
            if (Value != OldValue) Sets = Sets + ", ParentFK=" + Value;

            Value = Utils.valNull(aRecord.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(pOld.UpdatedBy.ToString(), true);
            if (Value != OldValue) Sets = Sets + ", UpdatedBy=" + Value;

            Value = Utils.valNull(Utils.ToDateString(aRecord.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(pOld.UpdatedOn));
            if (Value != OldValue) Sets = Sets + ", UpdatedOn=" + Value;

            Value = Utils.valNull(aRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(pOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue) Sets = Sets + ", IsDeleted=" + Value;

            // When no column differs, no update call is made and the result is null rather than an
            // empty list.
            if (Sets == "")
            {
                return null;
            }

            var dr = await Utils.K("VehicleUsageCategory", Sets.Substring(2), Where.Substring(5).Replace("=null", " is null"));

            return DTO.VehicleUsageCategory(dr);

        }
        #endregion
    }
}
