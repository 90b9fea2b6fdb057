/*
 * Reads, updates and deletes employee address-book rows by building SQL text, passing it to Utils
 * helpers and mapping each returned reader through DTO.AddressBookEmployee. Update and delete
 * first run BusinessLogic.ValidateBeforePost and then AddressBookEmployeeSingleItem, which reloads
 * the stored row by EntryID and requires exactly one match with the posted SysRowVersion. The
 * update sends only the columns whose normalized value differs from the stored one.
 * AddressBookEmployeeInsert repeats the lookup and version check, and adds an edit-permission
 * chain when the updater is not the creator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI.WebControls;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Net.Mail;
using System.Globalization;

namespace ErpWeb.Services.Models
{   
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no column changed, so callers must read null as "nothing sent" and not
        /// as an empty result. Validation runs before the stored row is loaded, and that load
        /// throws on a missing or stale row, so an outdated edit never reaches the write.
        /// </summary>
        public static async Task<List<AddressBookEmployee>> AddressBookEmployeeUpdate(AddressBookEmployee dataToBeUpdated)
        {
            await BusinessLogic.ValidateBeforePost(dataToBeUpdated, Utils.CrudAction.Edit);
            string fields = "";
            string values = "";
            string fromDB = "";
            string toBeUpdated = "";
            AddressBookEmployee dataFromDB = await AddressBookEmployeeSingleItem(dataToBeUpdated);


// Despite the names, fromDB holds the posted value and toBeUpdated holds the stored one. EntryID
// goes into values unconditionally because it identifies the row; every other column goes into
// fields only when its text differs.
fromDB = Utils.valNull(dataToBeUpdated.EntryID.ToString(CultureInfo.InvariantCulture), true);
values = values + A.OTWB.B(1492638) + fromDB;
fromDB = Utils.valNull(dataToBeUpdated.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
toBeUpdated = Utils.valNull(dataFromDB.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
// Both sides pass through Utils.valNull with the same flag, so values that normalize to the same
// text count as unchanged. InvariantCulture keeps the text independent of the thread's culture.
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(1521642) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.AddressCountryFK.ToString(), true);
toBeUpdated = Utils.valNull(dataFromDB.AddressCountryFK.ToString(), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(1846864) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.AddressStateFK.ToString(), true);
toBeUpdated = Utils.valNull(dataFromDB.AddressStateFK.ToString(), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(2385009) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.AddressTownFK.ToString(), true);
toBeUpdated = Utils.valNull(dataFromDB.AddressTownFK.ToString(), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(1527847) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.AddressStreetFK.ToString(), true);
toBeUpdated = Utils.valNull(dataFromDB.AddressStreetFK.ToString(), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(1763464) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.AddressBuildingFK.ToString(CultureInfo.InvariantCulture), true);
toBeUpdated = Utils.valNull(dataFromDB.AddressBuildingFK.ToString(CultureInfo.InvariantCulture), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(1812640) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.AddressLine1);
toBeUpdated = Utils.valNull(dataFromDB.AddressLine1);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(2505758) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.AddressLine2);
toBeUpdated = Utils.valNull(dataFromDB.AddressLine2);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(2505822) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.AddressTypesFK.ToString(), true);
toBeUpdated = Utils.valNull(dataFromDB.AddressTypesFK.ToString(), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(2505890) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.IsActive.ToString(CultureInfo.InvariantCulture), true);
toBeUpdated = Utils.valNull(dataFromDB.IsActive.ToString(CultureInfo.InvariantCulture), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(2505950) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.IsPrimary.ToString(CultureInfo.InvariantCulture), true);
toBeUpdated = Utils.valNull(dataFromDB.IsPrimary.ToString(CultureInfo.InvariantCulture), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(1720102) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.IsBilling.ToString(CultureInfo.InvariantCulture), true);
toBeUpdated = Utils.valNull(dataFromDB.IsBilling.ToString(CultureInfo.InvariantCulture), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(2506000) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.IsShipping.ToString(CultureInfo.InvariantCulture), true);
toBeUpdated = Utils.valNull(dataFromDB.IsShipping.ToString(CultureInfo.InvariantCulture), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(2506054) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.Notes);
toBeUpdated = Utils.valNull(dataFromDB.Notes);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(1493964) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.UpdatedBy.ToString(), true);
toBeUpdated = Utils.valNull(dataFromDB.UpdatedBy.ToString(), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(1492412) + fromDB; 
// Dates are compared as the strings Utils.ToDateString produces, so only differences that survive
// that formatting mark UpdatedOn as changed.
fromDB = Utils.valNull(Utils.ToDateString(dataToBeUpdated.UpdatedOn));
toBeUpdated = Utils.valNull(Utils.ToDateString(dataFromDB.UpdatedOn));
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(1492464) + fromDB; 
fromDB = Utils.valNull(dataToBeUpdated.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
toBeUpdated = Utils.valNull(dataFromDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
if (fromDB != toBeUpdated) fields = fields + A.OTWB.B(1492516) + fromDB; 


            // The early return also keeps fields.Substring(2) from running on an empty string,
            // which would throw ArgumentOutOfRangeException.
            if (fields == "") return null;

            // Substring(2) and Substring(5) drop a fixed number of leading characters, so they
            // rely on the first prefix appended to each string being at least that long. The
            // Replace applies only to the values text.
            SqlDataReader reader = await Utils.K(A.OTWB.B(2506462), fields.Substring(2), values.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));

            return DTO.AddressBookEmployee(reader);
        }

        /// <summary>
        /// Uses the same validation and stored-row check as the update, so a missing row or a
        /// changed SysRowVersion throws before the delete call. The int result of Utils.M is
        /// returned unchanged.
        /// </summary>
        public static async Task<int> AddressBookEmployeeDelete(AddressBookEmployee dataToBeDeleted)
        {
            await BusinessLogic.ValidateBeforePost(dataToBeDeleted, Utils.CrudAction.Delete);
            string fields = "";
            string values = "";
            AddressBookEmployee dataFromDB = await AddressBookEmployeeSingleItem(dataToBeDeleted);




values = dataToBeDeleted.EntryID.ToString(CultureInfo.InvariantCulture);
if (string.IsNullOrEmpty(values)) values = A.OTWB.B(1525);
fields = fields + A.OTWB.B(1492638) + values; 



            return await Utils.M(A.OTWB.B(2506462), fields.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Throws unless exactly one row matches the posted EntryID with the same SysRowVersion.
        /// When the posted UpdatedBy differs from the stored CreatedBy, it first runs a permission
        /// chain that may throw. It returns the stored row and never the posted object.
        /// </summary>
        public static async Task<AddressBookEmployee> AddressBookEmployeeInsert(AddressBookEmployee dataToBeInserted)
        {
            List<AddressBookEmployee> dataFromDB = await CRUD.AddressBookEmployee(dataToBeInserted.EntryID);
            if (dataFromDB == null || dataFromDB.Count != 1) throw new Exception(A.OTWB.B(1492669));
            AddressBookEmployee matchedDataFromDB = dataFromDB[0];
            if (matchedDataFromDB.SysRowVersion != dataToBeInserted.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
            
            // Skipped when either id is missing or when the updater is the creator.
            if (dataToBeInserted.UpdatedBy.HasValue && matchedDataFromDB.CreatedBy.HasValue && matchedDataFromDB.CreatedBy.Value != dataToBeInserted.UpdatedBy.Value)
            {
                // If any config rows come back for the updater, the check ends here. Only a null
                // or empty result leads on to the creator lookup.
                List<Config> config = await DTO.Config(A.OTWB.B(14533) + dataToBeInserted.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (config == null || config.Count == 0)
                {
                    List<UserData> listUserData = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + matchedDataFromDB.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                    // The database check runs only for a creator who is found, active and not
                    // deleted. Otherwise the stored row is returned without it.
                    if (listUserData != null && listUserData.Count > 0 && (listUserData[0].IsActive && !listUserData[0].IsDeleted))
                    {
                        // The query gets both the updater and the creator id. The edit is refused
                        // when the query returns no rows or its first cell equals the compared
                        // constant.
                        DataTable dt = await Utils.GetDTAsync(A.OTWB.B(1492892) + dataToBeInserted.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + matchedDataFromDB.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                        // Check if rows are returned
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534)) throw new Exception(A.OTWB.B(1492988));
                        dt = null;
                    }
                    listUserData = null;
                }
                config = null;
            }

            return matchedDataFromDB;
        }

        /// <summary>
        /// Acts as the concurrency guard for update and delete. A save based on an older read, with
        /// a different SysRowVersion, throws instead of overwriting the row.
        /// </summary>
        private static async Task<AddressBookEmployee> AddressBookEmployeeSingleItem(AddressBookEmployee posted)
        {
            List<AddressBookEmployee> found = await AddressBookEmployee(posted.EntryID);
            if (found == null || found.Count != 1) throw new Exception("Record not found.");
            if (found[0].SysRowVersion != posted.SysRowVersion) throw new Exception("Record was changed by another user.");
            return found[0];
        }

        private static async Task<List<AddressBookEmployee>> AddressBookEmployee(int entryID)
        {
            SqlDataReader reader = await Utils.V(A.OTWB.B(2506513) + entryID.ToString(CultureInfo.InvariantCulture));

            return DTO.AddressBookEmployee(reader);
        }



        private static async Task<List<AddressBookEmployee>> AddressBookEmployeeAll()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.AddressBookEmployee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.AddressBookEmployee(reader);
        }

        private static async Task<List<AddressBookEmployee>> AddressBookEmployee(string searchTerm, int fromRecord, int toRecord)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.AddressBookEmployee.ALL(searchTerm, fromRecord, toRecord));

            return DTO.AddressBookEmployee(reader);
        }

        /// <summary>
        /// Guards the pieces that are concatenated into the query. Field and operator must parse as
        /// integers, and the value may be at most 50 characters. Each check is skipped when the
        /// lowercased piece equals the A.OTWB.B(1525) constant. For example, field "3" passes,
        /// "name" throws, and a 51-character value throws. A null argument throws
        /// NullReferenceException at ToLower.
        /// </summary>
        private static async Task<List<AddressBookEmployee>> AddressBookEmployee(string criteriaField, string criteriaOperator, string criteriaValue)
        {
            if (criteriaField.ToLower() != A.OTWB.B(1525))
            {
                int outParam = 0;
                if (!int.TryParse(criteriaField, out outParam)) throw new Exception(A.OTWB.B(1521893));
            }
            if (criteriaOperator.ToLower() != A.OTWB.B(1525))
            {
                int outParam = 0;
                if (!int.TryParse(criteriaOperator, out outParam)) throw new Exception(A.OTWB.B(1813376));
            }
            if (criteriaValue.ToLower() != A.OTWB.B(1525))
            {
                if (criteriaValue.Length > 50) throw new Exception(A.OTWB.B(2506215));
            }
            // Only criteriaValue is quoted through Utils.SingleQuotesExceptNull; field and
            // operator go in exactly as the text checked above.
            SqlDataReader reader = await Utils.V(A.OTWB.B(2506638) + criteriaField + A.OTWB.B(1812550) + criteriaOperator + A.OTWB.B(2505688) + Utils.SingleQuotesExceptNull(criteriaValue));

            return DTO.AddressBookEmployee(reader);
        }
    }
}
