/*
 * Creates, edits, deletes and looks up attachment type rows. Create builds a column list, a quoted
 * value list, a list of "[Column] = N'value" pairs and a key clause on the type name, and passes
 * them to I. Edit and delete both go through GetOldEntry, which re-reads the row by EntryID. It
 * throws on a missing row, a version change or a refused ownership check before anything is sent
 * to K or M. Lookups build SQL text for V and pass the result to DTO.SearchWarrantAttachmentType.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		
		public static async Task<List<SearchWarrantAttachmentType>> PostSearchWarrantAttachmentType(SearchWarrantAttachmentType O)
		{
			#region validations
			await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Create);//this function should throw exception.
			#endregion
			#region prepare fields and params
			// Each value piece begins with "','", which closes the previous value's quote and
			// opens the next, so the strings grow one column at a time.
			string f = "", v = "", valVertical = "", valHorizontal = "";
			string valString;
			valString = Utils.valNull(O.SearchWarrantAttachmentTypeName);
			// Only the type name enters the key clause v, so the name alone is the key handed to
			// I.
			v = v + " AND SearchWarrantAttachmentTypeName = N'" + valString;
			valHorizontal = valHorizontal + "','" + valString;
			f = f + ", [SearchWarrantAttachmentTypeName]";
			valVertical = valVertical + "',[SearchWarrantAttachmentTypeName] = N'" + valString;
			f = f + ", [IsRequired]";
			valString = Utils.valNull(O.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			valHorizontal = valHorizontal + "','" + valString;
			valVertical = valVertical + "',[IsRequired] = N'" + valString;
			f = f + ", [CreatedBy]";
			valString = Utils.valNull(O.CreatedBy.ToString(), true);
			valHorizontal = valHorizontal + "','" + valString;
			valVertical = valVertical + "',[CreatedBy] = N'" + valString;
			f = f + ", [CreatedOn]";
			valString = Utils.valNull(Utils.ToDateString(O.CreatedOn));
			valHorizontal = valHorizontal + "','" + valString;
			valVertical = valVertical + "',[CreatedOn] = N'" + valString;
			// UpdatedBy and UpdatedOn are always sent as empty values and IsDeleted as "0",
			// whatever the object holds.
			f = f + ", [UpdatedBy]";
			valString = "";
			valHorizontal = valHorizontal + "','" + valString;
			valVertical = valVertical + "',[UpdatedBy] = N'" + valString;
			f = f + ", [UpdatedOn]";
			valString = "";
			valHorizontal = valHorizontal + "','" + valString;
			valVertical = valVertical + "',[UpdatedOn] = N'" + valString;
			f = f + ", [IsDeleted]";
			valString = "0";
			valHorizontal = valHorizontal + "','" + valString;
			valVertical = valVertical + "',[IsDeleted] = N'" + valString;
			#endregion
			// Substring(2) strips the leading ", " from f and the leading "'," from the two value
			// strings. Substring(5) strips " AND " from v. The replace of two adjacent single
			// quotes with NULL applies to the key clause only.
			return DTO.SearchWarrantAttachmentType(await Utils.I (
				"SearchWarrantAttachmentType",
				f.Substring(2),
				valHorizontal.Substring(2),
				valVertical.Substring(2),
				v.Substring(5).Replace("''","NULL")//last replace for zerosql
				));
		}
		public static async Task<List<SearchWarrantAttachmentType>> PutSearchWarrantAttachmentType(SearchWarrantAttachmentType O)
		{
			#region validations
			await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Edit);//this function should throw exception.
			#endregion
			#region vars
			string w="";
			// GetOldEntry throws on a missing, changed or refused record. The stored copy it
			// returns becomes P, the baseline each new value is compared with.
			var OldEntry = await GetOldEntry(O);
			SearchWarrantAttachmentType P = OldEntry;
			OldEntry = null;
			#endregion
			#region prepare params
			string valVertical = "", f = "";
			string valOld;
			//---Compare Fields
			f = Utils.valNull(O.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// EntryID forms only the WHERE clause, so it is never changed here. CreatedBy and
			// CreatedOn are not compared, so they stay as stored.
			w = w + " AND EntryID=" + f;
			f = Utils.valNull(O.SearchWarrantAttachmentTypeName);
			valOld = Utils.valNull(P.SearchWarrantAttachmentTypeName);
			// A column joins valVertical only when its formatted new and stored values differ.
			// When none differ, null is returned and K is never called.
			if (f != valOld) valVertical = valVertical + "',[SearchWarrantAttachmentTypeName] = N'" + f;
			f = Utils.valNull(O.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			valOld = Utils.valNull(P.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			if (f != valOld) valVertical = valVertical + "',[IsRequired] = N'" + f;
			f = Utils.valNull(O.UpdatedBy.ToString(), true);
			valOld = Utils.valNull(P.UpdatedBy.ToString(), true);
			if (f != valOld) valVertical = valVertical + "',[UpdatedBy] = N'" + f;
			f = Utils.valNull(Utils.ToDateString(O.UpdatedOn));
			valOld = Utils.valNull(Utils.ToDateString(P.UpdatedOn));
			if (f != valOld) valVertical = valVertical + "',[UpdatedOn] = N'" + f;
			f = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			valOld = Utils.valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (f != valOld) valVertical = valVertical + "',[IsDeleted] = N'" + f;
			if ( valVertical=="") return null;//اگر رکورد بدون تغییر ارسال شد
			#endregion
// K receives the pair list without its leading "'," and the WHERE clause without " AND ". In the
// WHERE clause, '' is turned into NULL.
return DTO.SearchWarrantAttachmentType(await Utils.K (
				"SearchWarrantAttachmentType",
				valVertical.Substring(2),
				w.Substring(5).Replace("''","NULL")//last replace for zerosql
				));
		}
		public static async Task<int> DeleteSearchWarrantAttachmentType(SearchWarrantAttachmentType O)
		{
			#region validations
			await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Delete);//this function should throw exception.
			#endregion
			#region vars
			string w="", valString="";
			// The old entry is read for GetOldEntry's exceptions, which stop the delete before M
			// runs.
			var T = await GetOldEntry(O);
			SearchWarrantAttachmentType P = T;
			T = null;
			#endregion
			valString = O.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(valString)) valString = "";
			// For EntryID 12, w becomes " AND EntryID=12" and M receives "EntryID=12" together
			// with the table name.
			w = w + " AND EntryID=" + valString;
return await Utils.M ("SearchWarrantAttachmentType",w.Substring(5).Replace("''","NULL"));//last replace for zerosql
		}

		private static async Task<SearchWarrantAttachmentType> GetOldEntry(SearchWarrantAttachmentType O)
		{
			var r = await SearchWarrantAttachmentType(O.EntryID);
			// Exactly one row must have the EntryID, and its SysRowVersion must equal the
			// caller's. Otherwise an exception is thrown.
			if (r == null || r.Count != 1) throw new Exception("Record not found.");
			SearchWarrantAttachmentType OldEntry = r[0];
			if (!(OldEntry.SysRowVersion == O.SysRowVersion)) throw new Exception("The record has been changed by another user.");
			// The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
			// and differ.
			if (O.UpdatedBy.HasValue && OldEntry.CreatedBy.HasValue && OldEntry.CreatedBy.Value != O.UpdatedBy.Value)
			{
				var config = await DTO.Config(" WHERE UserEntryID = " + O.UpdatedBy.Value.ToString() + " AND IsAdmin = 1");
				// A non-empty admin config result for the updater returns the stored row without
				// further checks.
				if (config != null && config.Count > 0) return OldEntry;
				// The lookup text is a set of name=value pairs joined by "&". Missing session
				// values become empty strings, and page number and size are both 1.
				var users = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
											   "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") +
											   "&EntryID=" + OldEntry.CreatedBy.Value.ToString() +
											   "&PageNo=" + 1.ToString() +
											   "&PageSize=" + 1.ToString());
				// CanEditRecord is queried only when the lookup returns an active, non-deleted
				// user. No row, or "0" in its first column, throws. If the lookup finds nothing,
				// the stored row is returned without this check.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					var dt = await Utils.GetDTAsync("SELECT [dbo].[CanEditRecord]('" + O.UpdatedBy.Value.ToString() + "','" + OldEntry.CreatedBy.Value.ToString() + "')", false, "", "");
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
					{
						throw new Exception("You are not allowed to edit a record created by another user.");
					}
				}
			}
			return OldEntry;
		}

		public static async Task<List<SearchWarrantAttachmentType>> SearchWarrantAttachmentType()
        {
            // Returns only the first page, using empty criteria and the shared default page number
            // and size.
            var r = await Utils.V(ErpWeb.Services.Models.SearchWarrantAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SearchWarrantAttachmentType(r);
        }
		/// <summary>
        /// برابر با اسم خودش است کافی است تنها فیلد 
        /// INT
        /// در جدول وجود داشته باشد وگرنه روتین شناخته نمی شود
        /// </summary>
        public static async Task<List<SearchWarrantAttachmentType>> SearchWarrantAttachmentType(int EntryID)
        {
            var r = await Utils.V("SELECT * FROM [SearchWarrantAttachmentType] WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SearchWarrantAttachmentType(r);
        }
		/// <summary>
        /// برابر با اسم خودش است کافی است تنها فیلد 
        /// STRING
        /// در جدول وجود داشته باشد وگرنه روتین شناخته نمی شود
        /// </summary>
        public static async Task<List<SearchWarrantAttachmentType>> SearchWarrantAttachmentType(string SearchWarrantAttachmentTypeName)
        {
            // A name longer than 150 characters throws. An empty string passes and is still used
            // in the query, and a null argument fails at ToLower.
            if (SearchWarrantAttachmentTypeName.ToLower() != "" && SearchWarrantAttachmentTypeName.Length > 150)
            {
                throw new Exception("طول رشته کوتاهتر از حد مجاز است");
            }
            var r = await Utils.V("SELECT * FROM [SearchWarrantAttachmentType] WHERE SearchWarrantAttachmentTypeName = " +
                                  Utils.SingleQuotesExceptNull(SearchWarrantAttachmentTypeName));
            return DTO.SearchWarrantAttachmentType(r);
        }
        public static async Task<List<SearchWarrantAttachmentType>> SearchWarrantAttachmentTypeOData(string Filter, int IDFrom, int IDTo)
        {
            // Page number 1 and page size 25 are fixed. Only the filter and the id range come from
            // the caller.
            var r = await Utils.V(ErpWeb.Services.Models.SearchWarrantAttachmentType.ODATA("", 1, 25, Filter, IDFrom, IDTo));
            return DTO.SearchWarrantAttachmentType(r);

        }

    }
}
