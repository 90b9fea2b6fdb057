/*
 * Reads VehicleHackney rows, checks whether a row may be updated by the current user, and inserts
 * VehicleHackneyAttachment rows. The readers build SELECT text in one of three ways: from
 * VehicleHackney.ALL with settings and an index range, from a fixed column list by ID, or from the
 * Vehicle_HackneyView view. They run it with Utils.V and map the result with DTO.VehicleHackney.
 * VehicleHackneyUPSERT uses the ID reader to load the stored row and enforces the row version.
 * When the updater isn't the creator, it checks a SuperAdmin role and a row-level rule table
 * before returning the stored row. InsertAsync validates through BusinessLogic and passes column,
 * value, assignment and match lists to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        ///  VehicleHackneyALL (first page, default settings)
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleHackney>> VehicleHackneyALL()
        {
            // Passes empty settings, with Utils.PageNumberDefault and Utils.PageSizeDefault as the
            // from and to arguments of ALL.
            SqlDataReader value = await Utils.V(ErpWeb.Services.Models.VehicleHackney.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleHackney(value);
        }// VehicleHackneyALL
        /// <summary>
        ///  VehicleHackneyALL
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleHackney>> VehicleHackneyALL(
           string _Settings
           , int fromIndex
           , int toIndex)
        {
            // Settings and indexes are passed straight to ALL, with no condition added.
            SqlDataReader value = await Utils.V(ErpWeb.Services.Models.VehicleHackney.ALL(_Settings, fromIndex, toIndex));
            return DTO.VehicleHackney(value);
        }// VehicleHackneyALL
        /// <summary>
        ///  VehicleHackney SELECT by ID
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleHackney>> VehicleHackney(
            int iD__Vehicle_Hackney)
        {
            // Selects the eight listed columns for one ID, formatted with the invariant culture.
            SqlDataReader value = await Utils.V($"SELECT [ID__Vehicle_Hackney], [Vehicle_Hackney_Number], [Licence_Start_Date], [Licence_Expiry_Date], [Liicence_Holder], [Vehicle_Reg], [Notes], [Service_Status] FROM [Vehicle_Hackney] WHERE [ID__Vehicle_Hackney] = {iD__Vehicle_Hackney.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
            return DTO.VehicleHackney(value);
        }// VehicleHackney


        /// <summary>
        /// Checks that a VehicleHackney may be updated and returns the stored row
        /// </summary>

        public static async System.Threading.Tasks.Task<VehicleHackney> VehicleHackneyUPSERT(VehicleHackney item)
        {
            // The item's EntryID is used as ID__Vehicle_Hackney, and exactly one row must come
            // back or an Exception is thrown.
            List<VehicleHackney> myList = await VehicleHackney(item.EntryID); // a single row of data (by PK)
            if (myList == null || myList.Count != 1) throw new Exception("VehicleHackney didn't return 1 row!");
            VehicleHackney i0 = myList[0]; // original copy (for ROW VERSION CHECK!)
            // A SysRowVersion that differs from the stored copy means the row was saved since the
            // caller read it, so the call throws.
            if (i0.SysRowVersion != item.SysRowVersion) throw new Exception("RowVersion changed!");

            // USERS ARE NOT ALLOWED TO UPDATE RECORDS THEY DIDN'T CREATE
            if (item.UpdatedBy.HasValue && i0.CreatedBy.HasValue && (i0.CreatedBy.Value != item.UpdatedBy.Value))
            {
                // The Config filter asks for the SuperAdmin role for the updater's user ID; any
                // returned row ends the check early.
                List<Config> cList = await DTO.Config("Role_Name='SuperAdmin' AND ID__User=" + item.UpdatedBy.Value.ToString() + "");
                if (null != cList && cList.Count > 0)
                {
                    // SuperAdmins bypass assigned user UPDATE permissions
                    return i0;
                }//if

                // ROW LEVEL SECURITY CHECK [ if exists(ROW FILTERS){check row meets filters} ]
                List<UserData> users = await DTO.UserData("EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and secSessionId= " + Utils.GetSessionValue(Sessions.SessionID, "0") + " and TableFormID=" + i0.CreatedBy.Value.ToString() + " and Scope>=" + 1.ToString() + " and TableName='List_RowLevelSecurity' and IsActive=" + 1.ToString());
                // When no active, undeleted UserData row matches the session and creator, the rule
                // table is not read and i0 is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Reads the column named after the updater's ID from the List_RowLevelSecurity
                    // row for the creator. For example, updater 5 and creator 9 give "SELECT [5]
                    // as allowed ... WHERE [TableFormID] = 9".
                    DataTable rules_tbl = await Utils.GetDTAsync("SELECT [" + item.UpdatedBy.Value.ToString() + "] as allowed from [List_RowLevelSecurity] WHERE [TableFormID] = " + i0.CreatedBy.Value.ToString() + " and TableName='users'", false, "", "");
                    // A null table, no rows, or a cell equal to "false" in any case throws; any
                    // other value lets the update go on.
                    if (rules_tbl == null || rules_tbl.Rows.Count == 0 || string.Equals(rules_tbl.Rows[0][0].ToString(), "false", StringComparison.OrdinalIgnoreCase)) { throw new Exception("USER IS NOT ALLOWED TO UPDATE ANOTHER USER'S RECORD!"); }; rules_tbl = null;
                }//if
            }//if

            return i0;
        }// VehicleHackneyUPSERT
        /// <summary>
        ///  VehicleHackneyVIEW
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleHackney>> VehicleHackneyVIEW(
            string _Settings
            , string _Where)
        {
            // _Settings must be "default" or an integer and _Where must be "default" or a
            // parseable date. Both are then placed into the text as "{_Settings}={_Where}".
            if (_Settings.ToLower() != "default" && !int.TryParse(_Settings, out int _settings_int)) throw new Exception("Incorrect _Settings Format. Only Integers allowed!");
            if (_Where.ToLower() != "default" && !DateTime.TryParse(_Where, out DateTime _Where_datetime)) throw new Exception("Invalid Date! Try a 'yyyy-MM-dd' or 'yyyy-MM-dd HH:mm:ss' instead!");// this is a time saver, so don't bother building an error handler delegate. Always use yyyy-MM-dd or yyyy-MM-dd HH:mm:ss in all DATE queries, because that will be understood by any SQL engine!
            SqlDataReader value = await Utils.V($@"
                       SELECT  * FROM dbo.[Vehicle_HackneyView] WHERE {_Settings}={_Where}");
            return DTO.VehicleHackney(value);
        }// VehicleHackneyVIEW
        /// <summary>
        ///  VehicleHackneyWHERE
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleHackney>> VehicleHackneyWHERE(
            string _Settings
            , int fromIndex
            , int toIndex
            , string _Where)
        {
            // The condition is appended directly after the ALL text, so IsFilterCondition must
            // accept it first.
            if (!IsFilterCondition(_Where)) throw new Exception("Invalid filter");
            SqlDataReader value = await Utils.V(ErpWeb.Services.Models.VehicleHackney.ALL(_Settings, fromIndex, toIndex) + _Where);
            return DTO.VehicleHackney(value);
        }// VehicleHackneyWHERE
        /// <summary>
        ///  VehicleHackneyPAG
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleHackney>> VehicleHackneyPAG(
            string _Settings
            , string view
            , int index
            , int fromIndex
            , int toIndex)
        {
            // view may be null, empty, "default" or an integer. For example, view "2" and index 4
            // append " AND view=2 AND index=4" to the ALL text.
            if (!string.IsNullOrEmpty(view) && view.ToLower() != "default" && !int.TryParse(view, out int view_int)) throw new Exception("Invalid View");//SQL Injection
            SqlDataReader value = await Utils.V(ErpWeb.Services.Models.VehicleHackney.ALL(_Settings, fromIndex, toIndex) + " AND view=" + view + $" AND index={index.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
            return DTO.VehicleHackney(value);
        }// VehicleHackneyPAG
        /// <summary>
        /// INSERT or UPDATE a VehicleHackneyAttachment
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehicleHackneyAttachment>> InsertAsync(VehicleHackneyAttachment item)
        {
            // cols, vals and update collect column names, values and "col=val" assignments, and
            // where collects " AND [col]=val" match terms. ts holds the current formatted value.
            string cols, vals, update, ts, where;//ts=Tell-Tale-Sign

            // USERS ARE NOT ALLOWED TO INSERT IN A TABLE IF STANDARD SECURITY VALIDATION RULES REQUIRE THIS
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            cols = "";
            where = "";
            ts = "";
            vals = "";
            update = "";

            // `VehicleHackneyFK`
            ts = Utils.valNull(item.VehicleHackneyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where += " AND [VehicleHackneyFK]=" + ts;
            // Only VehicleHackneyFK and Filename are added to where, so these two columns form the
            // match condition passed to Utils.I.
            cols += "" + ", [VehicleHackneyFK]";
            vals += "" + ", " + ts + "";
            update += "" + ", [VehicleHackneyFK]=" + ts;

            // `Filename`
            ts = Utils.valNull(item.Filename);
            where += " AND [Filename]=" + ts;
            cols += "" + ", [Filename]";
            vals += "" + ", " + ts + "";
            update += "" + ", [Filename]=" + ts;

            // `FileSize`
            ts = Utils.valNull(item.FileSize.ToString(), true);
            cols += "" + ", [FileSize]";
            vals += "" + ", " + ts + "";
            update += "" + ", [FileSize]=" + ts;

            // `MimeType`
            ts = Utils.valNull(item.MimeType);
            cols += "" + ", [MimeType]";
            vals += "" + ", " + ts + "";
            update += "" + ", [MimeType]=" + ts;

            // `Notes`
            ts = Utils.valNull(item.Notes);
            cols += "" + ", [Notes]";
            vals += "" + ", " + ts + "";
            update += "" + ", [Notes]=" + ts;

            // `AttachmentType`
            ts = Utils.valNull(item.AttachmentType.ToString(), true);
            cols += "" + ", [AttachmentType]";
            vals += "" + ", " + ts + "";
            update += "" + ", [AttachmentType]=" + ts;

            ts = Utils.valNull(item.CreatedBy.ToString(), true);
            cols += "" + ", CreatedBy";
            vals += "" + ", " + ts + "";
            update += "" + ", CreatedBy=" + ts;
            ts = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            cols += "" + ", CreatedOn";
            vals += "" + ", " + ts + "";
            update += "" + ", CreatedOn=" + ts;

            // DeletedBy, DeletedOn and IsDeleted are given fixed values on every insert, whatever
            // the item holds.
            ts = "2000-01-01";
            cols += "" + ", DeletedBy";
            vals += "" + ", " + ts + "";
            update += "" + ", DeletedBy=" + ts;
            ts = "2000-01-01";
            cols += "" + ", DeletedOn";
            vals += "" + ", " + ts + "";
            update += "" + ", DeletedOn=" + ts;
            ts = "0";
            cols += "" + ", IsDeleted";
            vals += "" + ", " + ts + "";
            update += "" + ", IsDeleted=" + ts;

            // Substring(2) strips the leading ", " and Substring(5) strips the leading " AND ";
            // any "WHERE" text is then removed from the match condition.
            SqlDataReader rdr = await Utils.I("VehicleHackneyAttachment", cols.Substring(2), vals.Substring(2), update.Substring(2), where.Substring(5).Replace("WHERE", ""));
            return DTO.VehicleHackneyAttachment(rdr);
        }// InsertAsync
    }//class
}//ns
