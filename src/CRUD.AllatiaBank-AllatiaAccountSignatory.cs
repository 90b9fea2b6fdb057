/*
 * Reads AllatiaBank rows from the AllatiaBankPPD table and AllatiaAccountSignatory rows, and
 * creates, updates and deletes AllatiaBankPPD rows. Each write first awaits
 * BusinessLogic.ValidateBeforePost. Update and delete then call GetAllatiaBankForChange, which
 * reloads the row by EntryID and requires one match with the same SysRowVersion. It also applies
 * an access check when the updater differs from the creator. Requests are assembled as column,
 * value, assignment and AND-condition strings, and Substring cuts their leading separators before
 * the Utils helpers receive them.
 */
#region USINGS

#region MICROSOFT

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Xml.XPath;

using ErpWeb.Services.Models;

using Newtonsoft.Json;

#endregion

#endregion

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD to database
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Get a List<AllatiaBank>
        /// </summary>
        /// <param name="entryID"></param>
        /// <returns></returns>
        public static async Task<List<AllatiaBank>> AllatiaBank(int entryID)
        {
            // The invariant culture keeps an id such as 1500 free of group separators inside the
            // request text.
            SqlDataReader dr = await MyCode.Utils.V(
                "Select * From AllatiaBankPPD Where EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AllatiaBank(dr);
        }

        /// <summary>
        /// Get a List<AllatiaBank>
        /// </summary>
        /// <param name="entryID"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Warnings", "CA1801:Review unused parameters", MessageId = "entryID")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Warnings", "CA1801:Review unused parameters", MessageId = "filter")]
        public static async Task<List<AllatiaBank>> AllatiaBankWithFilter(int entryID, string filter)
        {
            // The request is the ALL text with an empty first argument and the default page number
            // and size.
            SqlDataReader dr = await MyCode.Utils.V(
                ErpWeb.Services.Models.AllatiaBank.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.AllatiaBank(dr);
        }

        /// <summary>
        /// AllatiaAccountSignatory
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="condition"></param>
        /// <param name="companyEntryID"></param>
        /// <param name="page"></param>
        /// <param name="takeUpTo"></param>
        /// <returns></returns>
        public static async Task<List<AllatiaAccountSignatory>> AllatiaAccountSignatoryWithFilter(string filter, string condition, int companyEntryID, int page, int takeUpTo)
        {
            // The condition is appended straight after AccountNO = 0, so it needs its own leading
            // connector, such as " And ...". The company filter on the link table comes last.
            SqlDataReader dr = await MyCode.Utils.V(
                ErpWeb.Services.Models.AllatiaAccountSignatory.ALL(filter, page, takeUpTo) + " Where AccountNO = 0" + condition + " And  AllatiaAccountSignatoryLAssignLink.CompanyEntryID= " + companyEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AllatiaAccountSignatory(dr);
        }

        /// <summary>
        /// AllatiaAccountSignatoryFiltered
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="page"></param>
        /// <param name="takeUpTo"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static async Task<List<AllatiaAccountSignatory>> AllatiaAccountSignatoryFiltered(string filter, int page, int takeUpTo, string condition)
        {
            // The condition is appended verbatim, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader dr = await MyCode.Utils.V(
                ErpWeb.Services.Models.AllatiaAccountSignatory.ALL(filter, page, takeUpTo) + condition);
            return DTO.AllatiaAccountSignatory(dr);
        }

        /// <summary>
        /// Create an AllatiaBank
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static async Task<List<AllatiaBank>> AllatiaBankPPD(AllatiaBank dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, MyCode.Utils.CrudAction.Create);

            // sqlIns holds column names, valIns the values, sqlUpd the [col]=value pairs and
            // filter the AND conditions. Only CbnCode adds to filter.
            string sqlIns = "", filter = "", fld, valIns = "", sqlUpd = "";
            fld = MyCode.Utils.valNull(dto.Id.ToString(CultureInfo.InvariantCulture), true);
            valIns += ", " + fld; sqlIns += ", [Id]"; sqlUpd += ", [Id]=" + fld;

            fld = MyCode.Utils.valNull(dto.BankName);
            valIns += ", " + fld; sqlIns += ", [BankName]"; sqlUpd += ", [BankName]=" + fld;

            fld = MyCode.Utils.valNull(dto.CbnCode.ToString(CultureInfo.InvariantCulture), true);
            filter += " And [CbnCode] = " + fld;
            valIns += ", " + fld; sqlIns += ", [CbnCode]"; sqlUpd += ", [CbnCode]=" + fld;

            fld = MyCode.Utils.valNull(dto.CreatedBy.ToString(), true);
            valIns += ", " + fld; sqlIns += ", [CreatedBy]"; sqlUpd += ", [CreatedBy]=" + fld;

            fld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dto.CreatedOn));
            valIns += ", " + fld; sqlIns += ", [CreatedOn]"; sqlUpd += ", [CreatedOn]=" + fld;

            // UpdatedBy and UpdatedOn are always inserted as NULL and IsDeleted as 0.
            fld = "NULL";
            valIns += ", " + fld; sqlIns += ", [UpdatedBy]"; sqlUpd += ", [UpdatedBy]=" + fld;

            fld = "NULL";
            valIns += ", " + fld; sqlIns += ", [UpdatedOn]"; sqlUpd += ", [UpdatedOn]=" + fld;

            fld = "0";
            valIns += ", " + fld; sqlIns += ", [IsDeleted]"; sqlUpd += ", [IsDeleted]=" + fld;

            // filter is " And [CbnCode] = " plus the valNull output, and Substring(5) removes the
            // leading " And ". The other strings lose their first ", ".
            SqlDataReader dr = await MyCode.Utils.I("AllatiaBankPPD", sqlIns.Substring(2), valIns.Substring(2), sqlUpd.Substring(2), filter.Substring(5).Replace("[EntryID] = ?", ""));
            return DTO.AllatiaBank(dr);
        }

        /// <summary>
        /// Update an AllatiaBank
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static async Task<List<AllatiaBank>> AllatiaBankPPE(AllatiaBank dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, MyCode.Utils.CrudAction.Edit);

            string sqlUpd = "", filter = "", fld;

            // The reload throws on a missing row, a version mismatch or a failed access check, and
            // dtoInDb becomes the baseline for every comparison below.
            AllatiaBank dtoInDb = await GetAllatiaBankForChange(dto);

            fld = MyCode.Utils.valNull(dto.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID is the only condition, so the update is aimed at that one row.
            filter += " And [EntryID] = " + fld;

            fld = MyCode.Utils.valNull(dto.Id.ToString(CultureInfo.InvariantCulture), true);
            // Each column is normalised with the same valNull form on both sides and added only
            // when the texts differ.
            if (fld != MyCode.Utils.valNull(dtoInDb.Id.ToString(CultureInfo.InvariantCulture), true))
                sqlUpd += ", [Id]=" + fld;

            fld = MyCode.Utils.valNull(dto.BankName);
            if (fld != MyCode.Utils.valNull(dtoInDb.BankName))
                sqlUpd += ", [BankName]=" + fld;

            fld = MyCode.Utils.valNull(dto.CbnCode.ToString(CultureInfo.InvariantCulture), true);
            if (fld != MyCode.Utils.valNull(dtoInDb.CbnCode.ToString(CultureInfo.InvariantCulture), true))
                sqlUpd += ", [CbnCode]=" + fld;

            fld = MyCode.Utils.valNull(dto.UpdatedBy.ToString(), true);
            if (fld != MyCode.Utils.valNull(dtoInDb.UpdatedBy.ToString(), true))
                sqlUpd += ", [UpdatedBy]=" + fld;

            fld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dto.UpdatedOn));
            if (fld != MyCode.Utils.valNull(MyCode.Utils.ToDateString(dtoInDb.UpdatedOn)))
                sqlUpd += ", [UpdatedOn]=" + fld;

            fld = MyCode.Utils.valNull(dto.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fld != MyCode.Utils.valNull(dtoInDb.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
                sqlUpd += ", [IsDeleted]=" + fld;

            // With nothing changed, no request is sent and null is returned rather than an empty
            // list.
            if (sqlUpd == "") return null;

            // Substring(2) removes the first ", " from the assignments, and Substring(5) removes "
            // And " from the filter.
            SqlDataReader dr = await MyCode.Utils.K("AllatiaBankPPD", sqlUpd.Substring(2), filter.Substring(5).Replace("[EntryID] = ?", ""));
            return DTO.AllatiaBank(dr);
        }

        /// <summary>
        /// Delete an AllatiaBank
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "CA2200:Rethrow to preserve stack details", Justification = "<Pending>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static async Task<int> AllatiaBankPPX(AllatiaBank dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, MyCode.Utils.CrudAction.Delete);
            string filter = "", val;

            // This call runs the checks, so a missing row, a changed SysRowVersion or a failed
            // access check throws before any deletion.
            AllatiaBank dtoInDb = await GetAllatiaBankForChange(dto);

            val = dto.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "NULL";
            filter = filter + " And [EntryID] = " + val;

            int result = 0;

            // The int from Utils.M is returned unchanged.
            result = await MyCode.Utils.M("AllatiaBankPPD", filter.Substring(5).Replace("[EntryID] = ?", ""));
            return result;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        private static async Task<AllatiaBank> GetAllatiaBankForChange(AllatiaBank dto)
        {
            List<AllatiaBank> dtoInDbList = await AllatiaBank(dto.EntryID);
            // A null list or anything other than exactly one row throws S_XMsgItemMissing.
            if (dtoInDbList == null || dtoInDbList.Count != 1)
                throw new Exception("S_XMsgItemMissing");

            AllatiaBank dtoInDb = dtoInDbList[0];
            // A SysRowVersion that differs from the caller's copy throws S_XMsgItemModified.
            if (dtoInDb.SysRowVersion != dto.SysRowVersion)
                throw new Exception("S_XMsgItemModified");

            // The access check applies only when UpdatedBy is set, the stored row has a CreatedBy,
            // and the two differ.
            if (dto.UpdatedBy.HasValue && dtoInDb.CreatedBy.HasValue && dtoInDb.CreatedBy.Value != dto.UpdatedBy.Value)
            {
                List<Config> con = await DTO.Config("SELECT * FROM [Config] WITH (nolock) WHERE [Category]='ItemPermission' AND [Key]='" + dto.UpdatedBy.Value.ToString() + "'");
                // Any ItemPermission Config row keyed by the updater id skips the remaining
                // checks.
                if (con == null || con.Count == 0)
                {
                    // The session user must match by EntryID and SessionID, share a UserName with
                    // the creator, and be active and not deleted. If no such row is found, the
                    // stored row is returned without the role check.
                    List<UserData> dat = await DTO.UserData("Select * From UserData Where EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " And SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' And UserName IN (Select UserName From UserData Where EntryID=" + dtoInDb.CreatedBy.Value.ToString() + ") And IsActive=1 And IsDeleted<>1");
                    if (dat != null && dat.Count > 0 && (dat[0].IsActive && !dat[0].IsDeleted))
                    {
                        // This counts roles whose links include both the updater and the creator,
                        // keeping only groups with two distinct users. For example, updater 7 and
                        // creator 9 both linked to role 3 give a count of 1, which passes.
                        DataTable dt = await MyCode.Utils.GetDTAsync("Select Count(*) From (Select RoleEntryId From AllatiaRoleMemberLink Where UserEntryId In (" + dto.UpdatedBy.Value.ToString() + ", " + dtoInDb.CreatedBy.Value.ToString() + ") Group By RoleEntryId Having Count(Distinct UserEntryId) = 2) x", false, "", "");
                        // A null table, no rows or a count of "0" throws S_SecurityNoViewRight.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception("S_SecurityNoViewRight");
                        dt = null;
                    }
                }
            }
            return dtoInDb;
        }
    }
}
