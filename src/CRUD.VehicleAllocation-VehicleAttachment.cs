/*
 * Deletes and reads vehicle allocations and inserts vehicle attachments by building SQL text from
 * entity fields. Each write first passes the entity through BusinessLogic.ValidateBeforePost. The
 * allocation delete then calls VerifyVehicleAllocation, which reloads the stored row and rejects a
 * SysRowVersion mismatch. When a user other than the creator is acting, it also runs a config,
 * user and rights lookup before the delete. The read overloads differ only in how the query text
 * is assembled (stored procedure by id, ALL with defaults, sort, paging or an extra filter), and
 * each hands the resulting reader to DTO.VehicleAllocation.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.OleDb;
using System.Data;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        /// <summary>
        /// The steps run in order: validation, then the stored-row check, then the key, so a throw
        /// from either of the first two leaves the row untouched. The condition is built as " AND
        /// EntryID = 7", and Substring(5) strips the leading " AND " to give "EntryID = 7".
        /// </summary>
        public async static Task<int> DeleteVehicleAllocation(VehicleAllocation obj)
        {

            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);//throws an exception

            string SQL = "";
            string val = "";

            await VerifyVehicleAllocation(obj);//throws an exception

            val = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) { val = "NULL"; }
            SQL += " AND EntryID = " + val;

            // Replace turns any "= NULL" into "IS NULL", because an equality test against NULL
            // never matches in SQL.
            return await Utils.M("vehicleallocation", SQL.Substring(5).Replace("= NULL", "IS NULL"));

        }//end of method DeleteVehicleAllocation

        /// <summary>
        /// Returns the stored copy of the row, not the caller's object, and requires exactly one
        /// match for EntryID; zero or several matches both throw. The SysRowVersion comparison is
        /// an optimistic concurrency check: if the row was saved since the caller read it, the
        /// versions differ and the call fails.
        /// </summary>
        private async static Task<VehicleAllocation> VerifyVehicleAllocation(VehicleAllocation vh)
        {

            List<VehicleAllocation> lst = await CRUD.VehicleAllocation(vh.EntryID);
            if (lst == null || lst.Count != 1) { throw new Exception("Unable to get the vehicleallocation to update..."); }

            VehicleAllocation oldvehicleallocation = lst[0];

            if (oldvehicleallocation.SysRowVersion != vh.SysRowVersion) { throw new Exception("The record is out of sync..."); }

            // The rights checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. A user changing their own row, or a row with no creator, goes straight to
            // the return.
            if (vh.UpdatedBy.HasValue && oldvehicleallocation.CreatedBy.HasValue && oldvehicleallocation.CreatedBy.Value != vh.UpdatedBy.Value)
            {
                List<Config> cnf = await DTO.Config("SELECT value FROM config (NOLOCK) WHERE name = 'AutoApproveUsers_" + vh.UpdatedBy.Value.ToString() + "'");
                // A matching AutoApproveUsers_ config row for the updating user skips the user and
                // rights lookups entirely. Without one, the creator is looked up; if no active,
                // undeleted creator comes back, the method still returns without a rights check.
                if (cnf == null || cnf.Count == 0)
                {
                    List<UserData> lstUsers = await DTO.UserData("SELECT * FROM userdata (NOLOCK) WHERE IsActive = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " AND EntryID = " + oldvehicleallocation.CreatedBy.Value.ToString() + " AND (IsActive = " + 1.ToString() + " OR IsActive IS NULL) AND (IsDeleted = " + 0.ToString() + ")");
                    if (lstUsers != null && lstUsers.Count > 0 && lstUsers[0].IsActive && !lstUsers[0].IsDeleted)
                    {
                        // spdatarightscheck receives the updating user, the creator, the action
                        // name and 0. The call throws when the result is empty or its first cell
                        // reads "True".
                        DataTable dt = await Utils.GetDTAsync("exec spdatarightscheck " + vh.UpdatedBy.Value.ToString() + ", " + oldvehicleallocation.CreatedBy.Value.ToString() + ", 'changevehicleallocation', 0", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "True") { throw new Exception("You do not have sufficient rights..."); }
                        dt = null;
                    }//end of if block
                }//end of if block
                cnf = null;
            }//end of if block


            return oldvehicleallocation;

        }//end of method VerifyVehicleAllocation


        /// <summary>
        /// Passes no filter, with Utils.PageNumberDefault and Utils.PageSizeDefault as the second
        /// and third ALL arguments.
        /// </summary>
        public async static Task<List<VehicleAllocation>> VehicleAllocation()
        {

            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAllocation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.VehicleAllocation(reader);

        }//end of method VehicleAllocation


        public async static Task<List<VehicleAllocation>> VehicleAllocation(int EntryID)
        {

            // EntryID is formatted with the invariant culture, so the digits and sign do not
            // depend on the server culture.
            SqlDataReader reader = await Utils.V("EXEC spvehicleallocation " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.VehicleAllocation(reader);

        }//end of method VehicleAllocation


        /// <summary>
        /// The text "null", in any letter case, skips parsing for either argument. Any other MenuID
        /// must parse as an int and any other SessionDate as a DateTime under the current culture,
        /// or the call throws before Utils.V is reached. A null string argument throws
        /// NullReferenceException at ToLower.
        /// </summary>
        public async static Task<List<VehicleAllocation>> VehicleAllocationByMenuID(string MenuID, string SessionDate)
        {
            int Entryid;
            if (MenuID.ToLower() != "null" && !int.TryParse(MenuID, out Entryid))
            {
                throw new Exception("Unable to parse MenuId...");
            }

            DateTime dtSession;
            if (SessionDate.ToLower() != "null" && !DateTime.TryParse(SessionDate, out dtSession))
            {
                throw new Exception("Unable to parse SessionDate");
            }

            // The parsed values are discarded, and the original strings go into the command text.
            // For example, MenuID "15" gives "spvehicleallocationbysessionid 15, " followed by the
            // SessionDate text as returned by SingleQuotesExceptNull.
            SqlDataReader reader = await Utils.V("spvehicleallocationbysessionid " + MenuID + ", " + Utils.SingleQuotesExceptNull(SessionDate));

            return DTO.VehicleAllocation(reader);

        }//end of method VehicleAllocationByMenuID



        public async static Task<List<VehicleAllocation>> VehicleAllocation(string WhereCondition, int SortBy, int SortDirection)
        {

            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAllocation.ALL(WhereCondition, SortBy, SortDirection));

            return DTO.VehicleAllocation(reader);

        }//end of method VehicleAllocation


        /// <summary>
        /// StartRowIndex must parse as an invariant-culture integer, or the call throws.
        /// OFFSET/FETCH skips startRow rows and then takes PageSize rows: StartRowIndex "40" with
        /// PageSize 20 yields rows 41 to 60.
        /// </summary>
        public async static Task<List<VehicleAllocation>> VehicleAllocation(string WhereCondition, string StartRowIndex, int PageSize, int SortBy, int SortDirection)
        {

            int startRow;
            if (!int.TryParse(StartRowIndex, NumberStyles.Integer, CultureInfo.InvariantCulture, out startRow))
            {
                throw new Exception("Unable to parse StartRowIndex...");
            }

            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAllocation.ALL(WhereCondition, SortBy, SortDirection) + " OFFSET " + startRow.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + PageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");


            return DTO.VehicleAllocation(reader);

        }//end of method VehicleAllocation


        /// <summary>
        /// AdditionalSQL is appended unchanged after the ALL text, so IsFilterCondition must accept
        /// it first, or "Invalid filter" is thrown.
        /// </summary>
        public async static Task<List<VehicleAllocation>> VehicleAllocation(string WhereCondition, int SortBy, int SortDirection, string AdditionalSQL)
        {

            if (!IsFilterCondition(AdditionalSQL)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAllocation.ALL(WhereCondition, SortBy, SortDirection) + AdditionalSQL);

            return DTO.VehicleAllocation(reader);

        }//end of method VehicleAllocation

        /// <summary>
        /// Builds three parallel lists in the same column order: Names for the column list, Values
        /// for the value list and SQL for "column = value" assignments, with Where as a separate
        /// key condition. Each column adds a ", " prefix, and Substring(2) drops the first one, so
        /// ", VehicleFK, Filename" becomes "VehicleFK, Filename".
        /// </summary>
        public async static Task<List<VehicleAttachment>> CreateVehicleAttachment(VehicleAttachment attach)
        {

            await BusinessLogic.ValidateBeforePost(attach, ErpWeb.Services.MyCode.Utils.CrudAction.Create);//throws an exception

            string SQL = "";
            string Names = "";
            string Values = "";
            string Where = "";
            string val;

            val = Utils.valNull(attach.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            SQL += ", VehicleFK = " + val;
            Values += ", " + val;
            Names += ", VehicleFK";
            // Only VehicleFK and Filename enter the Where text. If Filename's val is the text
            // NULL, Where reads " AND VehicleFK = 5 AND Filename = NULL", and the Replace at the
            // call turns the last part into "Filename IS NULL".
            Where += " AND VehicleFK = " + val;

            val = Utils.valNull(attach.Filename);
            SQL += ", Filename = " + val;
            Values += ", " + val;
            Names += ", Filename";
            Where += " AND Filename = " + val;

            val = Utils.valNull(attach.FileSize.ToString(), true);
            Values += ", " + val;
            Names += ", FileSize";
            SQL += ", FileSize = " + val;

            val = Utils.valNull(attach.MimeType);
            Values += ", " + val;
            Names += ", MimeType";
            SQL += ", MimeType = " + val;

            val = Utils.valNull(attach.Notes);
            Values += ", " + val;
            Names += ", Notes";
            SQL += ", Notes = " + val;

            val = Utils.valNull(attach.AttachmentType.ToString(), true);
            Values += ", " + val;
            Names += ", AttachmentType";
            SQL += ", AttachmentType = " + val;

            val = Utils.valNull(attach.CreatedBy.ToString(), true);
            Values += ", " + val;
            Names += ", CreatedBy";
            SQL += ", CreatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(attach.CreatedOn));
            Values += ", " + val;
            Names += ", CreatedOn";
            SQL += ", CreatedOn = " + val;

            // A new attachment always gets UpdatedBy and UpdatedOn written as NULL, whatever the
            // object carries.
            val = "NULL";
            Values += ", " + val;
            Names += ", UpdatedBy";
            SQL += ", UpdatedBy = " + val;

            val = "NULL";
            Values += ", " + val;
            Names += ", UpdatedOn";
            SQL += ", UpdatedOn = " + val;

            // The DEFAULT keyword makes the database use the column's default for IsActive instead
            // of a value from the object.
            val = " DEFAULT ";
            Values += ", " + val;
            Names += ", IsActive";
            SQL += ", IsActive = " + val;


            SqlDataReader dr = await Utils.I("OGGSD", Names.Substring(2), Values.Substring(2), SQL.Substring(2), Where.Substring(5).Replace("= NULL", "IS NULL"));

            return DTO.VehicleAttachment(dr);

        }//end of method CreateVehicleAttachment


    }//end of class CRUD

}
