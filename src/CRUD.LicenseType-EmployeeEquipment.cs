/*
 * Reads LicenseType rows and creates, edits and deletes EmployeeEquipment rows by assembling SQL
 * text and column lists as strings. The reading methods build a query, either from LicenseType.ALL
 * or written inline, hand it to Utils.V and map the returned reader with DTO.LicenseType. Each
 * EmployeeEquipment write first awaits BusinessLogic.ValidateBeforePost for its action. It then
 * turns the object's fields into formatted value strings through valNull and ToDateString. Edit
 * and delete also fetch a row through the one-argument ValidateBeforePost, and edit sends only the
 * columns whose formatted value differs from that row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
		public static async System.Threading.Tasks.Task<List<LicenseType>> LicenseType()
		{
			SqlDataReader dt = await V(Models.LicenseType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
			return DTO.LicenseType(dt);
		}

		public static async System.Threading.Tasks.Task<List<LicenseType>> LicenseType(int id)
		{
			// Besides the license type and any joined CustomerLicense rows, each row carries
			// TotalLicenseCount. It is the sum of ActiveLicenseCount over this type's
			// LicenseAllocation rows with IsDeleted = 0, or 0 through COALESCE when there are
			// none. For example, allocations of 5 and 3 plus a deleted one of 10 give 8.
			SqlDataReader dt = await V("SELECT * FROM LicenseType LEFT JOIN CustomerLicense ON LicenseType.LicenseTypeKey = CustomerLicense.LicenseTypeFK CROSS APPLY(SELECT COALESCE(SUM(ActiveLicenseCount),0) TotalLicenseCount FROM LicenseAllocation WHERE LicenseAllocation.LicenseTypeFK = LicenseType.LicenseTypeKey AND IsDeleted = 0) TotalLicenseCount WHERE LicenseType.LicenseTypeKey = " + id.ToString(CultureInfo.InvariantCulture));
			return DTO.LicenseType(dt);
		}

		public static async System.Threading.Tasks.Task<List<LicenseType>> LicenseType(string name)
		{
			// Rejects names longer than 150 characters; the n/a comparison cannot change that,
			// since n/a is only three characters long. A null name throws from ToLower before any
			// query is built.
			if (name.ToLower() != "n/a" && name.Length > 150)
			{
				throw new Exception("There is mismatch between License Category and current one, Please select correct option.");
			}
			// Unlike the id overload, this lookup joins CustomerLicense but adds no
			// TotalLicenseCount column, and the name is passed through SingleQuotesExceptNull
			// before being appended.
			SqlDataReader dt = await V("SELECT * FROM LicenseType LEFT JOIN CustomerLicense ON LicenseType.LicenseTypeKey = CustomerLicense.LicenseTypeFK Where LicenseType.LicenseName = " + SingleQuotesExceptNull(name));
			return DTO.LicenseType(dt);
		}

		public static async System.Threading.Tasks.Task<List<LicenseType>> LicenseType(string name, int page, int size)
		{
			// Page number comes before page size here, the same order LicenseType.ALL receives
			// them in the parameterless overload.
			SqlDataReader dt = await V(Models.LicenseType.ALL(name, page, size));
			return DTO.LicenseType(dt);
		}

		public static async System.Threading.Tasks.Task<List<LicenseType>> GET_ALL_LIC(string str, string filter, int tid, int page, int size)
		{
			// IsFilterCondition must accept the filter before it is spliced in; otherwise an
			// Invalid filter exception stops the call before any query. The filter and the tenant
			// condition are each joined with AND after the text that LicenseType.ALL produces.
			if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
			SqlDataReader dt = await V(Models.LicenseType.ALL(str, page, size) + " AND " + filter + " AND LicenseType.TenantFK =" + tid.ToString(CultureInfo.InvariantCulture));
			return DTO.LicenseType(dt);
		}

		public static async System.Threading.Tasks.Task<List<LicenseType>> GET_ALL_LIC(string str, int page, int size, string tid)
		{
			// The parameter named tid is itself condition text here. It goes through the same
			// IsFilterCondition check and is appended directly, with no AND and no tenant column
			// added by this method.
			if (!IsFilterCondition(tid)) throw new Exception("Invalid filter");
			SqlDataReader dt = await V(Models.LicenseType.ALL(str, page, size) + tid);
			return DTO.LicenseType(dt);
		}

		public static async System.Threading.Tasks.Task<List<EmployeeEquipment>> POST(EmployeeEquipment obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, CrudAction.Create);
			// Four strings grow in step. fields lists column names, log_after lists the values in
			// the same order, log_fieldNames pairs each column with its value, and values holds an
			// AND-joined condition. Each piece starts with a separator so that the leading one can
			// be cut once at the end.
			string fields = "";
			string values = "";
			string value = "";
			string log_after = "";
			string log_fieldNames = "";
			value = valNull(Convert.ToString(obj.EquipmentFK, CultureInfo.InvariantCulture), true);
			values = values + " AND EquipmentFK=" + value;
			log_after = log_after + "," + value;
			log_fieldNames = log_fieldNames + ",EquipmentFK=" + value;
			fields += ",EquipmentFK";
			value = valNull(Convert.ToString(obj.EmployeeFK, CultureInfo.InvariantCulture), true);
			values = values + " AND EmployeeFK=" + value;
			log_after = log_after + "," + value;
			log_fieldNames = log_fieldNames + ",EmployeeFK=" + value;
			fields += ",EmployeeFK";
			value = valNull(ToDateString(obj.StartDate));
			values = values + " AND StartDate=" + value;
			log_after = log_after + "," + value;
			log_fieldNames = log_fieldNames + ",StartDate=" + value;
			fields += ",StartDate";
			// EndDate and every field after it go into the column, value and pair lists but not
			// into values, so the condition covers only EquipmentFK, EmployeeFK and StartDate.
			value = valNull(ToDateString(obj.EndDate));
			log_after = log_after + "," + value;
			log_fieldNames = log_fieldNames + ",EndDate=" + value;
			fields += ",EndDate";
			value = valNull(obj.CreatedBy.ToString(), true);
			log_after = log_after + "," + value;
			log_fieldNames = log_fieldNames + ",CreatedBy=" + value;
			fields += ",CreatedBy";
			value = valNull(ToDateString(obj.CreatedOn));
			log_after = log_after + "," + value;
			log_fieldNames = log_fieldNames + ",CreatedOn=" + value;
			fields += ",CreatedOn";
			// The last three columns are fixed on every insert: crud_action is the quoted letter
			// c, and version and isactive both start at 1.
			value = "'c'";
			log_after = log_after + "," + value;
			log_fieldNames = log_fieldNames + ",crud_action=" + value;
			fields += ",crud_action";
			value = "1";
			log_after = log_after + "," + value;
			log_fieldNames = log_fieldNames + ",version=" + value;
			fields += ",version";
			value = "1";
			log_after = log_after + "," + value;
			log_fieldNames = log_fieldNames + ",isactive=" + value;
			fields += ",isactive";
			// Substring(1) drops the leading comma from the three comma lists, and Substring(5)
			// drops the leading " AND " from the condition. For example, " AND EquipmentFK=3 AND
			// EmployeeFK=7 AND StartDate=..." becomes "EquipmentFK=3 AND ...". Any NULL text in
			// the condition is then replaced with '' before CREATE is called.
			SqlDataReader dt = await CREATE("EmployeeEquipment", fields.Substring(1), log_after.Substring(1), log_fieldNames.Substring(1), values.Substring(5).Replace("NULL", "''"));
			return DTO.EmployeeEquipment(dt);
		}

		public static async System.Threading.Tasks.Task<List<EmployeeEquipment>> PUT(EmployeeEquipment obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, CrudAction.Edit);
			string upd = "";
			string log_before = "";
			string value = "";
			string value2 = "";
			// The row returned here is the baseline that each incoming formatted value is compared
			// with below.
			EmployeeEquipment original_obj = await ValidateBeforePost(obj);
			EmployeeEquipment obj_b4 = original_obj;
			original_obj = null;
			// EntryID is never compared. It only forms the EntryID=... text that becomes UPDATE's
			// where argument.
			value = valNull(Convert.ToString(obj.EntryID, CultureInfo.InvariantCulture), true);
			log_before = log_before + ",EntryID=" + value;
			value = valNull(Convert.ToString(obj.EquipmentFK, CultureInfo.InvariantCulture), true);
			value2 = valNull(Convert.ToString(obj_b4.EquipmentFK, CultureInfo.InvariantCulture), true);
			// A column is added to upd only when its formatted new value differs from the
			// formatted old one. If only EndDate changed, upd is ",EndDate=...".
			if (value != value2) upd = upd + ",EquipmentFK=" + value;
			value = valNull(Convert.ToString(obj.EmployeeFK, CultureInfo.InvariantCulture), true);
			value2 = valNull(Convert.ToString(obj_b4.EmployeeFK, CultureInfo.InvariantCulture), true);
			if (value != value2) upd = upd + ",EmployeeFK=" + value;
			value = valNull(ToDateString(obj.StartDate));
			value2 = valNull(ToDateString(obj_b4.StartDate));
			if (value != value2) upd = upd + ",StartDate=" + value;
			value = valNull(ToDateString(obj.EndDate));
			value2 = valNull(ToDateString(obj_b4.EndDate));
			if (value != value2) upd = upd + ",EndDate=" + value;
			value = valNull(obj.UpdatedBy.ToString(), true);
			value2 = valNull(obj_b4.UpdatedBy.ToString(), true);
			if (value != value2) upd = upd + ",CreatedBy=" + value;
			value = valNull(ToDateString(obj.UpdatedOn));
			value2 = valNull(ToDateString(obj_b4.UpdatedOn));
			if (value != value2) upd = upd + ",CreatedOn=" + value;
			value = valNull(Convert.ToString(obj.IsDeleted, CultureInfo.InvariantCulture), true);
			value2 = valNull(Convert.ToString(obj_b4.IsDeleted, CultureInfo.InvariantCulture), true);
			if (value != value2) upd = upd + ",isactive=" + value;
			// When no formatted value differs, nothing is sent and the caller gets null rather
			// than an empty list.
			if (upd == "") return null;
			else
			{
				// Substring(1) strips the leading comma from both strings. NULL text is replaced
				// with '' only in the where argument, not in the set list.
				SqlDataReader dt = await UPDATE("EmployeeEquipment", upd.Substring(1), log_before.Substring(1).Replace("NULL", "''"));
				return DTO.EmployeeEquipment(dt);
			}
		}

		public static async System.Threading.Tasks.Task<int> DELETE(EmployeeEquipment obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, CrudAction.Delete);
			string upd = "";
			string log_before = "";
			EmployeeEquipment original_obj = await ValidateBeforePost(obj);
			EmployeeEquipment obj_b4 = original_obj;
			original_obj = null;
			log_before = obj.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(log_before))
			{
				log_before = "''";
			}
			// The condition is EntryID= followed by the id in invariant form. Its leading comma is
			// removed and any NULL text becomes '' before it goes to Utils.M, and the integer that
			// M yields is returned unchanged.
			upd = upd + ",EntryID=" + log_before;
			int i = await MyCode.Utils.M("EmployeeEquipment", upd.Substring(1).Replace("NULL", "''"));
			return i;
		}

		// The forms this file saves with (table, columns, values, "column=value" list, condition; table, sets, condition):
		// the save and the update of Utils, I and K, which they hand on to.
		private static System.Threading.Tasks.Task<SqlDataReader> CREATE(string table, string columns, string values, string sets, string where)
		{
			return MyCode.Utils.I(table, columns, values, sets, where);
		}

		private static System.Threading.Tasks.Task<SqlDataReader> UPDATE(string table, string sets, string where)
		{
			return MyCode.Utils.K(table, sets, where);
		}
	}
}
