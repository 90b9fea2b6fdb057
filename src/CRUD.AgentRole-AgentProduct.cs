/*
 * Builds request text for AgentRole reads and writes and for AgentProduct reads, hands it to the
 * Utils helpers, and maps each returned SqlDataReader to a list through DTO. Create, Edit and
 * Delete first await BusinessLogic.ValidateBeforePost. Edit and Delete then load the stored row
 * through the AgentRole(AgentRole) overload, which requires exactly one row with a matching
 * SysRowVersion and runs an access check when the updater differs from the creator. Edit sends
 * only the columns whose normalised value differs from the stored row, and it returns null when
 * none differ.
 */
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
        public static async Task<List<AgentRole>> AgentRole(int entryid)
        {
            string str;
            SqlDataReader dataReader;
            // The same entryid fills both numeric arguments of ALL. Those are the slots the
            // parameterless overload fills with the default page number and page size.
            str = Models.AgentRole.ALL(OTWB.B(1536550), entryid, entryid);
            dataReader = await Utils.V(str);
            return DTO.AgentRole(dataReader);
        }
        public static async Task<List<AgentRole>> AgentRole()
        {
            SqlDataReader dataReader;
            // ALL gets an empty first argument plus Utils.PageNumberDefault and
            // Utils.PageSizeDefault, so the caller cannot choose a page or a condition.
            dataReader = await Utils.V(Models.AgentRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AgentRole(dataReader);
        }
        public static async Task<List<AgentProduct>> AgentProduct(string webformat_fgrid, int start, int postrows)
        {
            string str;
            SqlDataReader dataReader;
            str = Models.AgentProduct.ALL(webformat_fgrid, start, postrows);
            dataReader = await Utils.V(str);
            return DTO.AgentProduct(dataReader);
        }
        public static async Task<List<AgentProduct>> AgentProduct(string webformat_fgrid, string fieldname, int fieldvalue, int start, int postrows)
        {
            // fieldname is spliced into the request text, so it is rejected with ArgumentException
            // unless IsColumnName accepts it. fieldvalue is an int, so no text from the caller
            // reaches the request through it.
            if (!IsColumnName(fieldname)) throw new ArgumentException("Invalid column name.", nameof(fieldname));
            string str;
            SqlDataReader dataReader;
            str = Models.AgentProduct.ALL(webformat_fgrid, start, postrows);
            // The ALL text is followed by a fixed fragment, the column name, a second fixed
            // fragment and the number, in that order. The invariant culture keeps 1234 as 1234,
            // with no group separator.
            dataReader = await Utils.V(str + OTWB.B(1493668) + fieldname + OTWB.B(1493675) + fieldvalue.ToString(CultureInfo.InvariantCulture));
            return DTO.AgentProduct(dataReader);
        }
        public static async Task<List<AgentProduct>> AgentProduct(string webformat_fgrid, int start, int postrows, string sqlstr_localization)
        {
            string str;
            SqlDataReader dataReader;
            str = Models.AgentProduct.ALL(webformat_fgrid, start, postrows);
            // sqlstr_localization is appended as given, directly after the ALL text.
            dataReader = await Utils.V(str + sqlstr_localization);
            return DTO.AgentProduct(dataReader);
        }
        public static async Task<List<AgentRole>> Create(AgentRole data)
        {
            // Validation runs before any string is built, so a throw here means nothing is sent.
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);
            string sqlstr = "";
            string postdataset = "";
            string valnull = "";
            string mirror_valnull = "";
            string set = "";
            // Each column adds one piece to each of the four parallel strings, and every piece
            // starts with a separator. The Substring calls at the end cut the first separator off
            // each string, so the order of these blocks is the column order sent.
            valnull = Utils.valNull(data.AgentRoleName);
            sqlstr += OTWB.B(2323846) + valnull;
            mirror_valnull += OTWB.B(2226) + valnull;
            postdataset += OTWB.B(2323889);
            set += OTWB.B(2323920) + valnull;
            // Non-text values such as CreatedBy go through valNull with true, while text and date
            // values use the one-argument form.
            valnull = Utils.valNull(data.CreatedBy.ToString(), true);
            mirror_valnull += OTWB.B(2226) + valnull;
            postdataset += OTWB.B(1492285);
            set += OTWB.B(1492308) + valnull;
            valnull = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            mirror_valnull += OTWB.B(2226) + valnull;
            postdataset += OTWB.B(1492337);
            set += OTWB.B(1492360) + valnull;
            // The last three columns take fixed values, not fields of data: OTWB.B(1525) twice,
            // then OTWB.B(1534).
            valnull = OTWB.B(1525);
            mirror_valnull += OTWB.B(2226) + valnull;
            postdataset += OTWB.B(1492389);
            set += OTWB.B(1492412) + valnull;
            valnull = OTWB.B(1525);
            mirror_valnull += OTWB.B(2226) + valnull;
            postdataset += OTWB.B(1492441);
            set += OTWB.B(1492464) + valnull;
            valnull = OTWB.B(1534);
            mirror_valnull += OTWB.B(2226) + valnull;
            postdataset += OTWB.B(1492493);
            set += OTWB.B(1492516) + valnull;
            // Substring(2) trims the list strings and Substring(5) trims sqlstr. In sqlstr, every
            // occurrence of one fixed fragment is then replaced by another before Utils.I receives
            // the table name and the four strings.
            SqlDataReader sqlDataReader = await Utils.I(OTWB.B(2323957), postdataset.Substring(2), mirror_valnull.Substring(2), set.Substring(2), sqlstr.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.AgentRole(sqlDataReader);
        }
        public static async Task<List<AgentRole>> Edit(AgentRole data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
            string str2 = "";
            string str1 = "";
            string str3 = "";
            string str4 = "";
            // Loading the stored row throws on a missing row, a changed SysRowVersion or a failed
            // access check, so no update text is built from stale data.
            AgentRole agentRole = await CRUD.AgentRole(data);
            AgentRole agentRole1 = agentRole;
            agentRole = null;
            int entryID = data.EntryID;
            // The condition holds EntryID only, so the write is aimed at that single row.
            str1 = Utils.valNull(entryID.ToString(CultureInfo.InvariantCulture), true);
            str2 += OTWB.B(1492638) + str1;
            // Both sides go through the same valNull form before comparison. For example, an
            // unchanged AgentRoleName gives equal strings and adds nothing to str4.
            str1 = Utils.valNull(data.AgentRoleName);
            str3 = Utils.valNull(agentRole1.AgentRoleName);
            if (str1 != str3)
                str4 += OTWB.B(2323920) + str1;
            str1 = Utils.valNull(data.UpdatedBy.ToString(), true);
            str3 = Utils.valNull(agentRole1.UpdatedBy.ToString(), true);
            if (str1 != str3)
                str4 += OTWB.B(1492412) + str1;
            str1 = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            str3 = Utils.valNull(Utils.ToDateString(agentRole1.UpdatedOn));
            if (str1 != str3)
                str4 += OTWB.B(1492464) + str1;
            bool isDeleted = data.IsDeleted;
            str1 = Utils.valNull(isDeleted.ToString(CultureInfo.InvariantCulture), true);
            isDeleted = agentRole1.IsDeleted;
            str3 = Utils.valNull(isDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (str1 != str3)
                str4 += OTWB.B(1492516) + str1;
            // With no differing column, no request is sent and null is returned instead of a list,
            // so callers must handle null.
            if (str4 == "")
                return null;
            // str4 loses its leading separator through Substring(2), and str2 loses its first five
            // characters with the same Replace as in Create.
            SqlDataReader sqlDataReader = await Utils.K(OTWB.B(2323957), str4.Substring(2), str2.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.AgentRole(sqlDataReader);
        }
        public static async Task<int> Delete(AgentRole data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
            string str1 = "";
            string str2 = "";
            // This load is made for its checks, which throw before anything is deleted.
            AgentRole agentRole = await CRUD.AgentRole(data);
            AgentRole agentRole1 = agentRole;
            agentRole = null;
            int entryID = data.EntryID;
            str2 = entryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(str2))
                str2 = OTWB.B(1525);
            str1 += OTWB.B(1492638) + str2;
            // Utils.M gets the same table text as Create and Edit plus the EntryID condition, and
            // its int result is returned unchanged.
            int result = await Utils.M(OTWB.B(2323957), str1.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return result;
        }
        public static async Task<AgentRole> AgentRole(AgentRole data)
        {
            // The row is looked up through the int overload, and exactly one row is demanded; a
            // null list, zero rows or several rows all throw.
            List<AgentRole> list = await CRUD.AgentRole(data.EntryID);
            List<AgentRole> agentRoleList1 = list;
            list = null;
            if (agentRoleList1 == null || agentRoleList1.Count != 1)
                throw new Exception(OTWB.B(1492669));
            AgentRole agentRoleList2 = agentRoleList1[0];
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // operation is refused.
            if (agentRoleList2.SysRowVersion != data.SysRowVersion)
                throw new Exception(OTWB.B(1492740));
            // The access check runs only when UpdatedBy is set, the stored row has a CreatedBy,
            // and the two ids differ.
            if (data.UpdatedBy.HasValue && agentRoleList2.CreatedBy.HasValue && agentRoleList2.CreatedBy.Value != data.UpdatedBy.Value)
            {
                List<Config> list1 = await DTO.Config(OTWB.B(14533) + data.UpdatedBy.Value.ToString() + OTWB.B(14705));
                List<Config> configList1 = list1;
                list1 = null;
                // Any Config row returned for the updater ends the check at once, and the stored
                // row is returned.
                if (configList1 != null && configList1.Count > 0)
                    return agentRoleList2;
                // The lookup text is built from the session user, the session id and the creator
                // id. Missing session values are replaced by OTWB.B(1525).
                List<UserData> list2 = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + agentRoleList2.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                List<UserData> userDataList1 = list2;
                list2 = null;
                // The table query below runs only when the first UserData row is active and not
                // deleted. Otherwise the stored row is returned without it.
                if (userDataList1 != null && userDataList1.Count > 0 && (userDataList1[0].IsActive & !userDataList1[0].IsDeleted))
                {
                    DataTable dataTable1 = await Utils.GetDTAsync(OTWB.B(1492892) + data.UpdatedBy.Value.ToString() + OTWB.B(2226) + agentRoleList2.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    DataTable dataTable2 = dataTable1;
                    dataTable1 = null;
                    // A null table, an empty table or a first cell equal to OTWB.B(1534) throws,
                    // so the caller's operation stops.
                    if (dataTable2 == null || dataTable2.Rows.Count == 0 || dataTable2.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new Exception(OTWB.B(1492988));
                    dataTable2 = null;
                }
                userDataList1 = null;
            }
            AgentRole result = agentRoleList2;
            return result;
        }
    }
}
