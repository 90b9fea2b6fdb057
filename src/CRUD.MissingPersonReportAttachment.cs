using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
    	/// <summary>
    	/// Returns the first page at Utils.PageNumberDefault and Utils.PageSizeDefault with an
    	/// empty search, not every row.
    	/// </summary>
    	internal static async Task<List<MissingPersonReportAttachment>> MissingPersonReportAttachment() =>
    		DTO.MissingPersonReportAttachment(await Utils.V(ErpWeb.Services.Models.MissingPersonReportAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
    	/// <summary>
    	/// Formats the id with the invariant culture so the text added to the query never depends
    	/// on the server locale.
    	/// </summary>
    	internal static async Task<List<MissingPersonReportAttachment>> MissingPersonReportAttachment(int entryId) =>
    		DTO.MissingPersonReportAttachment(await Utils.V(OTWB.B(2754872) + entryId.ToString(CultureInfo.InvariantCulture)));
    	/// <summary>
    	/// Either argument may be the token from OTWB.B(1525), compared in lower case, instead of a
    	/// real value; both checks run before any query is built.
    	/// </summary>
    	internal static async Task<List<MissingPersonReportAttachment>> MissingPersonReportAttachment(string id, string name)
        {
	        int num1;
	        SqlDataReader sqlDataReader;
	        // For example, "12" parses and passes, while "abc" neither matches the token nor
	        // parses, so it throws; the parsed number is not used.
	        if (id.ToLower() != OTWB.B(1525) && !int.TryParse(id, out num1))
		        throw new Exception(OTWB.B(2755018));
	        // A 251-character name throws, while a 250-character one is accepted.
	        if (name.ToLower() != OTWB.B(1525) && name.Length > 250)
		        throw new Exception(OTWB.B(1510688));
	        // The id is appended as given because it has just been checked, and the name goes
	        // through Utils.SingleQuotesExceptNull first.
	        sqlDataReader = await Utils.V(OTWB.B(2755121) + id + OTWB.B(1510186) + Utils.SingleQuotesExceptNull(name));
	        List<MissingPersonReportAttachment> reportAttachmentList = DTO.MissingPersonReportAttachment(sqlDataReader);
	        return reportAttachmentList;
        }
        internal static async Task<List<MissingPersonReportAttachment>> MissingPersonReportAttachment(string search, int page, int pageSize) =>
        	DTO.MissingPersonReportAttachment(await Utils.V(ErpWeb.Services.Models.MissingPersonReportAttachment.ALL(search, page, pageSize)));
        internal static async Task<List<MissingPersonReportAttachment>> MissingPersonReportAttachment(
          string search,
          string orderBy,
          int direction,
          int page,
          int pageSize)
        {
            // orderBy is joined directly into the query text, so it is checked before any SQL is
            // built.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
        	List<MissingPersonReportAttachment> reportAttachmentList = DTO.MissingPersonReportAttachment(await Utils.V(ErpWeb.Services.Models.MissingPersonReportAttachment.ALL(search, page, pageSize) + OTWB.B(1493668) + orderBy + OTWB.B(1493675) + direction.ToString(CultureInfo.InvariantCulture)));
        	return reportAttachmentList;
        }
        /// <summary>
        /// The throw expression runs while the argument is built, so a rejected condition raises
        /// before Utils.V is called.
        /// </summary>
        internal static async Task<List<MissingPersonReportAttachment>> MissingPersonReportAttachment(string search, int page, int pageSize, string condition) =>
        	DTO.MissingPersonReportAttachment(await Utils.V(ErpWeb.Services.Models.MissingPersonReportAttachment.ALL(search, page, pageSize) + (IsFilterCondition(condition) ? condition : throw new Exception("Invalid filter"))));
        internal static async Task<List<MissingPersonReportAttachmentType>> Insert(
          MissingPersonReportAttachmentType item)
        {
	        string columns;
	        string condition;
	        string value;
	        string values;
	        string assignments;
	        // Validation comes first, so a rejected item never reaches the SQL-building steps or
	        // the database.
	        await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
	        columns = "";
	        condition = "";
	        value = "";
	        values = "";
	        assignments = "";
	        // Each field feeds parallel builders: columns, values and assignments, and for the
	        // name alone also condition. Every fragment starts with a separator token that the
	        // Substring calls at the end strip from the first entry.
	        value = Utils.valNull(item.MissingPersonReportAttachmentTypeName);
	        condition = condition + OTWB.B(2755295) + value;
	        values = values + OTWB.B(2226) + value;
	        columns += OTWB.B(2755386);
	        assignments = assignments + OTWB.B(2755465) + value;
	        value = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
	        values = values + OTWB.B(2226) + value;
	        columns += OTWB.B(1511118);
	        assignments = assignments + OTWB.B(1511143) + value;
	        value = Utils.valNull(item.CreatedBy.ToString(), true);
	        values = values + OTWB.B(2226) + value;
	        columns += OTWB.B(1492285);
	        assignments = assignments + OTWB.B(1492308) + value;
	        value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
	        values = values + OTWB.B(2226) + value;
	        columns += OTWB.B(1492337);
	        assignments = assignments + OTWB.B(1492360) + value;
	        // The last three slots get fixed tokens instead of item values. These are the
	        // assignment tokens that Update pairs with UpdatedBy, UpdatedOn and IsDeleted.
	        value = OTWB.B(1525);
	        values = values + OTWB.B(2226) + value;
	        columns += OTWB.B(1492389);
	        assignments = assignments + OTWB.B(1492412) + value;
	        value = OTWB.B(1525);
	        values = values + OTWB.B(2226) + value;
	        columns += OTWB.B(1492441);
	        assignments = assignments + OTWB.B(1492464) + value;
	        value = OTWB.B(1534);
	        values = values + OTWB.B(2226) + value;
	        columns += OTWB.B(1492493);
	        assignments = assignments + OTWB.B(1492516) + value;
	        // Substring(2) and Substring(5) drop the leading separator of each list, and the
	        // condition also has one token replaced. Every builder is filled above, so none of the
	        // Substring calls gets a string that is too short.
	        List<MissingPersonReportAttachmentType> missingPersonReportAttachmentTypeList = DTO.MissingPersonReportAttachmentType(await Utils.I(OTWB.B(2755550), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
	        return missingPersonReportAttachmentTypeList;
        }
        internal static async Task<List<MissingPersonReportAttachmentType>> Update(
          MissingPersonReportAttachmentType item)
        {
	        string assignments;
	        string condition;
	        string newValue;
	        string oldValue;
	        MissingPersonReportAttachmentType attachmentType1;
	        await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
	        assignments = "";
	        condition = "";
	        newValue = "";
	        oldValue = "";
	        // GetOldData throws if the row is missing, its SysRowVersion differs, or access is
	        // refused, so later steps always have a stored row to compare against.
	        MissingPersonReportAttachmentType persisted = await GetOldData(item);
	        attachmentType1 = persisted;
	        int entryId = item.EntryID;
	        // The WHERE condition is built from EntryID alone. The fields compared below only
	        // decide the SET list.
	        newValue = Utils.valNull(entryId.ToString(CultureInfo.InvariantCulture), true);
	        condition = condition + OTWB.B(1492638) + newValue;
	        newValue = Utils.valNull(item.MissingPersonReportAttachmentTypeName);
	        oldValue = Utils.valNull(attachmentType1.MissingPersonReportAttachmentTypeName);
	        // Values are compared after the same valNull formatting, so only changed fields become
	        // assignments.
	        if (newValue != oldValue)
		        assignments = assignments + OTWB.B(2755465) + newValue;
	        newValue = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
	        oldValue = Utils.valNull(attachmentType1.IsRequired.ToString(CultureInfo.InvariantCulture), true);
	        if (newValue != oldValue)
		        assignments = assignments + OTWB.B(1511143) + newValue;
	        newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
	        oldValue = Utils.valNull(attachmentType1.UpdatedBy.ToString(), true);
	        if (newValue != oldValue)
		        assignments = assignments + OTWB.B(1492412) + newValue;
	        newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
	        oldValue = Utils.valNull(Utils.ToDateString(attachmentType1.UpdatedOn));
	        if (newValue != oldValue)
		        assignments = assignments + OTWB.B(1492464) + newValue;
	        newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
	        oldValue = Utils.valNull(attachmentType1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
	        if (newValue != oldValue)
		        assignments = assignments + OTWB.B(1492516) + newValue;
	        // If nothing changed, no update is sent and the method returns null, not an empty
	        // list, so callers must handle null.
	        if (assignments == "")
	        {
		        return null;
	        }
	        SqlDataReader sqlDataReader = await Utils.K(OTWB.B(2755550), assignments.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
	        List<MissingPersonReportAttachmentType> reportAttachmentTypeList1 = DTO.MissingPersonReportAttachmentType(sqlDataReader);
	        return reportAttachmentTypeList1;
        }
        /// <summary>
        /// The same checks as GetOldData, for an attachment. There must be exactly one stored row
        /// and a matching SysRowVersion. A cross-user edit is allowed when the editor has a config
        /// row, or when the creator is not an active, undeleted user. Otherwise the GetDTAsync
        /// lookup must return a row whose first cell differs from the OTWB.B(1534) token.
        /// </summary>
        internal static async Task<MissingPersonReportAttachment> GetPersisted(
          MissingPersonReportAttachment item)
        {
	        List<MissingPersonReportAttachment> List = await MissingPersonReportAttachment(item.EntryID);
	        if (List == null || List.Count != 1)
		        throw new Exception(OTWB.B(1492669));
	        MissingPersonReportAttachment persisted = List[0];
	        if (persisted.SysRowVersion != item.SysRowVersion)
		        throw new Exception(OTWB.B(1492740));
	        // There is no access check when either user id is missing or the editor is the
	        // creator.
	        if (!item.UpdatedBy.HasValue || !persisted.CreatedBy.HasValue || persisted.CreatedBy.Value == item.UpdatedBy.Value)
		        return persisted;
	        List<Config> configList = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
	        if (configList != null && configList.Count > 0)
		        return persisted;
	        // The user lookup combines the session's user id and session id with the creator's id.
	        // If either session value is missing, the OTWB.B(1525) token is used in its place.
	        List<UserData> userDataList1 = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + persisted.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
	        if (userDataList1 != null && userDataList1.Count > 0 && userDataList1[0].IsActive && !userDataList1[0].IsDeleted)
	        {
		        DataTable dataTable1 = await Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + persisted.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
		        bool flag2;
		        // An empty or null result counts as refused, just like a first cell equal to the
		        // OTWB.B(1534) token.
		        if (dataTable1 != null && dataTable1.Rows.Count != 0)
			        flag2 = dataTable1.Rows[0][0].ToString() == OTWB.B(1534);
		        else
			        flag2 = true;
		        if (flag2)
			        throw new Exception(OTWB.B(1492988));
	        }
	        return persisted;
        }
    }
}
