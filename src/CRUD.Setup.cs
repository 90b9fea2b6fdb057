/*
 * Builds SQL text by string concatenation for creating, editing and deleting rows of Erp_Setup and
 * for reading them, then maps each returned SqlDataReader to a list of Setup objects through
 * DTO.Setup. Create and Edit gather column lists, value lists, assignment lists and a condition
 * string, and each piece is prefixed with a separator that Substring cuts off just before the
 * call. Edit and Delete first go through GetForUpdate, which reloads the row by EntryID, rejects a
 * stale SysRowVersion and checks rights when the updater is not the creator. Every write starts
 * with BusinessLogic.ValidateBeforePost for the matching CrudAction.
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
        /// <summary>
        /// Validation runs before any text is built, so a failing ValidateBeforePost throws and
        /// nothing is sent. Each column is added in the same order to fields, values and ifields,
        /// and only CompanyName joins cet. The entries in fields and values must stay aligned by
        /// position, so a new column needs an entry in both at the same step.
        /// </summary>
        public static async Task<List<Setup>> Create(Setup Setup)
        {
            await BusinessLogic.ValidateBeforePost(Setup, Utils.CrudAction.Create);

            string ifields = "", cet = "", fields = "", values = "", from = "";
            from = Utils.valNull(Setup.CompanyName);
            cet = cet + " and [CompanyName] = " + from;
            values = values + Utils.SQLValue + from;
            fields = fields + ", [CompanyName]";
            ifields = ifields + Utils.SQLField + "[CompanyName] = " + from;

            from = Utils.valNull(Setup.IPAddress);
            values = values + Utils.SQLValue + from;
            fields = fields + ", [IPAddress]";
            ifields = ifields + Utils.SQLField + "[IPAddress] = " + from;

            from = Utils.valNull(Setup.Menu);
            values = values + Utils.SQLValue + from;
            fields = fields + ", [Menu]";
            ifields = ifields + Utils.SQLField + "[Menu] = " + from;

            from = Utils.valNull(Setup.CreatedBy.ToString(), true);
            values = values + Utils.SQLValue + from;
            fields = fields + ", [CreatedBy]";
            ifields = ifields + Utils.SQLField + "[CreatedBy] = " + from;

            from = Utils.valNull(Utils.ToDateString(Setup.CreatedOn));
            values = values + Utils.SQLValue + from;
            fields = fields + ", [CreatedOn]";
            ifields = ifields + Utils.SQLField + "[CreatedOn] = " + from;

            // UpdatedBy, UpdatedOn and IsDeleted are always written as the literal 0 on create,
            // whatever the Setup object holds.
            from = "0";
            values = values + Utils.SQLValue + from;
            fields = fields + ", [UpdatedBy]";
            ifields = ifields + Utils.SQLField + "[UpdatedBy] = " + from;

            from = "0";
            values = values + Utils.SQLValue + from;
            fields = fields + ", [UpdatedOn]";
            ifields = ifields + Utils.SQLField + "[UpdatedOn] = " + from;

            from = "0";
            values = values + Utils.SQLValue + from;
            fields = fields + ", [IsDeleted]";
            ifields = ifields + Utils.SQLField + "[IsDeleted] = " + from;

            // Substring(2) drops the leading ", " from fields and the first two characters of
            // values and ifields. Substring(5) drops the leading " and " from cet, which always
            // holds the CompanyName condition, so " and [CompanyName] = <value>" becomes
            // "[CompanyName] = <value>".
            SqlDataReader dr = await Utils.I("Erp_Setup", fields.Substring(2), values.Substring(2), ifields.Substring(2), cet.Substring(5).Replace(Utils.SQLValue, Utils.SQLValueCommand));
            List<Setup> setups = DTO.Setup(dr);

            return setups;

        }

        /// <summary>
        /// Only columns whose formatted new value differs from the stored row's formatted value go
        /// into fields. CreatedBy and CreatedOn are never compared, so they cannot change here.
        /// </summary>
        public static async Task<List<Setup>> Edit(Setup Setup)
        {
            await BusinessLogic.ValidateBeforePost(Setup, Utils.CrudAction.Edit);

            string fields = "", cet = "";


            Setup dvSetup = null;
            string from = "";
            string to = "";

            // GetForUpdate throws on a missing row, a stale SysRowVersion or a failed rights
            // check, so the comparisons below never run against an outdated row.
            dvSetup = await CRUD.GetForUpdate(Setup);

            // EntryID is the only condition, so cet always has text for the later Substring(5).
            from = Utils.valNull(Setup.EntryID.ToString(CultureInfo.InvariantCulture), true);
            cet = cet + " and [EntryID] = " + from;

            from = Utils.valNull(Setup.CompanyName);
            to = Utils.valNull(dvSetup.CompanyName);
            if (from != to)
                fields = fields + Utils.SQLField + "[CompanyName] = " + from;
            from = Utils.valNull(Setup.IPAddress);
            to = Utils.valNull(dvSetup.IPAddress);
            if (from != to)
                fields = fields + Utils.SQLField + "[IPAddress] = " + from;
            from = Utils.valNull(Setup.Menu);
            to = Utils.valNull(dvSetup.Menu);
            if (from != to)
                fields = fields + Utils.SQLField + "[Menu] = " + from;

            from = Utils.valNull(Setup.UpdatedBy.ToString(), true);
            to = Utils.valNull(dvSetup.UpdatedBy.ToString(), true);
            if (from != to)
                fields = fields + Utils.SQLField + "[UpdatedBy] = " + from;

            from = Utils.valNull(Utils.ToDateString(Setup.UpdatedOn));
            to = Utils.valNull(Utils.ToDateString(dvSetup.UpdatedOn));
            if (from != to)
                fields = fields + Utils.SQLField + "[UpdatedOn] = " + from;
            from = Utils.valNull(Setup.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            to = Utils.valNull(dvSetup.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (from != to)
                fields = fields + Utils.SQLField + "[IsDeleted] = " + from;
            
            // When nothing changed the method returns null rather than an empty list, and this
            // early exit keeps fields.Substring(2) from running on an empty string, which would
            // throw.
            if (fields == "")
            {
                return null;
            }

            SqlDataReader dr = await Utils.K("Erp_Setup", fields.Substring(2), cet.Substring(5).Replace(Utils.SQLValue, Utils.SQLValueCommand));
            List < Setup > setups = DTO.Setup(dr);

            return setups;

        }

        /// <summary>
        /// GetForUpdate is awaited only for its checks, and the delete condition is built from the
        /// caller's EntryID alone.
        /// </summary>
        public static async Task<int> Delete(Setup Setup)
        {
            await BusinessLogic.ValidateBeforePost(Setup, Utils.CrudAction.Delete);

            string pet = "";
            Setup dvSetup = null;

            dvSetup = await CRUD.GetForUpdate(Setup);

            string fromID= Setup.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fromID)) fromID = "0";
            pet = pet + " and [EntryID] = " + fromID;

            int returnValue = await Utils.M("Erp_Setup", pet.Substring(5).Replace(Utils.SQLValue, Utils.SQLValueCommand));

            return returnValue;
        }

        /// <summary>
        /// Shared guard for Edit and Delete. It needs exactly one row for EntryID, and the caller's
        /// SysRowVersion must equal the stored one, so of two edits started from the same read only
        /// the first can save. Rights are checked only when UpdatedBy and the stored CreatedBy both
        /// have values and differ.
        /// </summary>
        private static async Task<Setup> GetForUpdate(Setup Setup)
        {
            List<Setup> setups= await CRUD.Setup(Setup.EntryID);

            if (setups == null || setups.Count != 1) throw new Exception("Path Not Found!");


            Setup dvSetup = setups[0];

            if (dvSetup.SysRowVersion != Setup.SysRowVersion)
                throw new Exception("Concurrency Failed! Path has been updated. Please Logout and Logon.");

            
            if (Setup.UpdatedBy.HasValue && dvSetup.CreatedBy.HasValue && dvSetup.CreatedBy.Value != Setup.UpdatedBy.Value)
            {
                // An AllowCreatorMayEdit config set to Y for the updating user lets the edit
                // through at once and skips the user and function checks below.
                List<Config> configs = await DTO.Config("Where ConfigName = 'AllowCreatorMayEdit' and ConfigValue='Y' and UserEntryID = " + Setup.UpdatedBy.Value.ToString() + " ");

                if(configs!=null && configs.Count > 0)
                    return dvSetup;

                List<UserData> userList = await DTO.UserData("Where UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + " and SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + " and [RoleEntryID] = " + dvSetup.CreatedBy.Value.ToString()
                    + " and [RightEntryID] < " + 1.ToString()
                    + " or [RightEntryID] = " + 1.ToString());

                // The fAllowedRightValue check runs only when the first user row is active and not
                // deleted, and a result of "N", an empty table or a null table throws.
                if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("Select [dbo].fAllowedRightValue( " + Setup.UpdatedBy.Value.ToString() +
                    " , " + dvSetup.CreatedBy.Value.ToString() + " , 'Setup' ) as AllowedRightValue", false, "", "");

                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "N")
                    {
                        throw new Exception("Access Required to Edit the Record");
                    }

                    dt = null;
                }

            }

            return dvSetup;
        }

        /// <summary>
        /// Returns the default page of all rows, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault with an empty filter.
        /// </summary>
        public static async Task<List<Setup>> Setup()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Setup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<Setup> dvSetup = DTO.Setup(dr);

            return dvSetup;
        }

        private static async Task<List<Setup>> Setup(int EntryID)
        {
            SqlDataReader dr = await Utils.V("EXEC [Erp_Setup_UI] " + EntryID.ToString(CultureInfo.InvariantCulture));
            List<Setup> dvSetup = DTO.Setup(dr);

            return dvSetup;
        }

        /// <summary>
        /// Search text over 200 characters is rejected before any query is built: 201 characters
        /// throws, while "0" or 200 characters passes. A null search throws at ToLower.
        /// </summary>
        public static async Task<List<Setup>> Setup(string search)
        {
            if (search.ToLower() != "0" && search.Length > 200)
                throw new Exception("Search text is too long.");

            SqlDataReader dr = await Utils.V("EXEC [Erp_Setup_Search] " + Utils.SingleQuotesExceptNull(search));
            List<Setup> dvSetup = DTO.Setup(dr);

            return dvSetup;
        }

        public static async Task<List<Setup>> Setup(string filter, int page, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Setup.ALL(filter, page, pageSize));
            List<Setup> dvSetup = DTO.Setup(dr);

            return dvSetup;
        }
    }
}
