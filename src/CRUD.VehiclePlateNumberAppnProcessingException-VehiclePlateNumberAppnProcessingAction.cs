/*
 * Inserts VehiclePlateNumberAppnProcessingException rows and reads and checks
 * VehiclePlateNumberAppnProcessingAction rows. Every read sends SQL text to Utils.V, either a
 * plain SELECT or the string from ALL with paging and ordering added, and maps the reader through
 * DTO into a list. The insert builds its column, value, assignment and criterion strings by hand
 * and passes them to Utils.I. ValidateVehiclePlateNumberAppnProcessingAction uses the by-EntryID
 * read to fetch the stored row, then applies version and access checks against it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region VehiclePlateNumberAppnProcessingException

        /// <summary>
        /// Fields are added in a fixed order to four accumulators: column names, values,
        /// column=value assignments and an AND-joined criterion. Each piece starts with its
        /// separator, which is stripped once at the end.
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnProcessingException>> InsertVehiclePlateNumberAppnProcessingException(VehiclePlateNumberAppnProcessingException VehiclePlateNumberAppnProcessingException)
        {
            // Validation is awaited before any field of the record is read.
            await BusinessLogic.ValidateBeforePost(VehiclePlateNumberAppnProcessingException, Utils.CrudAction.Create);

            var FieldNames = "";
            var Fieldvalues = "";
            var Values = "";
            var CrudLogFieldsAndValues = "";
        
            var v = "";

            // Only VehiclePlateNumberAppnFK, ExceptionTypeFK and DateRaised also go into
            // CrudLogFieldsAndValues. The remaining fields appear only in the column, value and
            // assignment lists.
            v = Utils.valNull(VehiclePlateNumberAppnProcessingException.VehiclePlateNumberAppnFK.ToString(CultureInfo.InvariantCulture), true);
            CrudLogFieldsAndValues += " AND [VehiclePlateNumberAppnFK]=" + v;
            Values += ", " + v;
            FieldNames += ", VehiclePlateNumberAppnFK";
            Fieldvalues += ", [VehiclePlateNumberAppnFK]=" + v;

            v = Utils.valNull(VehiclePlateNumberAppnProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            CrudLogFieldsAndValues += " AND [ExceptionTypeFK]=" + v;
            Values += ", " + v;
            FieldNames += ", ExceptionTypeFK";
            Fieldvalues += ", [ExceptionTypeFK]=" + v;

            v = Utils.valNull(Utils.ToDateString(VehiclePlateNumberAppnProcessingException.DateRaised));
            CrudLogFieldsAndValues += " AND [DateRaised]=" + v;
            Values += ", " + v;
            FieldNames += ", DateRaised";
            Fieldvalues += ", [DateRaised]=" + v;

            v = Utils.valNull(Utils.ToDateString(VehiclePlateNumberAppnProcessingException.DateResolved));
            Values += ", " + v;
            FieldNames += ", DateResolved";
            Fieldvalues += ", [DateResolved]=" + v;

            v = Utils.valNull(VehiclePlateNumberAppnProcessingException.ExceptionNotes);
            Values += ", " + v;
            FieldNames += ", ExceptionNotes";
            Fieldvalues += ", [ExceptionNotes]=" + v;

            v = Utils.valNull(VehiclePlateNumberAppnProcessingException.ResolutionNotes);
            Values += ", " + v;
            FieldNames += ", ResolutionNotes";
            Fieldvalues += ", [ResolutionNotes]=" + v;

            v = Utils.valNull(VehiclePlateNumberAppnProcessingException.CreatedBy.ToString(), true);
            Values += ", " + v;
            FieldNames += ", CreatedBy";
            Fieldvalues += ", [CreatedBy]=" + v;

            v = Utils.valNull(Utils.ToDateString(VehiclePlateNumberAppnProcessingException.CreatedOn));
            Values += ", " + v;
            FieldNames += ", CreatedOn";
            Fieldvalues += ", [CreatedOn]=" + v;

            // UpdatedOn and DeletedOn are always inserted as the literal null and Deleted as 0,
            // whatever the passed object holds.
            v = "null";
            Values += ", " + v;
            FieldNames += ", UpdatedOn";
            Fieldvalues += ", [UpdatedOn]=" + v;

            v = "null";
            Values += ", " + v;
            FieldNames += ", DeletedOn";
            Fieldvalues += ", [DeletedOn]=" + v;

            v = "0";
            Values += ", " + v;
            FieldNames += ", Deleted";
            Fieldvalues += ", [Deleted]=" + v;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND [VehiclePlateNumberAppnFK]=v AND …" becomes
            // "[VehiclePlateNumberAppnFK]=v AND …". Only in the criterion is the text 0001-01-01
            // replaced with SQL Server's earliest datetime date.
            return DTO.VehiclePlateNumberAppnProcessingException(await Utils.I("VehiclePlateNumberAppnProcessingException",
                FieldNames.Substring(2), Values.Substring(2), Fieldvalues.Substring(2), CrudLogFieldsAndValues.Substring(5).Replace("0001-01-01", "Jan  1 1753 12:00AM")));
        }
        #endregion
#region VehiclePlateNumberAppnProcessingAction
		
		/// <summary>
		/// Looks up the stored row by EntryID and throws unless exactly one row is found. It then
		/// throws if SysRowVersion differs from the caller's copy. The access checks run only when
		/// UpdatedBy and CreatedBy are both set and differ. It returns the stored row, not the
		/// argument.
		/// </summary>
		public static async Task<VehiclePlateNumberAppnProcessingAction> ValidateVehiclePlateNumberAppnProcessingAction(VehiclePlateNumberAppnProcessingAction VehiclePlateNumberAppnProcessingAction) {
		var rs = await CRUD.VehiclePlateNumberAppnProcessingAction(VehiclePlateNumberAppnProcessingAction.EntryID);
		//validations
		if(rs == null || rs.Count != 1)
			throw new Exception("Record does not exist");
		var db = rs[0];
		if(db.SysRowVersion != VehiclePlateNumberAppnProcessingAction.SysRowVersion)
			throw new Exception("This record was updated while you were viewing it. Please cancel than edit it again.");
		if(VehiclePlateNumberAppnProcessingAction.UpdatedBy.HasValue && db.CreatedBy.HasValue && db.CreatedBy.Value != VehiclePlateNumberAppnProcessingAction.UpdatedBy.Value) {
			// Any USERS row whose EntryID equals the updater ends the check at once and returns
			// the stored row.
			var userList = await DTO.Config("SELECT * FROM USERS WHERE [EntryID] = " + VehiclePlateNumberAppnProcessingAction.UpdatedBy.Value.ToString() + "");
			if(userList != null && userList.Count > 0) return db;
			// Looks for a UserRelationships row tying the session's user and session values to the
			// creator, with Status 1 and Deleted 0 fixed in the query.
			var users = await DTO.UserData("SELECT [CreatedBy] FROM [UserRelationships] WHERE [CreatedBy] = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND ParentUserID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " AND [ChildUserFK] = " + db.CreatedBy.Value.ToString() + " AND [Status] = " + 1.ToString() + " AND Deleted = " + 0.ToString());
			// If there is no such relationship, or the first one is inactive or deleted, no
			// further check runs and the stored row is returned.
			if(users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
				// fn_GetUserPO is called with the updater first and the creator second. A null
				// table, no rows, or a first cell of "0" denies access.
				var dt = await MyCode.Utils.GetDTAsync("SELECT [dbo].[fn_GetUserPO](" + VehiclePlateNumberAppnProcessingAction.UpdatedBy.Value.ToString() + ", " + db.CreatedBy.Value.ToString() + ") AS PO", false, "", "");
				if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Sorry, you do not have access to the requested data!");
				else dt = null;
			}
			}
			return db;
		}

        /// <summary>
        /// First page of ALL with an empty criterion and the default page number and size.
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingAction()
        {
            return DTO.VehiclePlateNumberAppnProcessingAction(await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// EntryID is formatted with the invariant culture so locale settings cannot change the
        /// digits in the query.
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingAction(int EntryID)
        {
            return DTO.VehiclePlateNumberAppnProcessingAction(await Utils.V("SELECT * FROM VehiclePlateNumberAppnProcessingAction WHERE  [EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }


        /// <summary>
        /// Each argument must parse as an int or be "null" in any letter case; a null reference
        /// throws at ToLower. The parsed number is discarded and the raw string is placed in the
        /// query. For example, ("7","null","3") gives [EntryID]=7 AND
        /// [VehiclePlateNumberAppnProcessingFK] IS NULL AND [ActionFK]=3.
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingAction(string EntryID, string VehiclePlateNumberAppnProcessingFK, string ActionFK)
        {
            int parsed;
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out parsed)) throw new Exception("Invalid value passed for parameter EntryID ");
            if (VehiclePlateNumberAppnProcessingFK.ToLower() != "null" && !int.TryParse(VehiclePlateNumberAppnProcessingFK, out parsed)) throw new Exception("Invalid value passed for parameter VehiclePlateNumberAppnProcessingFK ");
            if (ActionFK.ToLower() != "null" && !int.TryParse(ActionFK, out parsed)) throw new Exception("Invalid value passed for parameter ActionFK ");
            return DTO.VehiclePlateNumberAppnProcessingAction(await Utils.V("SELECT * FROM VehiclePlateNumberAppnProcessingAction WHERE  [EntryID]" + (EntryID.ToLower() == "null" ? " IS NULL" : "=" + EntryID) + " AND [VehiclePlateNumberAppnProcessingFK]" + (VehiclePlateNumberAppnProcessingFK.ToLower() == "null" ? " IS NULL" : "=" + VehiclePlateNumberAppnProcessingFK) + " AND [ActionFK]" + (ActionFK.ToLower() == "null" ? " IS NULL" : "=" + ActionFK)));
        }


        /// <summary>
        /// pageNo is passed to ALL before pageSize, the reverse of this method's parameter order.
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingAction(string pCriterion, int pageSize, int pageNo)
        {
            return DTO.VehiclePlateNumberAppnProcessingAction(await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnProcessingAction.ALL(pCriterion, pageNo, pageSize)));
        }

        public static async Task<List<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingAction(string pCriterion, string orderFld, int offset, int pageSize, int pageNo)
        {
            // orderFld is bracketed with each ] doubled, so a]b becomes [a]]b] and null becomes
            // []. For example, offset 20 and pageSize 10 append "OFFSET 20 ROWS FETCH NEXT 10 ROWS
            // ONLY"; pageSize also reaches ALL.
            return DTO.VehiclePlateNumberAppnProcessingAction(await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnProcessingAction.ALL(pCriterion, pageNo, pageSize) + " ORDER BY [" + (orderFld ?? "").Replace("]", "]]") + "] OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));
        }


        public static async Task<List<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingAction(string pCriterion, int pageSize, int pageNo, string orderBy)
        {
            // orderBy must pass IsFilterCondition before any query runs. It is appended directly
            // after ALL's text, so it must carry its own leading space and keywords.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            return DTO.VehiclePlateNumberAppnProcessingAction(await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnProcessingAction.ALL(pCriterion, pageNo, pageSize) + orderBy));
        }		
		#endregion
    }
}
