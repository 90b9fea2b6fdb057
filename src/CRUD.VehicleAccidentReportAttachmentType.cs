/*
 * Reads VehicleAccidentReportAttachmentType rows by id, by name, or by page with a filter and
 * optional, pattern-checked ordering. E edits a row and D deletes one by id. Both first call
 * BusinessLogic.ValidateBeforePost, then VehicleAccidentReportAttachmentTypeCheck. That check
 * reloads the stored row, enforces SysRowVersion and, for a non-creator, checks config, user and
 * group rows. It throws to stop the write, so it must run before Utils.K or Utils.M. E compares
 * each editable field against the stored copy and sends only the changed assignments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD 
    {

        
        #region VehicleAccidentReportAttachmentType


        public async static Task<List<VehicleAccidentReportAttachmentType>> VehicleAccidentReportAttachmentType()
        {
            // An empty filter with the default page number and page size from Utils.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleAccidentReportAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleAccidentReportAttachmentType(dr);
        }
        
        public async static Task<List<VehicleAccidentReportAttachmentType>> VehicleAccidentReportAttachmentType(int EntryID)
        {
            // This is the reload used by VehicleAccidentReportAttachmentTypeCheck, which requires
            // exactly one row back.
            SqlDataReader dr = await Utils.V("Select * from vehicleaccidentreportattachmenttype Where EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VehicleAccidentReportAttachmentType(dr);
        }

        public async static Task<List<VehicleAccidentReportAttachmentType>> VehicleAccidentReportAttachmentType(string VehicleAccidentReportAttachmentTypeName)
        {
            // The text "null" in any case searches with IS NULL. Other names longer than 150
            // characters throw, and a null argument throws on ToLower.
            if (VehicleAccidentReportAttachmentTypeName.ToLower() != "null" && VehicleAccidentReportAttachmentTypeName.Length > 150)
                throw new Exception("Length of URL bigger than limit.");
            SqlDataReader dr = await Utils.V("Select * from vehicleaccidentreportattachmenttype Where VehicleAccidentReportAttachmentTypeName" + (VehicleAccidentReportAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(VehicleAccidentReportAttachmentTypeName)));
            return DTO.VehicleAccidentReportAttachmentType(dr);
        }

        
        public async static Task<List<VehicleAccidentReportAttachmentType>> VehicleAccidentReportAttachmentType(string Filter, string orderCol, int order, int PageFrom, int PageTo)
        {
            // orderCol may hold only word characters, dots and square brackets. An empty orderCol
            // skips the check.
            if (!string.IsNullOrEmpty(orderCol) && !Regex.IsMatch(orderCol, @"^[\w\.\[\]]+$"))
                throw new ArgumentException("Invalid order column.");
            // order is formatted as an invariant integer and placed after the column name.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleAccidentReportAttachmentType.ALL(Filter, PageFrom, PageTo) + " Order by " + orderCol + " " + order.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VehicleAccidentReportAttachmentType(dr);
        }

        
        public async static Task<List<VehicleAccidentReportAttachmentType>> VehicleAccidentReportAttachmentType(string Filter, int PageFrom, int PageTo)
        {
            // The filter and page bounds go to ALL unchanged.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleAccidentReportAttachmentType.ALL(Filter, PageFrom, PageTo));
            return DTO.VehicleAccidentReportAttachmentType(dr);
        }

        public async static Task<List<VehicleAccidentReportAttachmentType>> VehicleAccidentReportAttachmentType(string Filter, int PageFrom, int PageTo, string OrderBy)
        {
            // OrderBy may be blank, or an optional "order by" followed by comma-separated column
            // names, each with an optional asc or desc, matched case-insensitively. Example:
            // "order by Name desc, EntryID" passes; "Name(1)" throws because parentheses are not
            // allowed.
            if (!string.IsNullOrWhiteSpace(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*(?:order\s+by\s+)?[\w\.\[\]]+(?:\s+(?:asc|desc))?(?:\s*,\s*[\w\.\[\]]+(?:\s+(?:asc|desc))?)*\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Invalid order by clause.");
            // The checked OrderBy text is appended after ALL's text with no separator, so it must
            // supply its own leading space or keyword.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleAccidentReportAttachmentType.ALL(Filter, PageFrom, PageTo) + OrderBy);
            return DTO.VehicleAccidentReportAttachmentType(dr);
        }

        public async static Task<int> D(VehicleAccidentReportAttachmentType Input)
        {
            // The Delete validation and the Check call both come before Utils.M. A failure in
            // either throws, so no delete is sent.
            await BusinessLogic.ValidateBeforePost(Input, Utils.CrudAction.Delete);
            string Logs = "";
            string EntryID = "";
            // Throws on a missing row, a stale SysRowVersion or a refused cross-user change.
            VehicleAccidentReportAttachmentType old = await CRUD.VehicleAccidentReportAttachmentTypeCheck(Input);
            EntryID = Input.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
                EntryID = "null";
            // Logs starts with a newline that Substring(1) drops. Inner newlines become " and ",
            // so EntryID 7 gives the single condition "EntryID = 7".
            Logs = Logs + "\nEntryID = " + EntryID;
            // Returns the integer that Utils.M gives back for the table and condition.
            int dr = await Utils.M("vehicleaccidentreportattachmenttype", Logs.Substring(1).Replace("\n", " and "));
            return dr;
        }

        /// <summary>
        /// Returns null, not an empty list, when no field changed, so callers must check for null.
        /// </summary>
        public async static Task<List<VehicleAccidentReportAttachmentType>> E(VehicleAccidentReportAttachmentType Input)
        {
            await BusinessLogic.ValidateBeforePost(Input, Utils.CrudAction.Edit);
            string Logs = "";
            string Where = "";
            string Value = "";
            string Db_Value = "";
            // The stored copy is the baseline for every comparison below.
            VehicleAccidentReportAttachmentType old = await CRUD.VehicleAccidentReportAttachmentTypeCheck(Input);
            // Where holds only the EntryID condition; edited values never go into it.
            Value = Utils.valNull(Input.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where = Where + "\nEntryID = " + Value;
            // Each field is formatted the same way for the input and the stored copy, and only
            // differing ones are added. Example: stored IsRequired False and input True add
            // "IsRequired = " with the valNull form of "True".
            Value = Utils.valNull(Input.VehicleAccidentReportAttachmentTypeName);
            Db_Value = Utils.valNull(old.VehicleAccidentReportAttachmentTypeName);
            if (Value != Db_Value)
                Logs = Logs + "\nVehicleAccidentReportAttachmentTypeName = " + Value;
            Value = Utils.valNull(Input.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Db_Value = Utils.valNull(old.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Value != Db_Value)
                Logs = Logs + "\nIsRequired = " + Value;
            // UpdatedBy is nullable and formatted without a culture; null becomes an empty string
            // before valNull.
            Value = Utils.valNull(Input.UpdatedBy.ToString(), true);
            Db_Value = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (Value != Db_Value)
                Logs = Logs + "\nUpdatedBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(Input.UpdatedOn));
            Db_Value = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (Value != Db_Value)
                Logs = Logs + "\nUpdatedOn = " + Value;
            Value = Utils.valNull(Input.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Db_Value = Utils.valNull(old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Value != Db_Value)
                Logs = Logs + "\nIsDeleted = " + Value;
            // No difference means no write at all.
            if (Logs == "")
            {
                return null;
            }
            else
            {

                // Logs keeps its inner newlines between assignments after the first one is
                // dropped. Only Where has its newlines turned into " and ".
                SqlDataReader dr = await Utils.K("vehicleaccidentreportattachmenttype", Logs.Substring(1), Where.Substring(1).Replace("\n", " and "));
                return DTO.VehicleAccidentReportAttachmentType(dr);
            }
        }

        /// <summary>
        /// Returns the stored row after three gates: exactly one row, a matching SysRowVersion, and
        /// permission when the updater is not the creator.
        /// </summary>
        public async static Task<VehicleAccidentReportAttachmentType> VehicleAccidentReportAttachmentTypeCheck(VehicleAccidentReportAttachmentType Input)
        {
            List<VehicleAccidentReportAttachmentType> list = await CRUD.VehicleAccidentReportAttachmentType(Input.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("Cant retrieve created item.");
            VehicleAccidentReportAttachmentType requested = list[0];
            // A mismatch throws before any permission query is sent.
            if (requested.SysRowVersion != Input.SysRowVersion)
                throw new Exception("Item has been updated by some other users! Your update cant be save.");
            // The permission queries run only when both ids are set and differ.
            if (Input.UpdatedBy.HasValue && requested.CreatedBy.HasValue && requested.CreatedBy.Value != Input.UpdatedBy.Value)
            {
                // Any config row whose EntityType equals the updater id skips the user and group
                // checks entirely.
                var sysConfigs = await DTO.Config(" Where EntityType = '" + Input.UpdatedBy.Value.ToString() + "'");
                if (sysConfigs == null || sysConfigs.Count == 0)
                {
                    // Missing session values become the text "null". The group check runs only
                    // when an active, non-deleted user row comes back; otherwise the stored row is
                    // returned without refusal.
                    var users = await DTO.UserData(" top 1 * from sysuser where EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " and userid = " + requested.CreatedBy.Value.ToString() + " and IsActive =  " + 1.ToString() + " and IsDeleted = " + 0.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive == true && users[0].IsDeleted == false)
                    {
                        // Joins the updater's user row to its group and requires the group EntryID
                        // to equal the creator id. It refuses on no row or a first value of "0".
                        DataTable dtm = await Utils.GetDTAsync("Select 1 from sysuser left join sysgroup on sysgroup.EntryID = sysuser.GroupID where sysuser.EntryID = " + Input.UpdatedBy.Value.ToString() + " and sysgroup.EntryID = " + requested.CreatedBy.Value.ToString() + " and sysuser.IsActive = 1 and sysuser.IsDeleted = 0 and sysgroup.IsActive = 1 and sysgroup.IsDeleted = 0", false, "", "");
                        if (dtm == null || dtm.Rows.Count == 0 || dtm.Rows[0][0].ToString() == "0")
                            throw new Exception("Not Authorized to update!");
                        dtm = null;
                    }
                    users = null;
                }
                sysConfigs = null;
            }

            // Callers use this row as the baseline for field comparison.
            return requested;
        }


        
        #endregion

    }
}
