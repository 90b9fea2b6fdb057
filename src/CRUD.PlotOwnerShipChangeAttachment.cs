/*
 * Static data-access methods on the partial CRUD class for ownership-change attachment records and
 * for attachment types. ChangePlotOwnerShipChangeAttachment reloads a record by EntryID, rejects
 * stale row versions, and checks whether the updater may act on another user's record. The reader
 * methods share one pattern: build SQL text or an EXEC call, await Utils.V, and hand the returned
 * SqlDataReader to the matching DTO method for conversion into a list. The type insert, update and
 * filter methods assemble column names, values and conditions as strings before the call.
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
		/// Returns the stored record only if it exists exactly once, its SysRowVersion equals the
		/// caller's, and, when the updater differs from the creator, the ownership checks below do
		/// not throw.
		/// </summary>
		public static async Task<PlotOwnerShipChangeAttachment> ChangePlotOwnerShipChangeAttachment(PlotOwnerShipChangeAttachment model)
		{
			List<PlotOwnerShipChangeAttachment> list = await CRUD.PlotOwnerShipChangeAttachment(model.EntryID);
			// A null list or any count other than one is treated as a missing record, so duplicate
			// EntryIDs also fail here.
			if (list == null || list.Count != 1)
			{
				throw new Exception("اطلاعات رکورد در دیتابیس یافت نشد . لطفا با مدیر سیستم تماس بگیرید , با سپاس");
			}
			PlotOwnerShipChangeAttachment plotOwnerShipChangeAttachment = list[0];
			// This is an optimistic-concurrency check: a model loaded before another save carries
			// an older SysRowVersion and is rejected.
			if (plotOwnerShipChangeAttachment.SysRowVersion != model.SysRowVersion)
			{
				throw new Exception("ركورد توسط كاربر ديگري در حال بروزرساني ميباشد، مجددا تلاش نماييد");
			}
			// The extra checks run only when both ids are present and differ, for example
			// UpdatedBy 7 on a record CreatedBy 3; a creator editing their own record skips them.
			if (model.UpdatedBy.HasValue && plotOwnerShipChangeAttachment.CreatedBy.HasValue && plotOwnerShipChangeAttachment.CreatedBy.Value != model.UpdatedBy.Value)
			{
				// Any non-deleted Config row whose id equals the updater's id lets the update
				// through at once, without the creator lookup.
				List<Config> list2 = await DTO.Config("SELECT * FROM Config WHERE id=" + model.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
				if (list2 != null && list2.Count > 0)
				{
					return plotOwnerShipChangeAttachment;
				}
				// Looks up the record's creator through Stp_GetUserData, passing the session user
				// and session id (or null when unset), the creator id and two literal 1 arguments.
				List<UserData> list4 = await DTO.UserData("EXEC Stp_GetUserData " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + "," + plotOwnerShipChangeAttachment.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
				// The location-unit check is applied only to an active, non-deleted creator; if no
				// user data comes back, or the creator is inactive or deleted, the method falls
				// through and returns the record.
				if (list4 != null && list4.Count > 0 && list4[0].IsActive && !list4[0].IsDeleted)
				{
					DataTable dataTable = await Utils.GetDTAsync("SELECT ChangePlotOwnershipByLocationUnitAdmin(" + model.UpdatedBy.Value.ToString() + "," + plotOwnerShipChangeAttachment.CreatedBy.Value.ToString() + ")", false, "", "");
					// An empty result, or a first cell of "0" from
					// ChangePlotOwnershipByLocationUnitAdmin(updater, creator), blocks the change.
					if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "0")
					{
						throw new Exception("لطفا با مدیر سیستم تماس بگیرید");
					}
				}
			}
			return plotOwnerShipChangeAttachment;
		}

		public static async Task<List<PlotOwnerShipChangeAttachment>> GetPlotOwnerShipChangeAttachment()
		{
			// Uses the model's ALL builder with an empty condition and the default page number and
			// size.
			SqlDataReader dataReaderTask = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.PlotOwnerShipChangeAttachment(dataReaderTask);
		}

		public static async Task<List<PlotOwnerShipChangeAttachment>> PlotOwnerShipChangeAttachment(int pPlotOwnerShipIDChangeAttachment)
		{
			// Filters only by EntryID, so rows of any IsDeleted state are returned; the id is
			// formatted with the invariant culture.
			SqlDataReader dataReaderTask = await Utils.V("SELECT * FROM tbPlotOwnerShipChangeAttachment WHERE 1=1 AND EntryID=" + pPlotOwnerShipIDChangeAttachment.ToString(CultureInfo.InvariantCulture));
			return DTO.PlotOwnerShipChangeAttachment(dataReaderTask);
		}

		public static async Task<List<PlotOwnerShipChangeAttachment>> GetPlotOwnerShipChangeAttachment(string FilterClause, string pSearchText)
		{
			int num;
			// FilterClause must be the word null (any casing) or an integer, for example "12";
			// "abc" throws before any query is built.
			if (FilterClause.ToLower() != "null" && !int.TryParse(FilterClause, out num))
			{
				throw new Exception("پارامتر فیلتر کردن ارسال شده است");
			}
			// The search text is limited to 250 characters unless it is the word null; it is then
			// quoted through SingleQuotesExceptNull as the procedure's second argument.
			if (pSearchText.ToLower() != "null" && pSearchText.Length > 250)
			{
				throw new Exception("پارامتر فیلتر کردن ارسال شده است");
			}
			SqlDataReader dataReaderTask = await Utils.V("EXEC Stp_AutoGen_PlotOwnerShipChangeAttachment_SELECT_ALL " + FilterClause + "," + Utils.SingleQuotesExceptNull(pSearchText));
			return DTO.PlotOwnerShipChangeAttachment(dataReaderTask);
		}

		public static async Task<List<PlotOwnerShipChangeAttachment>> GetPlotOwnerShipChangeAttachment(string FilterClause, int pPageSize, int pCurrentPage)
		{
			// Note the argument order: pCurrentPage is passed before pPageSize, the reverse of
			// this method's own parameters.
			SqlDataReader dataReaderTask = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeAttachment.ALL(FilterClause, pCurrentPage, pPageSize));
			return DTO.PlotOwnerShipChangeAttachment(dataReaderTask);
		}

		public static async Task<List<PlotOwnerShipChangeAttachment>> GetPlotOwnerShipChangeAttachment(string FilterClause, int pPageSize, int pCurrentPage, string pOrder)
		{
			// pOrder is appended straight after the ALL text, so it must first pass
			// IsFilterCondition or the call throws "Invalid filter".
			if (!IsFilterCondition(pOrder)) throw new Exception("Invalid filter");
			SqlDataReader dataReaderTask = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeAttachment.ALL(FilterClause, pCurrentPage, pPageSize) + pOrder);
			return DTO.PlotOwnerShipChangeAttachment(dataReaderTask);
		}

		public static async Task<List<PlotOwnerShipChangeAttachment>> GetPlotOwnerShipChangeAttachment(string FilterClause, string pOrder, int pPageIndex, int pPageSize, int pCurrentPage)
		{
			// pPageIndex is used only in the appended LIMIT suffix, while pCurrentPage and
			// pPageSize go to the ALL builder.
			SqlDataReader dataReaderTask = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeAttachment.ALL(FilterClause, pCurrentPage, pPageSize) + " " + pOrder + " LIMIT " + pPageIndex.ToString(CultureInfo.InvariantCulture));
			return DTO.PlotOwnerShipChangeAttachment(dataReaderTask);
		}

		public static async Task<List<PlotOwnerShipChangeAttachmentType>> AddPlotOwnerShipChangeAttachmentType(PlotOwnerShipChangeAttachmentType model)
		{
			// Validation with CrudAction.Create runs before any string is built; if it throws,
			// nothing is sent.
			await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);
			// Four strings grow in step: column names, values, "|Name=value" pairs, and a where
			// clause that only the type name feeds. Each fragment starts with its separator, which
			// is stripped later.
			string onlyFieldNames = "";
			string whereClause = "";
			string fieldValue = "";
			string fieldValues = "";
			string fieldPairs = "";
			// The type name is the only field added to whereClause, so it is the only value passed
			// as the duplicate-match condition.
			fieldValue = Utils.valNull(model.PlotOwnerShipChangeAttachmentTypeName);
			whereClause = whereClause + " AND PlotOwnerShipChangeAttachmentTypeName=" + fieldValue;
			fieldValues = fieldValues + "," + fieldValue;
			onlyFieldNames += ", PlotOwnerShipChangeAttachmentTypeName";
			fieldPairs = fieldPairs + ", |PlotOwnerShipChangeAttachmentTypeName=" + fieldValue;
			// IsRequired is a bool, so with the invariant culture it becomes "True" or "False"
			// before valNull.
			fieldValue = Utils.valNull(model.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			fieldValues = fieldValues + "," + fieldValue;
			onlyFieldNames += ", IsRequired";
			fieldPairs = fieldPairs + ", |IsRequired=" + fieldValue;
			fieldValue = Utils.valNull(model.CreatedBy.ToString(), true);
			fieldValues = fieldValues + "," + fieldValue;
			onlyFieldNames += ", CreatedBy";
			fieldPairs = fieldPairs + ", |CreatedBy=" + fieldValue;
			fieldValue = Utils.valNull(Utils.ToDateString(model.CreatedOn));
			fieldValues = fieldValues + "," + fieldValue;
			onlyFieldNames += ", CreatedOn";
			fieldPairs = fieldPairs + ", |CreatedOn=" + fieldValue;
			// UpdatedBy and UpdatedOn are always inserted as null, and IsDeleted as 0, whatever
			// the model holds.
			fieldValue = "null";
			fieldValues = fieldValues + "," + fieldValue;
			onlyFieldNames += ", UpdatedBy";
			fieldPairs = fieldPairs + ", |UpdatedBy=" + fieldValue;
			fieldValue = "null";
			fieldValues = fieldValues + "," + fieldValue;
			onlyFieldNames += ", UpdatedOn";
			fieldPairs = fieldPairs + ", |UpdatedOn=" + fieldValue;
			fieldValue = "0";
			fieldValues = fieldValues + "," + fieldValue;
			onlyFieldNames += ", IsDeleted";
			fieldPairs = fieldPairs + ", |IsDeleted=" + fieldValue;
			// The Substring calls strip the leading ", ", "," and " AND " (2, 1 and 5 characters).
			// The Replace turns "Name=null" into "Name IS NULL", so a missing name still yields a
			// valid condition.
			SqlDataReader dataReaderTask = await Utils.I("Stp_AutoGen_PlotOwnerShipChangeAttachmentType_Insert", onlyFieldNames.Substring(2), fieldValues.Substring(1), fieldPairs.Substring(2), whereClause.Substring(5).Replace("=null", " IS NULL"));
			return DTO.PlotOwnerShipChangeAttachmentType(dataReaderTask);
		}

		public static async Task<List<PlotOwnerShipChangeAttachmentType>> ChangePlotOwnerShipChangeAttachmentType(PlotOwnerShipChangeAttachmentType model)
		{
			// Runs the Update validation first; onlyFieldNames and fieldValues then grow in step,
			// one entry per column.
			await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Update);
			string text = "";
			string onlyFieldNames = "";
			string fieldCaptions = "";
			string fieldValues = "";
			// text2 holds the type name after valNull, and each column appends it to fieldValues
			// wrapped as N'...'.
			string text2 = Utils.valNull(model.PlotOwnerShipChangeAttachmentTypeName);
			fieldCaptions += ", PlotOwnerShipChangeAttachmentTypeName";
			fieldValues = fieldValues + ",N'" + text2 + "'";
			// The pairs in text are collected here but are not among the arguments to Utils.U.
			text += ", |PlotOwnerShipChangeAttachmentTypeName=PlotOwnerShipChangeAttachmentTypeName";
			onlyFieldNames += ", PlotOwnerShipChangeAttachmentTypeName";
			fieldValues = fieldValues + ",N'" + text2 + "'";
			string text3 = text;
			text = text3 + ", |IsRequired=" + Utils.valNull(model.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			onlyFieldNames += ", IsRequired";
			fieldValues = fieldValues + ",N'" + text2 + "'";
			text3 = text;
			text = text3 + ", |CreatedBy=" + Utils.valNull(model.CreatedBy.ToString(), true);
			onlyFieldNames += ", CreatedBy";
			fieldValues = fieldValues + ",N'" + text2 + "'";
			text3 = text;
			text = text3 + ", |CreatedOn=" + Utils.valNull(Utils.ToDateString(model.CreatedOn));
			onlyFieldNames += ", CreatedOn";
			fieldValues = fieldValues + ",N'" + text2 + "'";
			text3 = text;
			text = text3 + ", |UpdatedBy=" + Utils.valNull(Utils.ToDateString(DateTime.Now));
			onlyFieldNames += ", UpdatedBy";
			fieldValues = fieldValues + ",N'" + text2 + "'";
			text3 = text;
			text = text3 + ", |IsDeleted=" + Utils.valNull("0");
			onlyFieldNames += ", IsDeleted";
			fieldValues = fieldValues + ",N'" + text2 + "'";
			text3 = text;
			text = text3 + ", |SysRowVersion=" + Utils.valNull("0");
			onlyFieldNames += ", SysRowVersion";
			fieldValues = fieldValues + ",N'" + text2 + "'";
			// fieldCaptions contains only the type-name column; after stripping, the names,
			// captions and values go to Utils.U with the model's EntryID.
			SqlDataReader dataReaderTask = await Utils.U("Stp_AutoGen_PlotOwnerShipChangeAttachmentType_Update", onlyFieldNames.Substring(2), fieldCaptions.Substring(2), fieldValues.Substring(1), model.EntryID);
			return DTO.PlotOwnerShipChangeAttachmentType(dataReaderTask);
		}

		/// <summary>
		/// Builds one optional " AND ..." fragment per filter field; the WHERE (1=1) prefix lets
		/// every fragment start with AND, so an all-empty filter returns every row.
		/// </summary>
		public static async Task<List<PlotOwnerShipChangeAttachmentType>> GetPlotOwnerShipChangeAttachmentTypeList(PlotOwnerShipChangeAttachmentType pFilter)
		{
			string plotOwnerShipChangeAttachmentTypeName = "";
			string isRequired = "";
			string createdBy = "";
			string createdOn = "";
			string modifiedBy = "";
			string modifiedOn = "";
			string isDeleted = "";
			string sysRowVersion = "";
			if (pFilter.PlotOwnerShipChangeAttachmentTypeName != (string)null)
			{
				// A null or empty name adds no condition; otherwise single quotes are doubled
				// inside the LIKE, so a'b becomes like '%a''b%'.
				if (!String.IsNullOrEmpty(pFilter.PlotOwnerShipChangeAttachmentTypeName))
				{
					plotOwnerShipChangeAttachmentTypeName = " AND PlotOwnerShipChangeAttachmentTypeName like '%" + pFilter.PlotOwnerShipChangeAttachmentTypeName.Replace("'", "''") + "%'";
				}
			}
			// IsRequired is a plain bool, so false adds no condition and rows with either value
			// are returned; only true filters, to IsRequired=1.
			if (pFilter.IsRequired)
			{
				isRequired = " AND IsRequired=" + (pFilter.IsRequired ? 1 : 0).ToString(CultureInfo.InvariantCulture) + "";
			}
			if (pFilter.CreatedBy.HasValue)
			{
				createdBy = " AND CreatedBy=" + pFilter.CreatedBy.Value.ToString(CultureInfo.InvariantCulture) + "";
			}
			if (pFilter.CreatedOn.HasValue)
			{
				// Dates go in as quoted literals formatted with the invariant culture, so they do
				// not depend on the server thread's culture.
				createdOn = " AND CreatedOn='" + pFilter.CreatedOn.Value.ToString(CultureInfo.InvariantCulture) + "'";
			}
			if (pFilter.UpdatedBy.HasValue)
			{
				modifiedBy = " AND UpdatedBy=" + pFilter.UpdatedBy.Value.ToString(CultureInfo.InvariantCulture) + "";
			}
			if (pFilter.UpdatedOn.HasValue)
			{
				modifiedOn = " AND UpdatedOn='" + pFilter.UpdatedOn.Value.ToString(CultureInfo.InvariantCulture) + "'";
			}
			if (pFilter.IsDeleted.HasValue)
			{
				isDeleted = " AND IsDeleted=" + (pFilter.IsDeleted.Value ? 1 : 0).ToString(CultureInfo.InvariantCulture) + "";
			}
			if (pFilter.SysRowVersion.HasValue)
			{
				sysRowVersion = " AND SysRowVersion=" + pFilter.SysRowVersion.Value.ToString(CultureInfo.InvariantCulture) + "";
			}
			SqlDataReader dataReaderTask = await Utils.V("SELECT * FROM PlotOwnerShipChangeAttachmentType WHERE (1=1)" + plotOwnerShipChangeAttachmentTypeName + isRequired + createdBy + createdOn + modifiedBy + modifiedOn + isDeleted + sysRowVersion);
			return DTO.PlotOwnerShipChangeAttachmentType(dataReaderTask);
		}
	}
}
