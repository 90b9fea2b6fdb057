/*
 * Reads, edits and deletes rows of dbo.tbMergeRequestEmployee, always turning the returned
 * SqlDataReader into a list through DTO.MergeRequestEmployee. Post and Put share one path:
 * BusinessLogic.ValidateBeforePost runs first, then PreSubmitCheck reloads the stored row, insists
 * on a matching SysRowVersion and applies an access check when the editor is not the creator. Post
 * compares every field of the incoming object with that stored copy and sends only the differing
 * ones, plus the key, to sp_UpdateMergeRequestEmployee through Utils.K. Put, documented as delete,
 * sends only the key to the same procedure through Utils.M and returns its count. The GetEC
 * overloads filter the listing by a caller clause, by name or id, or by creator and status.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Get EC by entry id
        /// </summary>
        /// <param name="entryId"></param>
        /// <returns></returns>
        public static async Task<List<MergeRequestEmployee>> MergeRequestEmployee(int entryId)
        {
            // The id is bound as the @EntryID parameter, not written into the text, and
            // PreSubmitCheck relies on this overload to fetch the stored copy it compares against.
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.tbMergeRequestEmployee WHERE EntryID=@EntryID", new SqlParameter("@EntryID", entryId));
            return DTO.MergeRequestEmployee(dr);
        }

        public static async Task<List<MergeRequestEmployee>> MergeRequestEmployee()
        {
            // An empty filter with Utils' default page number and size asks
            // MergeRequestEmployee.ALL for the default page of the listing.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.MergeRequestEmployee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MergeRequestEmployee(dr);
        }

        /// <summary>
        /// Update entry
        /// </summary>
        /// <param name="mre"></param>
        /// <returns></returns>
        public static async Task<List<MergeRequestEmployee>> Post(MergeRequestEmployee mre)
        {
            //validate before post
            await BusinessLogic.ValidateBeforePost(mre, Utils.CrudAction.Edit);

            // PreSubmitCheck throws when the row is missing or duplicated, when its SysRowVersion
            // differs, or when the access check fails, so nothing below runs against stale data;
            // the stored copy it returns is the "before" side of every comparison.
            MergeRequestEmployee eobj = await PreSubmitCheck(mre);
            MergeRequestEmployee obj = eobj;
            eobj = null;

            // OldValStr gathers "Column = value" pairs for changed fields, each prefixed with
            // DBOps.parSep; SoFar gathers the key in the same way.
            string OldValStr = ""; string SoFar = "";
            string X1 = ""; string X2 = "";


            // operation starts now
            X1 = Utils.valNull(mre.EntryID.ToString(CultureInfo.InvariantCulture), true); // primary key

            // Only the key goes into SoFar; before the call, SoFar loses its first five characters
            // and gets a comma after each DBOps.PPostF.
            SoFar += DBOps.parSep + X1;

            // Both sides pass through the same Utils.valNull formatting, so the comparison is
            // between the texts that would be sent and not between raw values; only a difference
            // appends the incoming value.
            X1 = Utils.valNull(mre.OldEmployeeFullName); X2 = Utils.valNull(obj.OldEmployeeFullName);
            if (X1 != X2) { OldValStr += DBOps.parSep + "OldEmployeeFullName = " + X1; }

            X1 = Utils.valNull(mre.NewEmployeeFullName); X2 = Utils.valNull(obj.NewEmployeeFullName);
            if (X1 != X2) { OldValStr += DBOps.parSep + "NewEmployeeFullName = " + X1; }

            // Numbers are formatted with InvariantCulture on both sides so the current culture
            // cannot make equal values compare as different.
            X1 = Utils.valNull(mre.OldEntryId.ToString(CultureInfo.InvariantCulture), true); X2 = Utils.valNull(obj.OldEntryId.ToString(CultureInfo.InvariantCulture), true);
            if (X1 != X2) { OldValStr += DBOps.parSep + "OldEntryId = " + X1; }

            X1 = Utils.valNull(mre.NewEntryId.ToString(CultureInfo.InvariantCulture), true); X2 = Utils.valNull(obj.NewEntryId.ToString(CultureInfo.InvariantCulture), true);
            if (X1 != X2) { OldValStr += DBOps.parSep + "NewEntryId = " + X1; }

            X1 = Utils.valNull(mre.ReasonForMerge); X2 = Utils.valNull(obj.ReasonForMerge);
            if (X1 != X2) { OldValStr += DBOps.parSep + "ReasonForMerge = " + X1; }

            // Both sides of ReviewedBy use the same plain ToString() with valNull's second
            // argument set to true, the form every non-text field here uses.
            X1 = Utils.valNull(mre.ReviewedBy.ToString(), true); X2 = Utils.valNull(obj.ReviewedBy.ToString(), true);
            if (X1 != X2) { OldValStr += DBOps.parSep + "ReviewedBy = " + X1; }

            // Dates are put through Utils.ToDateString on both sides first, so two values with the
            // same date text count as unchanged.
            X1 = Utils.valNull(Utils.ToDateString(mre.ReviewedOn)); X2 = Utils.valNull(Utils.ToDateString(obj.ReviewedOn));
            if (X1 != X2) { OldValStr += DBOps.parSep + "ReviewedOn = " + X1; }

            X1 = Utils.valNull(mre.ApprovedBy.ToString(), true); X2 = Utils.valNull(obj.ApprovedBy.ToString(), true);
            if (X1 != X2) { OldValStr += DBOps.parSep + "ApprovedBy = " + X1; }

            X1 = Utils.valNull(Utils.ToDateString(mre.ApprovedOn)); X2 = Utils.valNull(Utils.ToDateString(obj.ApprovedOn));
            if (X1 != X2) { OldValStr += DBOps.parSep + "ApprovedOn = " + X1; }

            X1 = Utils.valNull(mre.UpdatedBy.ToString(), true); X2 = Utils.valNull(obj.UpdatedBy.ToString(), true);
            if (X1 != X2) { OldValStr += DBOps.parSep + "UpdatedBy = " + X1; }

            X1 = Utils.valNull(Utils.ToDateString(mre.UpdatedOn)); X2 = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            if (X1 != X2) { OldValStr += DBOps.parSep + "UpdatedOn = " + X1; }

            X1 = Utils.valNull(mre.IsDeleted.ToString(CultureInfo.InvariantCulture), true); X2 = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (X1 != X2) { OldValStr += DBOps.parSep + "IsDeleted = " + X1; }


            // EmployeeQueriesFK is compared like the other ids; any change is appended after
            // IsDeleted.
            X1 = Utils.valNull(mre.EmployeeQueriesFK.ToString(), true); X2 = Utils.valNull(obj.EmployeeQueriesFK.ToString(), true);
            if (X1 != X2) { OldValStr += DBOps.parSep + "EmployeeQueriesFK = " + X1; }


            // With no differing field nothing is sent and the method returns null rather than an
            // empty list, so callers must treat null as "nothing to save".
            if (OldValStr == "")
            {
                return null;
            }

            // The change list loses its first two characters and the key string its first five,
            // then both go with the procedure name to Utils.K, whose reader becomes the returned
            // list.
            SqlDataReader dr = await Utils.K("sp_UpdateMergeRequestEmployee", OldValStr.Substring(2),
                        SoFar.Substring(5).Replace(DBOps.PPostF, DBOps.PPostF + ","));
            return DTO.MergeRequestEmployee(dr);
        }



        /// <summary>
        /// Delete entry
        /// </summary>
        /// <param name="mre"></param>
        /// <returns></returns>
        public static async Task<int> Put(MergeRequestEmployee mre)
        {
            //validate before delete
            await BusinessLogic.ValidateBeforePost(mre, Utils.CrudAction.Delete);

            // Run for its checks: it throws on a missing row, a changed SysRowVersion or a failed
            // access check before anything is sent.
            MergeRequestEmployee eobj = await PreSubmitCheck(mre);
            MergeRequestEmployee obj = eobj;
            eobj = null;

            string SoFar = "";
            string X1 = "";


            // operation starts now
            X1 = mre.EntryID.ToString(CultureInfo.InvariantCulture); // primary key
            if (String.IsNullOrEmpty(X1)) { X1 = "null"; }
            SoFar += DBOps.parSep + X1;

            // Only the key is passed; the method returns the number Utils.M reports.
            int rows = await Utils.M("sp_UpdateMergeRequestEmployee",
                       SoFar.Substring(5).Replace(DBOps.PPostF, DBOps.PPostF + ","));

            return rows;
        }


        /// <summary>
        /// check if current entry is valid to be submitted
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static async Task<MergeRequestEmployee> PreSubmitCheck(MergeRequestEmployee e)
        {
            // Reloads through the parameterised EntryID overload.
            List<MergeRequestEmployee> found = await MergeRequestEmployee(e.EntryID);
            // Zero rows and more than one row both throw, so the copy returned is always the
            // single stored row.
            if (found == null || found.Count != 1) { throw new Exception(""); }
            MergeRequestEmployee obj = found[0];

            // The SysRowVersion the caller read must equal the stored one; if the row was written
            // since, the save is refused.
            if (obj.SysRowVersion != e.SysRowVersion) { throw new Exception("Someone has modified this record since it was last read. The entry ID is: "); }
            // The access check runs only when the incoming UpdatedBy and the stored CreatedBy are
            // both set and differ; creators editing their own row skip it.
            if (e.UpdatedBy.HasValue && obj.CreatedBy.HasValue)
            {
                if (obj.CreatedBy.Value != e.UpdatedBy.Value)
                {
                    // Any Config row with UserGroupID=5 for the updating user lets the edit
                    // through with no further checks.
                    List<Config> ls = await DTO.Config("UserGroupID=5 AND GroupEntryID=" + e.UpdatedBy.Value.ToString() + "");
                    if (ls == null || ls.Count == 0)
                    {


                        //did create
                        List<UserData> uDL = await DTO.UserData(" AND UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ";SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ";dbTimeout=" + obj.CreatedBy.Value.ToString() + ";LastPageNo=" + 1.ToString() + ";LastPageSize=" + 1.ToString());
                        // The Employees lookup happens only when the session's user data is found,
                        // active and not deleted; otherwise the stored copy is returned without
                        // error.
                        if (uDL != null && uDL.Count > 0 && uDL[0].IsActive && !uDL[0].IsDeleted)
                        {
                            // Takes the newest Employees EntryID whose UpdatedBy and CreatedBy
                            // match these users and whose EmpName is that fixed text.
                            DataTable audit = await Utils.GetDTAsync("SELECT TOP (1) EntryID FROM dbo.Employees WHERE (UpdatedBy = " + e.UpdatedBy.Value.ToString() + ") AND (CreatedBy = " + obj.CreatedBy.Value.ToString() + ") " +
                                "AND (EmpName = 'Auto System User 5') ORDER BY EntryID DESC");

                            // Throws when that lookup finds nothing or its EntryID reads "1".
                            if (audit == null || audit.Rows.Count == 0 || audit.Rows[0][0].ToString() == "1") { throw new Exception("This is a system entry and is not editable."); }
                        }
                    }
                }
            }
            return obj;
        }



        /// <summary>
        /// Get Sp for EC
        /// </summary>
        /// <param name="whr"></param>
        /// <param name="PageNo"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static async Task<List<MergeRequestEmployee>> GetEC(string whr, int PageNo, int PageSize)
        {
            // The caller's whr is passed unchanged to ALL together with the paging values.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.MergeRequestEmployee.ALL(whr, PageNo, PageSize));
            return DTO.MergeRequestEmployee(dr);
        }

        public static async Task<List<MergeRequestEmployee>> GetEC(string EmpName, string EntryId)
        {
            // Each argument must be the text "null" in any case or parse as an int; for example
            // "12" and "NULL" pass, while "abc" throws.
            if ((EmpName.ToLower() != "null") && !int.TryParse(EmpName, out int l)) { throw new Exception("Entry Id is not in a valid format"); }
            if ((EntryId.ToLower() != "null") && !int.TryParse(EntryId, out l)) { throw new Exception("Employee name is not in a valid format"); }
            // Both values are written into the WHERE clause exactly as received.
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.tbMergeRequestEmployee WHERE 1=1 AND (EmpName= '" + EmpName + "' OR EntryID=" + EntryId);
            return DTO.MergeRequestEmployee(dr);
        }



        /// <summary>
        /// Get EC by user and status
        /// </summary>
        /// <param name="whr"></param>
        /// <param name="UserEntryId"></param>
        /// <param name="status"></param>
        /// <param name="PageNo"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static async Task<List<MergeRequestEmployee>> GetEC(string whr, string UserEntryId, int status, int PageNo, int PageSize)
        {
            string createdBy;
            // Normalises the user id: " 42 " parses to 42 under NumberStyles.Integer and becomes
            // "42", " Null " becomes "null", and null or "abc" throws.
            if (int.TryParse(UserEntryId, NumberStyles.Integer, CultureInfo.InvariantCulture, out int userId))
            {
                createdBy = userId.ToString(CultureInfo.InvariantCulture);
            }
            else if (UserEntryId != null && UserEntryId.Trim().ToLower() == "null")
            {
                createdBy = "null";
            }
            else
            {
                throw new Exception("User entry id is not in a valid format");
            }
            // The creator and status conditions are appended after the text ALL returns, with
            // status formatted in InvariantCulture.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.MergeRequestEmployee.ALL(whr, PageNo, PageSize) + " AND (CreatedBy = " + createdBy + ") AND (Status=" + status.ToString(CultureInfo.InvariantCulture));
            return DTO.MergeRequestEmployee(dr);
        }
    }
}
