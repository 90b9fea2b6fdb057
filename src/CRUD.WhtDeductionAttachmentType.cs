/*
 * Builds SQL text for WhtDeductionAttachmentType rows, hands it to the Utils helpers and maps
 * every returned SqlDataReader to a list with DTO.WhtDeductionAttachmentType. Four overloads query
 * by default page, by filter and paging, by EntryID or by CompanyAlias. Update and Delete both
 * call GetCurrent first, and nothing is passed to Utils.K or Utils.M until it returns. GetCurrent
 * reloads the row by EntryID, rejects a stale SysRowVersion and runs a permission check when the
 * updater is not the creator. Insert and Update build their SQL fragments as strings, each piece
 * prefixed by a separator that is cut off just before the call.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.ComponentModel.DataAnnotations;
	using System.Globalization;
	using System.Linq;
	using ErpWeb.Services.MyCode;
	using System.Web.Mvc;
	using System.Threading.Tasks;

	// CRUD

	public partial class CRUD
	{
		public async static Task<List<WhtDeductionAttachmentType>> WhtDeductionAttachmentType()
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WhtDeductionAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

			var obj = DTO.WhtDeductionAttachmentType(dr);

			return obj;
		}

		public async static Task<List<WhtDeductionAttachmentType>> WhtDeductionAttachmentType(string Filter, int Load, int Size)
		{
			// A null Filter becomes empty and each single quote is doubled, so a'b is sent as
			// N'a''b'. Load and Size use the invariant culture, so their digits carry no group
			// separators.
			SqlDataReader dr = await Utils.V("exec GetWhtDeductionAttachmentType @Filter=N'" + (Filter ?? "").Replace("'", "''") + "', @Load=" + Load.ToString(CultureInfo.InvariantCulture) + ", @Size=" + Size.ToString(CultureInfo.InvariantCulture));

			var obj = DTO.WhtDeductionAttachmentType(dr);

			return obj;
		}

		public async static Task<List<WhtDeductionAttachmentType>> WhtDeductionAttachmentType(int EntryID)
		{
			SqlDataReader dr = await Utils.V("exec GetWhtDeductionAttachmentType @EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));

			var obj = DTO.WhtDeductionAttachmentType(dr);

			return obj;
		}

		public async static Task<List<WhtDeductionAttachmentType>> WhtDeductionAttachmentType(string CompanyAlias)
		{
			// The literal text "null", in any letter case, skips the length check. Any other value
			// longer than 150 characters throws. A null reference throws NullReferenceException at
			// ToLower.
			if (CompanyAlias.ToLower() != "null" && CompanyAlias.Length > 150)
			{
				throw new Exception("Query string maximum length for 'CompanyAlias' is 15.");
			}

			SqlDataReader dr =
				await Utils.V("exec GetWhtDeductionAttachmentType @CompanyAlias=" + Utils.SingleQuotesExceptNull(CompanyAlias));

			var obj = DTO.WhtDeductionAttachmentType(dr);

			return obj;
		}

		public async static Task<WhtDeductionAttachmentType> GetCurrent(WhtDeductionAttachmentType obj)
		{
			List<WhtDeductionAttachmentType> objs = await CRUD.WhtDeductionAttachmentType(obj.EntryID);

			// Zero rows and more than one row both stop the operation, so a missing or duplicated
			// EntryID never reaches a write.
			if (objs == null || objs.Count != 1) throw new Exception("DateFormat setting does not configured properly for the user.");

			WhtDeductionAttachmentType tobj = objs[0];

			// The versions match when both are the same reference (including both null) or when
			// Equals reports them equal. Any other pair means the row changed after the caller
			// read it.
			if (!(tobj.SysRowVersion == obj.SysRowVersion || (tobj.SysRowVersion != null && obj.SysRowVersion != null && tobj.SysRowVersion.Equals(obj.SysRowVersion)))) throw new Exception("Row has been updated by an other user since this screen was rendered. Operation could not be continued!");

			// The extra checks run only when UpdatedBy and CreatedBy are both set and differ. A
			// user editing their own row, or a row with no recorded creator, passes straight
			// through.
			if (obj.UpdatedBy.HasValue && tobj.CreatedBy.HasValue && tobj.CreatedBy.Value != obj.UpdatedBy.Value)
			{
				List<Config> obj1 = await DTO.Config("SELECT ConfigValue from Config with (nolock) where ConfigName='ApprovalEnabled" + obj.UpdatedBy.Value.ToString() + "'");
				if (obj1 == null || obj1.Count == 0)
				{
					List<UserData> ud = await DTO.UserData("Data Source=Settings;BlockName=UserData;ConditionalFields=UserEntryID^" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "|SessionID^" + Utils.GetSessionValue(Sessions.SessionID, "0") + "|UserEntryID^" + tobj.CreatedBy.Value.ToString() + "|IsActive^" + 1.ToString() + "|IsDeleted^" + 0.ToString());
					// If the creator's user data is missing, inactive or deleted, the change is
					// allowed without the approval query. Any row for the per-user config name
					// skips even this step.
					if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
					{
						// Only the updater's or creator's rows with ApprovalEnabled = 1 come back,
						// so the first value reads "True" whenever either of the two has approval
						// enabled. If neither does, the change is refused.
						DataTable dt = await Utils.GetDTAsync("SELECT IsNull(ApprovalEnabled, 'False') as IsEnabled from Users with (nolock) where (EntryID=" + obj.UpdatedBy.Value.ToString() + " Or EntryID=" + tobj.CreatedBy.Value.ToString() + ") and ApprovalEnabled=1 And IsDeleted=0", false, "", "");
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "True")
						{
							throw new Exception("Updated user or row maker user is not active anymore.");
						}
						dt = null;
					}
					ud = null;
				}
			}

			return tobj;
		}

		public async static Task<List<WhtDeductionAttachmentType>> Insert(WhtDeductionAttachmentType obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

			String sbColumn = "";
			String sbValue = "";
			String s = null;
			String sbValues = "";
			String sbSet = "";

			// Each column is appended to the column list, the value list and the SET list at once.
			// The name is also appended to a condition. Every piece begins with ", " or " and ",
			// so Substring(2) and Substring(5) later remove exactly that prefix.
			s = Utils.valNull(obj.WhtDeductionAttachmentTypeName);
			sbValue = sbValue + " and WhtDeductionAttachmentTypeName=" + s;
			sbValues = sbValues + ", " + s;
			sbColumn = sbColumn + ", WhtDeductionAttachmentTypeName";
			sbSet = sbSet + ", WhtDeductionAttachmentTypeName=" + s;
			s = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			sbValues = sbValues + ", " + s;
			sbColumn = sbColumn + ", IsRequired";
			sbSet = sbSet + ", IsRequired=" + s;
			s = Utils.valNull(obj.CreatedBy.ToString(), true);
			sbValues = sbValues + ", " + s;
			sbColumn = sbColumn + ", CreatedBy";
			sbSet = sbSet + ", CreatedBy=" + s;
			s = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
			sbValues = sbValues + ", " + s;
			sbColumn = sbColumn + ", CreatedOn";
			sbSet = sbSet + ", CreatedOn=" + s;
			// A new row always starts with no updater, no update time and IsDeleted 0, whatever
			// the caller's object holds.
			s = "null";
			sbValues = sbValues + ", " + s;
			sbColumn = sbColumn + ", UpdatedBy";
			sbSet = sbSet + ", UpdatedBy=" + s;
			s = "null";
			sbValues = sbValues + ", " + s;
			sbColumn = sbColumn + ", UpdatedOn";
			sbSet = sbSet + ", UpdatedOn=" + s;
			s = "0";
			sbValues = sbValues + ", " + s;
			sbColumn = sbColumn + ", IsDeleted";
			sbSet = sbSet + ", IsDeleted=" + s;

			// The strings passed to Utils.I are the table name, column list, value list, SET list
			// and name condition. For example, " and WhtDeductionAttachmentTypeName=" followed by
			// the value loses its leading " and ".
			SqlDataReader dr = await Utils.I("WhtDeductionAttachmentType", sbColumn.Substring(2), sbValues.Substring(2), sbSet.Substring(2), sbValue.Substring(5).Replace(",=", "="));

			var objs = DTO.WhtDeductionAttachmentType(dr);

			return objs;
		}

		public async static Task<List<WhtDeductionAttachmentType>> Update(WhtDeductionAttachmentType obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

			String sbSet = "";
			String sbValue = "";
			String s = null;
			String o = null;

			// This runs the concurrency and permission checks before any SQL is built. Its result
			// also supplies the stored values compared below.
			WhtDeductionAttachmentType cobj = await CRUD.GetCurrent(obj);

			s = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
			sbValue = sbValue + " and EntryID=" + s;

			// A column enters SET only when its formatted new value differs from the stored one,
			// so unchanged columns are never rewritten. CreatedBy and CreatedOn are never part of
			// an update.
			s = Utils.valNull(obj.WhtDeductionAttachmentTypeName);
			o = Utils.valNull(cobj.WhtDeductionAttachmentTypeName);
			if (s != o) sbSet = sbSet + ", WhtDeductionAttachmentTypeName=" + s;
			s = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			o = Utils.valNull(cobj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			if (s != o) sbSet = sbSet + ", IsRequired=" + s;
			s = Utils.valNull(obj.UpdatedBy.ToString(), true);
			o = Utils.valNull(cobj.UpdatedBy.ToString(), true);
			if (s != o) sbSet = sbSet + ", UpdatedBy=" + s;
			s = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
			o = Utils.valNull(Utils.ToDateString(cobj.UpdatedOn));
			if (s != o) sbSet = sbSet + ", UpdatedOn=" + s;
			s = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			o = Utils.valNull(cobj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (s != o) sbSet = sbSet + ", IsDeleted=" + s;

			// When nothing changed, this returns null rather than an empty list and sends no
			// statement, so callers must handle null.
			if (sbSet == "") return null;

			SqlDataReader dr = await Utils.K("WhtDeductionAttachmentType", sbSet.Substring(2), sbValue.Substring(5).Replace(",=", "="));

			var objs = DTO.WhtDeductionAttachmentType(dr);

			return objs;
		}

		public async static Task<int> Delete(WhtDeductionAttachmentType obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

			String sbValue = "";
			String s = null;

			// This is called for its checks: a stale version or a refused permission throws before
			// Utils.M is reached.
			WhtDeductionAttachmentType cobj = await CRUD.GetCurrent(obj);

			s = obj.EntryID.ToString(CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(s)) s = "null";
			sbValue = sbValue + " and EntryID=" + s;

			int i = await Utils.M("WhtDeductionAttachmentType", sbValue.Substring(5).Replace(",=", "="));

			return i;
		}
	}
}
#pragma warning restore 1591
