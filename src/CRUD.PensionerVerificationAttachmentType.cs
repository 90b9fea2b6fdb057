/*
 * Reads, inserts, updates and deletes PensionerVerificationAttachmentType rows. Each method
 * assembles SQL text from the row's properties, hands it to a Utils helper, and maps the reader it
 * gets back into a model list through DTO. Every write runs BusinessLogic.ValidateBeforePost
 * first. Update and delete then call the private Get, which reloads the row by EntryID, rejects a
 * stale SysRowVersion and checks cross-user permission before any write text is sent. Insert and
 * update build comma or " and " prefixed fragments and trim the first prefix at the end, so each
 * trimmed list must hold at least one entry.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// Loads the first page with no filter, using the paging defaults held in Utils.
		/// </summary>
		public static async Task<List<PensionerVerificationAttachmentType>> PensionerVerificationAttachmentType()
		{
			SqlDataReader rd = await Utils.V(Models.PensionerVerificationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.PensionerVerificationAttachmentType(rd);
		}

		public static async Task<List<PensionerVerificationAttachmentType>> PensionerVerificationAttachmentType(int entryID)
		{
			// EntryID is an int formatted with the invariant culture, so the condition is always a
			// plain digit string such as "EntryID=42". Get depends on this overload returning
			// exactly one row.
			SqlDataReader rd = await Utils.V("select * from PensionerVerificationAttachmentType where EntryID=" + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.PensionerVerificationAttachmentType(rd);
		}

		public static async Task<List<PensionerVerificationAttachmentType>> PensionerVerificationAttachmentType(string filter)
		{
			// The literal "null", in any letter case, is exempt from the 150-character limit. Any
			// other longer value throws: a 151-character filter is rejected, while "NULL" passes.
			// A null filter throws at ToLower before the check runs.
			if (filter.ToLower() != "null" && filter.Length > 150)
			{
				throw new Exception("Bad filter value.");
			}
			else 
			{
				SqlDataReader rd = await Utils.V("exec usp_PensionerVerificationAttachmentType_Select @Filter=" + Utils.SingleQuotesExceptNull(filter));
				return DTO.PensionerVerificationAttachmentType(rd);
			}
		}

		/// <summary>
		/// The filter, page number and page size go unchanged into the model's ALL builder.
		/// </summary>
		public static async Task<List<PensionerVerificationAttachmentType>> PensionerVerificationAttachmentTypePage(string filter, int pageNumber, int pageSize)
		{
			try
			{
				SqlDataReader rd = await Utils.V(Models.PensionerVerificationAttachmentType.ALL(filter, pageNumber, pageSize));
				return DTO.PensionerVerificationAttachmentType(rd);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public static async Task<int> PensionerVerificationAttachmentTypeDelete(PensionerVerificationAttachmentType Row)
		{
			// Validation runs before Get, so business rules can reject the delete before the
			// version and permission lookups touch the database.
			await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Delete);
			string strSet="";
			string strE="";
			// The row Get returns is not used here. The call is kept for its checks, which throw
			// on a missing row, a stale SysRowVersion or a refused cross-user change.
			await Get(Row);
			strE = Row.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(strE)) {strE = "null";}
			strSet+=" and EntryID=" + strE;

			// Substring(5) removes the leading " and ", so the condition reads "EntryID=42". The
			// int from Utils.M is returned unchanged.
			int id = await Utils.M("PensionerVerificationAttachmentType", strSet.Substring(5).Replace("<<Cascaded>>", ""));
			return id;
		}

		public static async Task<List<PensionerVerificationAttachmentType>> PensionerVerificationAttachmentTypeInsert(PensionerVerificationAttachmentType Row)
		{
			await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Create);
			string strSet="";
			string strFilter="";
			string strVal="";
			string strVals="";
			string strSetProps="";
			// Each column feeds parallel strings: strSet gets the column names, strVals the values
			// in the same order, and strSetProps the name=value pairs. Only the name column also
			// feeds strFilter, so the filter always holds exactly one condition.
			strVal = Utils.valNull(Row.PensionerVerificationAttachmentTypeName);
			strFilter+=" and PensionerVerificationAttachmentTypeName=" + strVal;
			strSetProps=strSetProps + ", PensionerVerificationAttachmentTypeName=" + strVal;
			strSet+=", PensionerVerificationAttachmentTypeName";
			strVals+=", " + strVal;
			// Non-text values such as flags and ids pass true as valNull's second argument. Text
			// and date strings use the one-argument form.
			strVal = Utils.valNull(Row.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strSetProps=strSetProps + ", IsRequired=" + strVal;
			strSet+=", IsRequired";
			strVals+=", " + strVal;
			strVal = Utils.valNull(Row.CreatedBy.ToString(), true);
			strSetProps=strSetProps + ", CreatedBy=" + strVal;
			strSet+=", CreatedBy";
			strVals+=", " + strVal;
			strVal = Utils.valNull(Utils.ToDateString(Row.CreatedOn));
			strSetProps=strSetProps + ", CreatedOn=" + strVal;
			strSet+=", CreatedOn";
			strVals+=", " + strVal;
			// A new row always starts with UpdatedBy and UpdatedOn as SQL null and IsDeleted as 0,
			// whatever the incoming row holds.
			strVal = "null";
			strSetProps=strSetProps + ", UpdatedBy=" + strVal;
			strSet+=", UpdatedBy";
			strVals+=", " + strVal;
			strVal = "null";
			strSetProps=strSetProps + ", UpdatedOn=" + strVal;
			strSet+=", UpdatedOn";
			strVals+=", " + strVal;
			strVal = "0";
			strSetProps=strSetProps + ", IsDeleted=" + strVal;
			strSet+=", IsDeleted";
			strVals+=", " + strVal;
			// Every fragment starts with ", " or " and ", so Substring(2) and Substring(5) strip
			// exactly that prefix. Utils.I receives the table name, columns, values, assignments
			// and the single name filter, with the "<<Cascaded>>" marker removed.
			SqlDataReader rd = await Utils.I("PensionerVerificationAttachmentType", strSet.Substring(2), strVals.Substring(2), strSetProps.Substring(2), strFilter.Substring(5).Replace("<<Cascaded>>", ""));
			return DTO.PensionerVerificationAttachmentType(rd);
		}

		public static async Task<List<PensionerVerificationAttachmentType>> PensionerVerificationAttachmentTypeUpdate(PensionerVerificationAttachmentType Row)
		{
			await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Edit);
			string strSet="";
			string strFilter="";
			string strVal="";
			string strOldVal="";
			// Get guards against concurrent edits and also supplies OldRow, the stored copy that
			// each column below is compared with.
			PensionerVerificationAttachmentType OldRow = await Get(Row);

			// EntryID goes only into the filter and never into the SET list, so an update cannot
			// change the key.
			strVal = Utils.valNull(Row.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strFilter+=" and EntryID=" + strVal;
			strVal = Utils.valNull(Row.PensionerVerificationAttachmentTypeName);
			strOldVal = Utils.valNull(OldRow.PensionerVerificationAttachmentTypeName);
			// A column is added only when its formatted text differs. Both sides pass through the
			// same valNull form, so identical values never produce a false change.
			if (strVal != strOldVal) strSet += ", PensionerVerificationAttachmentTypeName=" + strVal;
			strVal = Utils.valNull(Row.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strOldVal = Utils.valNull(OldRow.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (strVal != strOldVal) strSet += ", IsRequired=" + strVal;
			// CreatedBy and CreatedOn are never compared or written, so an update keeps the
			// original creation fields.
			strVal = Utils.valNull(Row.UpdatedBy.ToString(), true);
			strOldVal = Utils.valNull(OldRow.UpdatedBy.ToString(), true);
			if (strVal != strOldVal) strSet += ", UpdatedBy=" + strVal;
			strVal = Utils.valNull(Utils.ToDateString(Row.UpdatedOn));
			strOldVal = Utils.valNull(Utils.ToDateString(OldRow.UpdatedOn));
			if (strVal != strOldVal) strSet += ", UpdatedOn=" + strVal;
			strVal = Utils.valNull(Row.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strOldVal = Utils.valNull(OldRow.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (strVal != strOldVal) strSet += ", IsDeleted=" + strVal;

			// When nothing differs, no update is issued and the caller receives null rather than
			// an empty list.
			if (strSet == "") 
			{
				return null;
			}
			SqlDataReader rd = await Utils.K("PensionerVerificationAttachmentType", strSet.Substring(2), strFilter.Substring(5).Replace("<<Cascaded>>", ""));
			return DTO.PensionerVerificationAttachmentType(rd);
		}

		/// <summary>
		/// Returns the stored copy of Row after the concurrency and ownership checks; every failure
		/// throws, so the method never returns null.
		/// </summary>
		private static async Task<PensionerVerificationAttachmentType> Get(PensionerVerificationAttachmentType Row)
		{
			List<PensionerVerificationAttachmentType> dt = await PensionerVerificationAttachmentType(Row.EntryID);
			// Zero rows and more than one row are both treated as a failure.
			if (dt == null || dt.Count != 1) {throw new Exception("Someone is deleting this row.");}

			PensionerVerificationAttachmentType oldRow = dt[0];

			// The caller's SysRowVersion must equal the stored value exactly. Otherwise the save
			// is refused as a concurrent modification.
			if (oldRow.SysRowVersion != Row.SysRowVersion) throw new Exception("The record has been modified by another user.");
			// The ownership check applies only when UpdatedBy and CreatedBy are both set and
			// differ. Editing your own row, or a row with no creator, skips it.
			if (Row.UpdatedBy != null && oldRow.CreatedBy != null && oldRow.CreatedBy != Row.UpdatedBy)
			{
				// if current user is admin then ok
				List<Config> Admin = await DTO.Config("UserID=" + Row.UpdatedBy.Value.ToString() + " and IsAdmin=1");
				// A Config row for the editor with IsAdmin=1 bypasses the remaining checks.
				if (Admin == null || Admin.Count == 0)
				{
					// The creator is looked up together with the current session's user and
					// session ids. A missing session value is inserted as the literal text null.
					List<UserData> userdata = await DTO.UserData("i.EMPLOYEE_NUMBER=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and u.Session_ID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " and u.UserID=" + oldRow.CreatedBy.Value.ToString() + " and u.currentStatus=" + 1.ToString() + " and u.UnitID=" + 1.ToString());
					// If the creator is not found, is inactive or is deleted, the check ends
					// without throwing and the change is allowed.
					if (userdata != null && userdata.Count > 0
						&& userdata[0].IsActive
						&& !userdata[0].IsDeleted)
					{
						// The procedure is called with the editor id, the creator id and NULL. An
						// empty result, or "0" in the first cell, refuses the change.
						DataTable dtWFO = await Utils.GetDTAsync("EXEC [dbo].[EMP_EXECUTIVE_OFFICE_MEMBER_Approvment] " + Row.UpdatedBy.Value.ToString() + ", " + oldRow.CreatedBy.Value.ToString() + ", NULL", false, "", "");
						if (dtWFO == null || dtWFO.Rows.Count == 0 || dtWFO.Rows[0][0].ToString() == "0")
						{
							throw new Exception("There is another user with higher permission to update this row.");
						}
					}
				}
			}
			// Update uses this database copy as the baseline for its column comparison.
			return oldRow;
		}
    }
}
