/*
 * Reads pickup-detail rows from V_PickupDetails and changes them after concurrency and ownership
 * checks. Each read overload builds a query, either through PickupDetailsExtra.ALL or as a direct
 * SELECT, runs it with Utils.V and maps the reader with DTO.PickupDetailsExtra. Delete and save
 * both validate first and then call GetPickupDetailsExtra. That method returns the stored row only
 * if exactly one exists, its SysRowVersion matches the caller's copy, and the owner check passes.
 * Save sends only changed columns to Utils.K; delete sends an EntryID filter to Utils.M.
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
        public static async Task<List<PickupDetailsExtra>> PickupDetailsExtra()
        {
            // Returns the first page, using the default page number and size from Utils and an
            // empty condition.
            SqlDataReader rdr = await Utils.V(Models.PickupDetailsExtra.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PickupDetailsExtra(rdr);
        }

        public static async Task<List<PickupDetailsExtra>> PickupDetailsExtra(int id)
        {
            // TOP 1 means this overload yields at most one row, which GetPickupDetailsExtra
            // depends on when it requires exactly one.
            SqlDataReader rdr = await Utils.V("SELECT TOP 1 * FROM V_PickupDetails WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.PickupDetailsExtra(rdr);
        }

        public static async Task<List<PickupDetailsExtra>> PickupDetailsExtra(string EntryID)
        {
            // Only "0" skips the integer check. Any other text must parse as an int, so "15"
            // passes and "15;x" throws "Invalid ID!". A null EntryID throws a
            // NullReferenceException at ToLower.
            if (EntryID.ToLower() != "0")
            {
                if (!int.TryParse(EntryID, out int id))
                {
                    throw new Exception("Invalid ID!");
                }
            }
            SqlDataReader rdr = await Utils.V("SELECT * FROM V_PickupDetails WHERE EntryID = " + EntryID);
            return DTO.PickupDetailsExtra(rdr);
        }

        public static async Task<List<PickupDetailsExtra>> PickupDetailsExtra(string C, int p, int r)
        {
            SqlDataReader rdr = await Utils.V(Models.PickupDetailsExtra.ALL(C, p, r));
            return DTO.PickupDetailsExtra(rdr);
        }

        public static async Task<List<PickupDetailsExtra>> PickupDetailsExtra(string C, string orderby, int userEntryID, int p, int r)
        {
            // orderby is checked by IsFilterCondition before it is placed after ORDER BY. The
            // owner condition is joined to the ALL text with AND, so it relies on that text ending
            // inside a condition that AND can extend.
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(Models.PickupDetailsExtra.ALL(C, p, r) + " AND OWNER_TypeEntryID=" + userEntryID.ToString(CultureInfo.InvariantCulture) + " ORDER BY " + orderby);
            return DTO.PickupDetailsExtra(rdr);
        }

        public static async Task<List<PickupDetailsExtra>> PickupDetailsExtra(string C, int p, int r, string suffix)
        {
            // The suffix is appended after the ALL text only when IsFilterCondition accepts it.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(Models.PickupDetailsExtra.ALL(C, p, r) + suffix);
            return DTO.PickupDetailsExtra(rdr);
        }

        public static async Task<PickupDetailsExtra> GetPickupDetailsExtra(PickupDetailsExtra p)
        {
            // p.EntryID is an int, so this calls the TOP 1 overload. An empty result or any other
            // count throws.
            List<PickupDetailsExtra> oldR = await PickupDetailsExtra(p.EntryID);
            if (oldR == null || oldR.Count != 1)
                throw new Exception("Error fetching Old data!");

            PickupDetailsExtra old = oldR[0];
            // A SysRowVersion different from the one the caller read means the row changed in the
            // meantime, so the save or delete is refused.
            if (old.SysRowVersion != p.SysRowVersion)
                throw new Exception("Data has changed, fetch fresh data before save!");

            //-START: Check if User is OWNER or not
            if (p.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != p.UpdatedBy.Value)
            {
                // If the editing user has any Config row named UserTypeEntryID, the rest of the
                // check is skipped and the stored row is returned.
                List<Config> cfgs = await DTO.Config("UserEntryID=" + p.UpdatedBy.Value.ToString() + " AND Name='UserTypeEntryID'");
                if (cfgs == null || cfgs.Count == 0)
                {
                    // Looks up the current session user's row for the record's creator, with menu
                    // and app entry IDs fixed at 1. Missing session values default to "0".
                    string sql =
                        "SELECT Owner FROM V_UserData WHERE UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                        " AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                        " AND UserEntryID=" + old.CreatedBy.Value.ToString() +
                        " AND MenuEntryID=" + 1.ToString() +
                        " AND AppEntryID=" + 1.ToString();

                    List<UserData> ud = await DTO.UserData(sql);
                    // Only an active, non-deleted user-data row leads to the membership test.
                    // Otherwise the method falls through and returns the stored row.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        //reject all other requests!
                        DataTable dt = await Utils.GetDTAsync("SELECT IsMemberOf FROM V_User WHERE UserEntryID=" + p.UpdatedBy.Value.ToString() + " AND IsMemberOf LIKE (SELECT IsMemberOf FROM V_User WHERE UserEntryID=" + old.CreatedBy.Value.ToString() + ")", false, "", "");
                        // The edit is refused when no V_User row matches, or when the first column
                        // of the first row equals Constants.Y.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Constants.Y)
                        {
                            throw new Exception("This record can NOT be Edited nor Deleted by you since you are not the Owner nor OWS member!");
                        }
                        else dt = null;
                    }
                    else ud = null;
                }
                else cfgs = null;
            }
            //-END: Check if User is OWNER or not

            return old;
        }

        public static async Task<int> DeletePickupDetailsExtra(PickupDetailsExtra p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);

            string sql = "";
            string filter;
            // Only the checks matter here: any exception they throw stops the delete before
            // Utils.M runs.
            await GetPickupDetailsExtra(p);
            filter = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(filter)) filter = "0";
            sql += " AND EntryID=" + filter;
            // Substring(5) strips the leading " AND ", so EntryID 7 gives the filter "EntryID=7";
            // any single quotes are then doubled.
            return await Utils.M(
                "PickupDetails",
                sql.Substring(5).Replace("'", "''")
            );
        }

        public static async Task<List<PickupDetailsExtra>> SavePickupDetailsExtra(PickupDetailsExtra p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Edit);

            string sqlSet = "";
            string sqlWhere = "", old = "", @new = "";

            PickupDetailsExtra po = await GetPickupDetailsExtra(p);
            

            // In this method, old holds the incoming value from p and @new the stored value from
            // po. The SET fragment always writes old, the incoming value.
            old = Utils.valNull(p.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere += " AND EntryID=" + old;

            //---------------------------------------------
            old = Utils.valNull(p.PickupDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            @new = Utils.valNull(po.PickupDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            // Column names in the SET list carry a "__" prefix, unlike the plain EntryID name in
            // the WHERE filter.
            if (old != @new) sqlSet += ", __PickupDetailsFK=" + old;

            //---------------------------------------------
            old = Utils.valNull(p.WeightRangeFK.ToString(), true);
            @new = Utils.valNull(po.WeightRangeFK.ToString(), true);
            if (old != @new) sqlSet += ", __WeightRangeFK=" + old;

            //---------------------------------------------
            old = Utils.valNull(p.IsFragile.ToString(CultureInfo.InvariantCulture), true);
            @new = Utils.valNull(po.IsFragile.ToString(CultureInfo.InvariantCulture), true);
            if (old != @new) sqlSet += ", __IsFragile=" + old;

            //---------------------------------------------
            old = Utils.valNull(p.IsPerishable.ToString(CultureInfo.InvariantCulture), true);
            @new = Utils.valNull(po.IsPerishable.ToString(CultureInfo.InvariantCulture), true);
            if (old != @new) sqlSet += ", __IsPerishable=" + old;

            //---------------------------------------------
            old = Utils.valNull(p.UrgencyFK.ToString(), true);
            @new = Utils.valNull(po.UrgencyFK.ToString(), true);
            if (old != @new) sqlSet += ", __UrgencyFK=" + old;

            //---------------------------------------------
            old = Utils.valNull(p.UpdatedBy.ToString(), true);
            @new = Utils.valNull(po.UpdatedBy.ToString(), true);
            if (old != @new) sqlSet += ", __UpdatedBy=" + old;

            //---------------------------------------------
            old = Utils.valNull(Utils.ToDateString(p.UpdatedOn));
            // Dates are compared in their Utils.ToDateString text form, not as DateTime values.
            @new = Utils.valNull(Utils.ToDateString(po.UpdatedOn));
            if (old != @new) sqlSet += ", __UpdatedOn=" + old;

            //---------------------------------------------
            old = Utils.valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            @new = Utils.valNull(po.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (old != @new) sqlSet += ", __IsDeleted=" + old;

            //---------------------------------------------
            old = Utils.valNull(p.PackageVolumeCm3.ToString(), true);
            @new = Utils.valNull(po.PackageVolumeCm3.ToString(), true);
            if (old != @new) sqlSet += ", __PackageVolumeCm3=" + old;

            //---------------------------------------------

            if (sqlSet == "")
            {
                // With no difference there is no database call and the result is null, meaning
                // nothing was saved.
                return null;
            }
            else
            {
                // Utils.K receives the table name, the SET list without its leading ", ", and the
                // filter without its leading " AND ", such as "EntryID=7". The returned reader is
                // mapped the same way as a read.
                SqlDataReader rdr = await Utils.K(
                    "PickupDetails",
                    sqlSet.Substring(2),
                    sqlWhere.Substring(5).Replace("'", "''")
                );
                return DTO.PickupDetailsExtra(rdr);
            }
        }
    }
}
