/*
 * Reads PayHistoryRemitted rows and checks whether an edit may go ahead. Each read overload builds
 * a SQL select, runs it through Utils.V and maps the reader with DTO.PayHistoryRemitted. Most
 * overloads start from the paged query that PayHistoryRemitted.ALL returns and add conditions to
 * it. PUT fetches the stored row through the EntryID lookup, compares row versions, checks the
 * editor's rights and then returns that stored row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws unless exactly one stored row matches R.EntryID and its SysRowVersion equals R's,
        /// so a stale copy is refused. The rights check runs only when UpdatedBy and the stored
        /// CreatedBy are both set and differ. An admin Users row for the editor passes at once.
        /// Otherwise the session user must be found active and not deleted, and the visibility
        /// query must not return '0'. The stored row, not R, is returned.
        /// </summary>
        public static async Task<PayHistoryRemitted> PUT(PayHistoryRemitted R)
        {
            var oldR = await PayHistoryRemitted(R.EntryID);
            if (oldR == null || oldR.Count != 1) throw new Exception("cannot find row when comparing");
            PayHistoryRemitted original = oldR[0];
            if (original.SysRowVersion != R.SysRowVersion) throw new Exception("this data has been updated by another entry and will need to be refreshed");

            if(R.UpdatedBy != null && original.CreatedBy != null)
            {
                if(original.CreatedBy.Value != R.UpdatedBy.Value)
                {
                    var aCreatedBy = await DTO.Config($"select * from Users where EntryID = {R.UpdatedBy.Value.ToString()} and IsAdminUser = 1");
                    if (aCreatedBy == null || aCreatedBy.Count == 0)
                    {
                        // The session user is matched on both EntryID and SessionID from session
                        // state, with "null" used when a value is missing. The subquery keeps only
                        // users linked to the creator through active, undeleted vUserOrganization
                        // rows.
                        var userOutput = await DTO.UserData($"select top 1 * from Users where EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "null")} and SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))} and EntryIDString in (select UserEntryIDString from vUserOrganization where UserEntryID = {original.CreatedBy.Value.ToString()} and IsActive = {1.ToString()} and IsDeleted = {0.ToString()})");
                        if (userOutput != null && userOutput.Count > 0 && userOutput[0].IsActive && !userOutput[0].IsDeleted)
                        {
                            // The VALUES row pairs editor with creator, and the select yields
                            // '100' when vUserOrganization holds that pair and '0' otherwise. A
                            // null table or an empty result is also refused.
                            var userVisibility = await Utils.GetDTAsync($"select case when count(1) > 0 then '100' else '0' end x from vUserOrganization o inner join (values ({R.UpdatedBy.Value.ToString()}, {original.CreatedBy.Value.ToString()})) v(UserEntryID, CreatedBy) on o.UserEntryID = v.UserEntryID and o.CreatedBy = v.CreatedBy", false, "", "");
                            if (userVisibility == null || userVisibility.Rows.Count == 0 || userVisibility.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("data entry operator does not have enough rights to update data");
                            }
                        }
                        else
                        {
                            throw new Exception("data entry operator does not have enough rights to update data");
                        }
                    }
                }
            }
        
            return original;
        }
public static async Task<List<PayHistoryRemitted>> PayHistoryRemitted()
{
    var x = await Utils.V(ErpWeb.Services.Models.PayHistoryRemitted.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
    return DTO.PayHistoryRemitted(x);
}
public static async Task<List<PayHistoryRemitted>> PayHistoryRemitted(int EntryID)
{
    var x = await Utils.V("select * from PayHistoryRemitted where EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
    return DTO.PayHistoryRemitted(x);
}
/// <summary>
/// "null" in any letter case becomes IS NULL. Any other text must parse as an int or a DateTime,
/// and the original text, not the parsed value, goes into the query. For example, ("250", "NULL")
/// gives "where AmountRemitted = 250 and CreatedOn IS NULL".
/// </summary>
public static async Task<List<PayHistoryRemitted>> PayHistoryRemitted(string AmountRemitted, string CreatedOn)
{
    if(AmountRemitted.ToLower() != "null" && !int.TryParse(AmountRemitted, out var vAmountRemitted))
    {
        throw new Exception("amountremittedfield should be numeric");
    }
    if(CreatedOn.ToLower() != "null" && !DateTime.TryParse(CreatedOn, out var vCreatedOn))
    {
        throw new Exception("date entry is not valid date");
    }

    var x = await Utils.V("select * from PayHistoryRemitted where AmountRemitted" + (AmountRemitted.ToLower() == "null" ? " IS NULL" : " = " + AmountRemitted) + " and CreatedOn" + (CreatedOn.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(CreatedOn)));
    return DTO.PayHistoryRemitted(x);
}
public static async Task<List<PayHistoryRemitted>> PayHistoryRemitted(string filter, int page, int pageSize)
{

    var x = await Utils.V(ErpWeb.Services.Models.PayHistoryRemitted.ALL(filter, page, pageSize));
    return DTO.PayHistoryRemitted(x);
}
    /// <summary>
    /// fieldName is inserted as given after " and ", and the value is written in invariant culture.
    /// For example, "X" and 3 append " and X = 3".
    /// </summary>
    public static async Task<List<PayHistoryRemitted>> PayHistoryRemitted(string filter, string fieldName, int fieldValue, int page, int pageSize)
    {
        var x = await Utils.V(ErpWeb.Services.Models.PayHistoryRemitted.ALL(filter, page, pageSize) + $" and {fieldName} = {fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
    return DTO.PayHistoryRemitted(x);
}
    /// <summary>
    /// andWhere must pass IsFilterCondition and is then appended with no separator added.
    /// </summary>
    public static async Task<List<PayHistoryRemitted>> PayHistoryRemitted(string filter, int page, int pageSize, string andWhere)
    {
        if (!IsFilterCondition(andWhere)) throw new Exception("Invalid filter");
        var x = await Utils.V(ErpWeb.Services.Models.PayHistoryRemitted.ALL(filter, page, pageSize) + andWhere);
    return DTO.PayHistoryRemitted(x);
}
}
}
