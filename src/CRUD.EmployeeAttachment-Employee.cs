/*
 * Reads employees and attachments through Employee.ALL and writes EmployeeAttachment rows. Every
 * write first runs BusinessLogic.ValidateBeforePost with the matching action. POST builds column,
 * value, "column=value" and key lists for Utils.I. PUT sends to Utils.K only the columns whose
 * literal differs from the stored row. DELETE passes an EntryID condition to Utils.M. PUT and
 * DELETE first call EmployeeAttachmentCheck, which reloads the row, rejects a changed
 * SysRowVersion and runs ownership checks when the editor is not the creator.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// EmployeeAttachment
        /// </summary>
        public static async Task<List<EmployeeAttachment>> EmployeeAttachment(int ec)
        {
            // Adds conditions that begin with " and " to Employee.ALL: only non-deleted
            // attachments whose EmployeeFK equals the argument. The reader is mapped with the
            // attachment DTO, not the employee one.
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.Employee.ALL(" and EmployeeAttachment.IsDeleted = 0 and EmployeeAttachment.EmployeeFK = " + ec.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return DTO.EmployeeAttachment(sdr);
        }

        /// <summary>
        /// EmployeeAttachment
        /// </summary>
        public static async Task<List<Employee>> EmployeeAttachment(string q, string o, int d, int ps, int pn)
        {
            // Employee.ALL receives the page number before the page size, the reverse of this
            // overload's parameter order. o and d are appended after single spaces, with d in
            // invariant-culture form.
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.Employee.ALL(q, pn, ps) + " " + o + " " + d.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.Employee(sdr);
        }

        /// <summary>
        /// EmployeeAttachment
        /// </summary>
        public static async Task<List<Employee>> EmployeeAttachment(string q, int ps, int pn, string o)
        {
            // o must pass IsFilterCondition and is appended directly, with no separator.
            if (!IsFilterCondition(o)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.Employee.ALL(q, pn, ps) + o);
            return DTO.Employee(sdr);
        }

        /// <summary>
        /// EmployeeAttachment
        /// </summary>
        public static async Task<List<Employee>> EmployeeAttachment(string q, int ps, int pn)
        {
            // Plain paging call; pn goes before ps, as in the other overloads.
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.Employee.ALL(q, pn, ps));
            return DTO.Employee(sdr);
        }

        /// <summary>
        /// POST
        /// </summary>
        public static async Task<List<EmployeeAttachment>> POST(EmployeeAttachment item)
        {
            /// VALIDATE IF APPLICABLE
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            /// create and execute sql statement
            var cols = "";
            // vals holds literals in the same order as cols, cf holds "[Column]=value" pairs and
            // key holds " and [Column]=value" terms. List entries begin with ", " and key entries
            // with " and "; Substring(2) and Substring(5) remove these prefixes at the end.
            var vals = "";
            var val = "";
            var key = "";
            var cf = "";///confirm insert/update

            // EmployeeFK is the only column added to key, so the key passed to Utils.I is a single
            // "[EmployeeFK]=..." condition.
            val = Utils.valNull(item.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            key += " and [EmployeeFK]=" + val;
            vals += ", " + val;
            cf += ", [EmployeeFK]=" + val;
            cols += ", [EmployeeFK]";

            val = Utils.valNull(item.Filename);
            vals += ", " + val;
            cf += ", [Filename]=" + val;
            cols += ", [Filename]";

            val = Utils.valNull(item.FileSize.ToString(), true);
            vals += ", " + val;
            cf += ", [FileSize]=" + val;
            cols += ", [FileSize]";

            val = Utils.valNull(item.MimeType);
            vals += ", " + val;
            cf += ", [MimeType]=" + val;
            cols += ", [MimeType]";

            val = Utils.valNull(item.Notes);
            vals += ", " + val;
            cf += ", [Notes]=" + val;
            cols += ", [Notes]";

            val = Utils.valNull(item.AttachmentType.ToString(), true);
            vals += ", " + val;
            cf += ", [AttachmentType]=" + val;
            cols += ", [AttachmentType]";

            val = Utils.valNull(item.CreatedBy.ToString(), true);
            vals += ", " + val;
            cf += ", [CreatedBy]=" + val;
            cols += ", [CreatedBy]";

            val = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            vals += ", " + val;
            cf += ", [CreatedOn]=" + val;
            cols += ", [CreatedOn]";


            // UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0, whatever the
            // item holds.
            val = "NULL";
            vals += ", " + val;
            cf += ", [UpdatedBy]=" + val;
            cols += ", [UpdatedBy]";

            val = "NULL";
            vals += ", " + val;
            cf += ", [UpdatedOn]=" + val;
            cols += ", [UpdatedOn]";

            val = "0";
            vals += ", " + val;
            cf += ", [IsDeleted]=" + val;
            cols += ", [IsDeleted]";

            // The table name is bracketed, and the key text is passed without any NULL
            // replacement.
            SqlDataReader sdr = await Utils.I(
                    "[EmployeeAttachment]",
                    cols.Substring(2),
                    vals.Substring(2),
                    cf.Substring(2),
                    key.Substring(5)
                );
            return DTO.EmployeeAttachment(sdr);
        }

        /// <summary>
        /// PUT
        /// </summary>
        public static async Task<List<EmployeeAttachment>> PUT(EmployeeAttachment item)
        {
            /// VALIDATE IF APPLICABLE
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            /// GET EXISTING RECORD
            string vals = "";
            string cols = "";
            // Throws on a missing row, a version mismatch or a failed permission check; r is the
            // stored row used as the comparison baseline.
            EmployeeAttachment r = await EmployeeAttachmentCheck(item);

            // Here cols holds the EntryID condition for the WHERE part, and vals collects the SET
            // list.
            var ec = Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cols += ", [EntryID]=" + ec;

            var ef = Utils.valNull(item.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            var rf = Utils.valNull(r.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each column is added to vals only when its literal differs from the stored row's
            // literal.
            if (ef != rf) vals += ", [EmployeeFK]=" + ef;

            ef = Utils.valNull(item.Filename);
            rf = Utils.valNull(r.Filename);
            if (ef != rf) vals += ", [Filename]=" + ef;

            ef = Utils.valNull(item.FileSize.ToString(), true);
            rf = Utils.valNull(r.FileSize.ToString(), true);
            if (ef != rf) vals += ", [FileSize]=" + ef;

            ef = Utils.valNull(item.MimeType);
            rf = Utils.valNull(r.MimeType);
            if (ef != rf) vals += ", [MimeType]=" + ef;

            ef = Utils.valNull(item.Notes);
            rf = Utils.valNull(r.Notes);
            if (ef != rf) vals += ", [Notes]=" + ef;

            ef = Utils.valNull(item.AttachmentType.ToString(), true);
            rf = Utils.valNull(r.AttachmentType.ToString(), true);
            if (ef != rf) vals += ", [AttachmentType]=" + ef;

            // UpdatedBy and UpdatedOn are compared like the other columns, so they are written
            // only when the caller sends values that differ.
            ef = Utils.valNull(item.UpdatedBy.ToString(), true);
            rf = Utils.valNull(r.UpdatedBy.ToString(), true);
            if (ef != rf) vals += ", [UpdatedBy]=" + ef;

            ef = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            rf = Utils.valNull(Utils.ToDateString(r.UpdatedOn));
            if (ef != rf) vals += ", [UpdatedOn]=" + ef;

            ef = Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            rf = Utils.valNull(r.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ef != rf) vals += ", [IsDeleted]=" + ef;


            // If no column changed, no statement runs and null is returned.
            if (vals == "") return null;

            // Substring(2) removes the leading ", " from both the SET list and the EntryID
            // condition.
            SqlDataReader sdr = await Utils.K("[EmployeeAttachment]", vals.Substring(2), cols.Substring(2));
            return  DTO.EmployeeAttachment(sdr);
        }

        /// <summary>
        /// DELETE
        /// </summary>
        public static async Task<int> DELETE(EmployeeAttachment item)
        {
            /// VALIDATE IF APPLICABLE
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            /// GET EXISTING RECORD
            string vals = "";
            string cols = "";
            // The stored record is loaded only for its checks; any exception they raise stops the
            // delete.
            EmployeeAttachment r = await EmployeeAttachmentCheck(item);
            
            // For id 42, vals becomes ", [EntryID]=42", and Substring(2) turns that into
            // "[EntryID]=42" for Utils.M.
            cols =  item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(cols)) cols = "NULL";
            vals += ", [EntryID]=" + cols;

            int dx = await Utils.M("[EmployeeAttachment]", vals.Substring(2));
            // Returns the integer from Utils.M unchanged.
            return dx;
        }

        /// <summary>
        /// A
        /// </summary>
        private static async Task<EmployeeAttachment> EmployeeAttachmentCheck(EmployeeAttachment item)
        {
            /// get entire existing record
            EmployeeAttachment r;
            // Passes item.EntryID to the EmployeeAttachment(int) overload. Anything other than
            // exactly one row throws the coded exception.
            List<EmployeeAttachment> returnValues = await EmployeeAttachment(item.EntryID);
            if (returnValues != null && returnValues.Count == 1) r = returnValues[0]; else throw new Exception("SR-EWE-001-00-55161");/// Concurrency violation: no rows or multiple rows were encountered while validating record version. Contact IT Help Desk for assistance.

            /// raise exception for invalid version
            if (r.SysRowVersion != item.SysRowVersion) throw new Exception("SR-EWE-001-00-55232");/// Concurrency violation: "system row version not matching. Probably someone else update same records at the same time. Please refresh your browser and try again. Contact IT Help Desk for assistance.";

            List<Config> cfg;
            // o is true only when UpdatedBy and the stored CreatedBy both have values and those
            // values differ. Otherwise the record is returned with no further checks.
            bool o = item.UpdatedBy.HasValue && r.CreatedBy.HasValue && r.CreatedBy.Value != item.UpdatedBy.Value;
            if (o)
            {
                // A non-deleted Config entry that names this update right with the updater's id as
                // its value lets the change proceed.
                cfg = await DTO.Config("  and Config.IsDeleted = 0 and Config.Name = 'CAN:UPDATE:EMPLOYEEATTACHMENT:NOT-OWNED-RECORD[ITEMRIGHT]'  and Config.Value = " + item.UpdatedBy.Value.ToString() + " ");
                if (cfg == null || cfg.Count == 0)
                {
                    // Without that entry, a UserData row is looked up from the session's user id
                    // and session id and the creator's id, and it must be active and not deleted.
                    // When a session value is missing, the text NULL is used in its place.
                    List<UserData> u = await DTO.UserData(" where UserData.EntryId = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and UserData.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'  and UserData.GroupFK = " + r.CreatedBy.Value.ToString() + " and UserData.IsActive = " + 1.ToString() + " and UserData.IsDeleted = " + 0.ToString());
                    if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                    {
                        // When such a user row exists, dbo.FnGroupIDL2 is evaluated for the
                        // updater and the creator. No rows, or a first value of "0", throws the
                        // coded exception.
                        DataTable dt = await Utils.GetDTAsync("select dbo.FnGroupIDL2(" + item.UpdatedBy.Value.ToString() + ", " + r.CreatedBy.Value.ToString() + ", 1 ) res ", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("SR-EWE-001-00-24055");
                    }
                }
            }

            return r;
        }
    }
}
