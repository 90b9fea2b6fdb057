/*
 * Reads hearing attachment types by id, by raw condition, by page, by one foreign key column or
 * with ordering, and creates, updates and deletes hearing types. Hearing type creation builds
 * column, value, assignment and key lists for Utils.I. Update and Delete first call
 * ExistsBeforePost_CaseHearingType. Update compares against the stored record it returns and sends
 * only changed columns to Utils.K, or returns null when none changed.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.Models;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		public async static Task<List<CaseHearingAttachmentType>> CaseHearingAttachmentType(int entry_id)
		{
			SqlDataReader dr = await Utils.V("SELECT * FROM [CaseHearingAttachmentType] WHERE EntryID=" + entry_id.ToString(CultureInfo.InvariantCulture));
			return DTO.CaseHearingAttachmentType(dr);
		}
		public async static Task<List<CaseHearingAttachmentType>> CaseHearingAttachmentType(string where_clause = "")
		{
			// The clause must pass IsFilterCondition. Then any clause other than "null" (in any
			// case) that is longer than 150 characters throws, so a 151-character condition is
			// rejected while "NULL" passes.
			if (!IsFilterCondition(where_clause)) throw new Exception("Invalid filter");
			if (where_clause.ToLower() != "null" && where_clause.Length > 150)
			{
				throw new Exception("Call the record count method that doesn't have a where clause, OGEGF");
			}

			SqlDataReader dr = await Utils.V("SELECT * FROM [CaseHearingAttachmentType] WHERE " + where_clause);
			return DTO.CaseHearingAttachmentType(dr);
		}
		public async static Task<List<CaseHearingAttachmentType>> CaseHearingAttachmentType(string where_clause = "", int page_number = 0, int pageSize = 0)
		{
			// page_number and pageSize default to 0 and are passed straight to ALL.
			SqlDataReader dr = await Utils.V(Models.CaseHearingAttachmentType.ALL(where_clause, page_number, pageSize));
			return DTO.CaseHearingAttachmentType(dr);
		}
		public async static Task<List<CaseHearingAttachmentType>> CaseHearingAttachmentType(string where_clause, string pEntityFkColumn, int pEntityFkId, int page_number = 0, int pageSize = 0)
		{
			// The column name is put inside brackets and compared with the invariant-formatted id,
			// as in "AND [col]=7".
			SqlDataReader dr = await Utils.V(Models.CaseHearingAttachmentType.ALL(where_clause, page_number, pageSize) + " AND [" + pEntityFkColumn + "]=" + pEntityFkId.ToString(CultureInfo.InvariantCulture));
			return DTO.CaseHearingAttachmentType(dr);
		}
		public async static Task<List<CaseHearingAttachmentType>> CaseHearingAttachmentType(string where_clause, int page_number, int pageSize, string order_by)
		{
			// order_by is appended after the paged query, so IsFilterCondition must accept it
			// first.
			if (!IsFilterCondition(order_by)) throw new Exception("Invalid filter");
			SqlDataReader dr = await Utils.V(Models.CaseHearingAttachmentType.ALL(where_clause, page_number, pageSize) + order_by);
			return DTO.CaseHearingAttachmentType(dr);
		}
		public async static Task<List<CaseHearingType>> Create(CaseHearingType pEntity)
		{
			await BusinessLogic.ValidateBeforePost(pEntity, Utils.CrudAction.Create);
			string columns = "";
			string whereClause = "";
			string value = "";
			string values = "";
			string setClause = "";

			// HearingTypeName is the only field in the key condition, so matching for the create
			// call depends on the name alone.
			value = Utils.valNull(pEntity.HearingTypeName);
			whereClause = whereClause + " AND HearingTypeName=" + value;
			values = values + ", " + value;
			columns += ", HearingTypeName";
			setClause = setClause + ", HearingTypeName=" + value;

			value = Utils.valNull(pEntity.CreatedBy.ToString(), true);
			values = values + ", " + value;
			columns += ", CreatedBy";
			setClause = setClause + ", CreatedBy=" + value;

			value = Utils.valNull(Utils.ToDateString(pEntity.CreatedOn));
			values = values + ", " + value;
			columns += ", CreatedOn";
			setClause = setClause + ", CreatedOn=" + value;

			// UpdatedBy and UpdatedOn are written as the literal null and IsDeleted as 0, whatever
			// the entity holds.
			value = "null";
			values = values + ", " + value;
			columns += ", UpdatedBy";
			setClause = setClause + ", UpdatedBy=" + value;

			value = "null";
			values = values + ", " + value;
			columns += ", UpdatedOn";
			setClause = setClause + ", UpdatedOn=" + value;

			value = "0";
			values = values + ", " + value;
			columns += ", IsDeleted";
			setClause = setClause + ", IsDeleted=" + value;

			// Replace turns an equality with NULL into IS NULL; if the formatted name were NULL,
			// "HearingTypeName=NULL" would become "HearingTypeName IS NULL".
			SqlDataReader dr = await Utils.I("CaseHearingType", columns.Substring(2), values.Substring(2), setClause.Substring(2), whereClause.Substring(5).Replace("=NULL", " IS NULL"));
			return DTO.CaseHearingType(dr);
		}
		public async static Task<List<CaseHearingType>> Update(CaseHearingType pEntity)
		{
			await BusinessLogic.ValidateBeforePost(pEntity, Utils.CrudAction.Edit);
			string setClause = "";
			string whereClause = "";
			string newValue = "";
			string oldValue = "";
			// The stored record returned here is the baseline for the comparison; if the call
			// throws, nothing is sent.
			CaseHearingType stored = await ExistsBeforePost_CaseHearingType(pEntity);

			newValue = Utils.valNull(pEntity.EntryID.ToString(CultureInfo.InvariantCulture), true);
			whereClause = whereClause + " AND EntryID=" + newValue;

			newValue = Utils.valNull(pEntity.HearingTypeName);
			oldValue = Utils.valNull(stored.HearingTypeName);
			// Only changed fields are appended. HearingTypeName is compared without the true flag,
			// as on create.
			if (newValue != oldValue) setClause = setClause + ", HearingTypeName=" + newValue;

			newValue = Utils.valNull(pEntity.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(stored.UpdatedBy.ToString(), true);
			if (newValue != oldValue) setClause = setClause + ", UpdatedBy=" + newValue;

			newValue = Utils.valNull(Utils.ToDateString(pEntity.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(stored.UpdatedOn));
			if (newValue != oldValue) setClause = setClause + ", UpdatedOn=" + newValue;

			newValue = Utils.valNull(pEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(stored.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) setClause = setClause + ", IsDeleted=" + newValue;

			// When no field changed, the method returns null and issues no statement.
			if (setClause == "")
			{
				return null;
			}

			SqlDataReader dr = await Utils.K("CaseHearingType", setClause.Substring(2), whereClause.Substring(5).Replace("=NULL", " IS NULL"));
			return DTO.CaseHearingType(dr);
		}
		public async static Task<int> Delete(CaseHearingType pEntity)
		{
			await BusinessLogic.ValidateBeforePost(pEntity, Utils.CrudAction.Delete);
			string whereClause = "";
			string entryId = "";
			// The existence check must complete before the delete; its returned record is not
			// used.
			await ExistsBeforePost_CaseHearingType(pEntity);

			entryId = pEntity.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(entryId))
			{
				// An empty id becomes the literal null, and the Replace below would then turn
				// "EntryID=null" into "EntryID IS NULL" only for an uppercase NULL.
				entryId = "null";
			}
			whereClause = whereClause + " AND EntryID=" + entryId;

			return await Utils.M("CaseHearingType", whereClause.Substring(5).Replace("=NULL", " IS NULL"));
		}
	}
}
