/*
 * Reads GarvaliaDevice rows and creates, edits, deletes and reads GarvaliaPhone rows. Device reads
 * add either a name-or-phone condition or a checked filter string to the paged base query. Phone
 * writes run BusinessLogic.ValidateBeforePost first. Edit and Delete then call GetCurrent, which
 * reloads the row by key, refuses a differing SysRowVersion and, when the editor is not the
 * creator, may query Config, UserData and UserPersonDetail before allowing the change. Create and
 * Edit build their SQL from pieces prefixed with ", " or " AND " and trim those prefixes with
 * Substring before passing them to Utils.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		public static async Task<List<GarvaliaDevice>> GarvaliaDevice(string entryId, int page, int perPage)
        {
			// Returns the page selected by page and perPage with no extra condition.
			System.Data.SqlClient.SqlDataReader dr = await Utils.V(Models.GarvaliaDevice.ALL(entryId , page, perPage));
			return DTO.GarvaliaDevice(dr);
        }

		public static async Task<List<GarvaliaDevice>> GarvaliaDevice(string entryId, string search, int phoneId, int page, int perPage)
        {
			// Single quotes are doubled so the search text stays inside the N'...' literal; for
			// example, O'Neil becomes O''Neil. A null search concatenates as empty text, giving
			// '%%', which matches any non-null Name.
			string safeSearch = search == null ? null : search.Replace("'", "''");
			// A row is returned when its Name contains the text or its phoneId equals phoneId.
			System.Data.SqlClient.SqlDataReader dr = await Utils.V(Models.GarvaliaDevice.ALL(entryId , page, perPage)+" AND (x.Name LIKE N'%"+safeSearch+"%' OR x.phoneId = "+phoneId.ToString(CultureInfo.InvariantCulture)+")");
			return DTO.GarvaliaDevice(dr);
        }

		public static async Task<List<GarvaliaDevice>> GarvaliaDevice(string entryId, int page, int perPage, string filter)
        {
			// The filter is appended to the base query unchanged, so it must pass
			// IsFilterCondition.
			if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
			System.Data.SqlClient.SqlDataReader dr = await Utils.V(Models.GarvaliaDevice.ALL(entryId , page, perPage) + filter);
			return DTO.GarvaliaDevice(dr);
        }

        public static async Task<List<GarvaliaPhone>> GarvaliaPhone()
        {
			System.Data.SqlClient.SqlDataReader dr = await Utils.V(Models.GarvaliaPhone.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.GarvaliaPhone(dr);
        }

		/// <summary>
		/// GarvaliaDeviceFK and Phone are the only values added to the AND-joined condition list.
		/// The other columns go only into the field, value and SET lists. A new phone always gets
		/// IsDeleted 0, Active 0 and IsDefault 1.
		/// </summary>
		public static async Task<List<GarvaliaPhone>> Create(GarvaliaPhone x)
		{
			await BusinessLogic.ValidateBeforePost(x, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

			
			string fields = "",values = "",fValue = "",fnames = "",fvalues = "";
			fValue = Utils.valNull(x.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true);
			values += " AND GarvaliaDeviceFK = " + fValue; fnames += ", " + fValue; fields += ", GarvaliaDeviceFK"; fvalues += ", GarvaliaDeviceFK = " + fValue;
			fValue = Utils.valNull(x.Phone.ToString(CultureInfo.InvariantCulture), true);
			values += " AND Phone = " + fValue; fnames += ", " + fValue; fields += ", Phone"; fvalues += ", Phone = " + fValue;
			fValue = Utils.valNull(x.CustomerFK.ToString(), true);
			fnames += ", " + fValue; fields += ", CustomerFK"; fvalues += ", CustomerFK = " + fValue;
			fValue = Utils.valNull(x.CreatedBy.ToString(), true);
			fnames += ", " + fValue; fields += ", CreatedBy"; fvalues += ", CreatedBy = " + fValue;
			fValue = Utils.valNull(Utils.ToDateString(x.CreatedOn));
			fnames += ", " + fValue; fields += ", CreatedOn"; fvalues += ", CreatedOn = " + fValue;
			fValue = "0";
			fnames += ", " + fValue; fields += ", IsDeleted"; fvalues += ", IsDeleted = " + fValue;
			fValue = "0";
			fnames += ", " + fValue; fields += ", Active"; fvalues += ", Active = " + fValue;
			fValue = "1";
			fnames += ", " + fValue; fields += ", IsDefault"; fvalues += ", IsDefault = " + fValue;
			

			// Substring(2) drops the leading ", " from each list, and Substring(5) drops the
			// leading " AND " from the condition. The Replace turns any "^^" in the condition into
			// a single quote.
			System.Data.SqlClient.SqlDataReader dr = await Utils.I("type__akaphone", fields.Substring(2), fnames.Substring(2), fvalues.Substring(2), values.Substring(5).Replace("^^", "'"));
            return DTO.GarvaliaPhone(dr); 
		}


		/// <summary>
		/// Returns null with nothing written when no compared field differs. Only the key goes into
		/// the condition. Here fvalues holds each stored value for comparison rather than a SET
		/// list.
		/// </summary>
		public static async Task<List<GarvaliaPhone>> Edit(GarvaliaPhone x)
		{
			await BusinessLogic.ValidateBeforePost(x, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			string fields = "",values = "",fValue = "",fvalues = "";
			// GetCurrent must run before the comparisons because it supplies the stored values,
			// and it throws on a missing or stale row.
			GarvaliaPhone old = await GetCurrent(x);
			fValue = Utils.valNull(x.EntryID.ToString(CultureInfo.InvariantCulture), true);
			values += " AND EntryID = " + fValue;
			fValue = Utils.valNull(x.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true); fvalues = Utils.valNull(old.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true);
			if (fValue != fvalues) fields += ", GarvaliaDeviceFK = " + fValue;
			fValue = Utils.valNull(x.Phone.ToString(CultureInfo.InvariantCulture), true); fvalues = Utils.valNull(old.Phone.ToString(CultureInfo.InvariantCulture), true);
			if (fValue != fvalues) fields += ", Phone = " + fValue;
			fValue = Utils.valNull(x.CustomerFK.ToString(), true); fvalues = Utils.valNull(old.CustomerFK.ToString(), true);
			if (fValue != fvalues) fields += ", CustomerFK = " + fValue;
			fValue = Utils.valNull(x.UpdatedBy.ToString(), true); fvalues = Utils.valNull(old.UpdatedBy.ToString(), true);
			if (fValue != fvalues) fields += ", UpdatedBy = " + fValue;
			fValue = Utils.valNull(Utils.ToDateString(x.UpdatedOn)); fvalues = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
			if (fValue != fvalues) fields += ", UpdatedOn = " + fValue;
			fValue = Utils.valNull(x.IsDeleted.ToString(CultureInfo.InvariantCulture), true); fvalues = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

			if (fValue != fvalues) fields += ", IsDeleted = " + fValue;


			if (fields == "") return null;
 
			System.Data.SqlClient.SqlDataReader dr = await Utils.K("type__akaphone", fields.Substring(2), values.Substring(5).Replace("^^", "'"));
			
			return DTO.GarvaliaPhone(dr);

        }

		/// <summary>
		/// Calls GetCurrent only for its checks; an exception there stops the delete. The row is
		/// then deleted by key.
		/// </summary>
		public static async Task<int> Delete(GarvaliaPhone x)
		{
			await BusinessLogic.ValidateBeforePost(x, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
			string values = "",sValue = "";
			GarvaliaPhone old = await GetCurrent(x);
			sValue = x.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(sValue)) sValue = "";
			values += " AND EntryID = " + sValue;
			// For key 9, " AND EntryID = 9" becomes "EntryID = 9" after Substring(5).
			return await Utils.M("type__akaphone",  values.Substring(5).Replace("^^", "'"));
        }

        /// <summary>
        /// Throws unless the key matches exactly one row carrying the caller's SysRowVersion. The
        /// ownership checks run only when UpdatedBy and CreatedBy are both set and differ.
        /// </summary>
        public static async Task<GarvaliaPhone> GetCurrent(GarvaliaPhone item)
        {
            GarvaliaPhone r;
            List<GarvaliaPhone> x = await GarvaliaPhone(item.EntryID);
            if (x == null || x.Count != 1) throw new Exception("Data Not Found.");
            r = x[0];
            if (r.SysRowVersion != item.SysRowVersion) throw new Exception("Data was last updated by another user after you got this version. Try again");

            if (item.UpdatedBy.HasValue && r.CreatedBy.HasValue && r.CreatedBy.Value != item.UpdatedBy.Value)
             {
            // Any Config row returned for the editor skips the user and UserPersonDetail checks
            // and allows the change.
            var Configs = await DTO.Config(" Options = '" + item.UpdatedBy.Value.ToString() + "'");


            if (Configs == null || Configs.Count == 0) 
            {
                        
                var UserData = await DTO.UserData(" ud WITH (NOLOCK) where PersonFK = '"+Utils.GetSessionValue(Sessions.UserEntryID, "")+ "' AND SessionID = '"+Utils.GetSessionValue(Sessions.SessionID, "")+"' AND username = "+ r.CreatedBy.Value.ToString()+ " AND PerformEdit = "+"1"+" AND isActive = "+"1");
                // The UserPersonDetail query runs only when the user lookup returns an active,
                // non-deleted row. Any other result lets the change through.
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
               
                    System.Data.DataTable uwd = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT EntryId\n FROM UserPersonDetail \n WHERE entryId = '" + item.UpdatedBy.Value.ToString() + "' AND UserWebDataFK = (SELECT  EntryId FROM UserPersonDetail WHERE entryId = '" + r.CreatedBy.Value.ToString() + "') \n AND isDeleted = 0 AND isActive = 1", false, "", "");
                    // An empty result, or a first cell equal to "1", refuses the change.
                    if (uwd == null || uwd.Rows.Count == 0 || uwd.Rows[0][0].ToString() == "1") 
                    {
                        throw new Exception("Data was not created by current user. You are not authorized to edit");
                    }
                }
			}
            }           


            return r ;
        }


		/// <summary>
		/// The key is sent as a SqlParameter rather than concatenated into the text. GetCurrent
		/// uses this overload to load the stored row.
		/// </summary>
		public static async Task<List<GarvaliaPhone>> GarvaliaPhone(int EntryID)
		{
			return DTO.GarvaliaPhone(await Utils.V("SELECT * FROM [dbo].[tbGarvaliaPhone] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
    }
}
