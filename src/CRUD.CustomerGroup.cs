/*
 * Reads, creates, updates and deletes erp.CustomerGroup rows by building SQL text and handing it
 * to the Utils helpers, with every result reader turned into a list by DTO.CustomerGroup. Create,
 * Edit and Delete each run BusinessLogic.ValidateBeforePost first. Edit and Delete then call
 * CheckBeforeUpdate, which reloads the row by EntryID, compares SysRowVersion and applies an owner
 * check before any write is sent. Create assembles several parallel strings from the same values,
 * while Edit sends only the columns whose value differs from the stored row. Edit and Delete
 * address the row solely by EntryID.
 */
using System;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region 讀取

        /// <summary>
        /// 客戶群組
        /// 2018/8/24
        /// </summary>
        /// <param name="stored_Condition"></param>
        /// <param name="stored_PageNo"></param>
        /// <param name="stored_PageSize"></param>
        /// <returns></returns>
        public static async Task<List<CustomerGroup>> CustomerGroup(
            string stored_Condition,
            int stored_PageNo,
            int stored_PageSize)
        {
            // The query text comes from CustomerGroup.ALL, built from the caller's condition, page
            // number and page size.
            var reader = await Utils.V(
            ErpWeb.Services.Models.CustomerGroup.ALL(
            stored_Condition,
            stored_PageNo,
            stored_PageSize));
            return DTO.CustomerGroup(reader);
        }

        /// <summary>
        /// 客戶群組
        /// 2018/8/24
        /// </summary>
        /// <returns></returns>
        public static async Task<List<CustomerGroup>> CustomerGroup()
        {
            // This is the paged overload fixed to an empty condition, page 1 and 25 rows.
            var reader = await Utils.V(
            ErpWeb.Services.Models.CustomerGroup.ALL(
            "",
            1,
            25));
            return DTO.CustomerGroup(reader);
        }

        /// <summary>
        /// 客戶群組
        /// 2018/8/24
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns></returns>
        public static async Task<List<CustomerGroup>> CustomerGroup(
            int EntryID
            )
        {
            // EntryID is an int, so the concatenated text holds only digits and an optional sign.
            // Callers such as CheckBeforeUpdate treat anything but exactly one row as an error.
            var reader = await Utils.V(
            "Select * from erp.CustomerGroup where EntryID=" + EntryID.ToString()
            );
            return DTO.CustomerGroup(reader);
        }
        #endregion

        #region 新增

        /// <summary>
        /// 客戶群組
        /// 2018/8/24
        /// </summary>
        /// <param name="CustomerGroup"></param>
        /// <returns></returns>
        public static async Task<List<CustomerGroup>> Create(CustomerGroup CustomerGroup)
        {
            //2019/5/1 add 加入驗證
            await BusinessLogic.ValidateBeforePost(CustomerGroup, Utils.CrudAction.Create);

            // fields collects " AND [Col] = val" pairs for ParentFK, CustomerGroupName,
            // DepartmentFK and BelongsTo only. It becomes the last argument to Utils.I.
            string fields = "";
            string fieldvalues = "";
            // logStr is the column list, fieldvalues the value list and setStr the "[Col] = val"
            // list. Each entry starts with a comma, which Substring(1) removes later.
            string logStr = "";
            string val = "";
            string setStr = "";

            // Numeric columns go through valNull with true as the second argument; text columns
            // such as CustomerGroupName use the one-argument form.
            val = Utils.valNull(CustomerGroup.ParentFK.ToString(), true);
            fields += " AND [ParentFK] = " + val;
            logStr += ",[ParentFK]";
            fieldvalues += "," + val;
            setStr += ",[ParentFK] = " + val;

            val = Utils.valNull(CustomerGroup.CustomerGroupName);
            fields += " AND [CustomerGroupName] = " + val;
            logStr += ",[CustomerGroupName]";
            fieldvalues += "," + val;
            setStr += ",[CustomerGroupName] = " + val;

            val = Utils.valNull(CustomerGroup.DepartmentFK.ToString(), true);
            fields += " AND [DepartmentFK] = " + val;
            logStr += ",[DepartmentFK]";
            fieldvalues += "," + val;
            setStr += ",[DepartmentFK] = " + val;

            // MemberSql, Notes and the audit columns enter the three lists but not fields, so they
            // play no part in the match condition.
            val = Utils.valNull(CustomerGroup.MemberSql  );
            logStr += ",[MemberSql]";
            fieldvalues += "," + val;
            setStr += ",[MemberSql] = " + val;

            val = Utils.valNull(CustomerGroup.Notes);
            logStr += ",[Notes]";
            fieldvalues += "," + val;
            setStr += ",[Notes] = " + val;

            val = Utils.valNull(CustomerGroup.CreatedBy.ToString(), true);
            logStr += ",[CreatedBy]";
            fieldvalues += "," + val;
            setStr += ",[CreatedBy] = " + val;

            val = Utils.valNull(Utils.ToDateString(CustomerGroup.CreatedOn));
            logStr += ",[CreatedOn]";
            fieldvalues += "," + val;
            setStr += ",[CreatedOn] = " + val;

            // A new row always starts with UpdatedBy and UpdatedOn as null and IsDeleted as 0,
            // whatever the model holds.
            val = "null";
            logStr += ",[UpdatedBy]";
            fieldvalues += "," + val;
            setStr += ",[UpdatedBy] = " + val;

            val = "null";
            logStr += ",[UpdatedOn]";
            fieldvalues += "," + val;
            setStr += ",[UpdatedOn] = " + val;

            val = "0";
            logStr += ",[IsDeleted]";
            fieldvalues += "," + val;
            setStr += ",[IsDeleted] = " + val;

            val = Utils.valNull(CustomerGroup.Email);
            logStr += ",[Email]";
            fieldvalues += "," + val;
            setStr += ",[Email] = " + val;

            val = Utils.valNull(CustomerGroup.BelongsTo.ToString(), true);
            fields += " AND [BelongsTo] = " + val;
            logStr += ",[BelongsTo]";
            fieldvalues += "," + val;
            setStr += ",[BelongsTo] = " + val;

            // Substring(1) drops each list's leading comma and Substring(5) drops the leading "
            // AND " of the condition. Brackets are stripped from the condition only, so " AND
            // [ParentFK] = 3 AND ..." becomes "ParentFK = 3 AND ...". fields always holds the
            // ParentFK pair, so these calls never run past the end.
            SqlDataReader reader = await Utils.I(
                "erp.CustomerGroup",
                logStr.Substring(1),
                fieldvalues.Substring(1),
                setStr.Substring(1),
                fields.Substring(5).Replace("[", "").Replace("]", "")
                );
            
            return DTO.CustomerGroup(reader);
            
        }
        #endregion

        #region 更新

        /// <summary>
        /// 客戶群組
        /// 2018/8/24
        /// </summary>
        /// <param name="CustomerGroup"></param>
        /// <returns></returns>
        public static async Task<List<CustomerGroup>> Edit(CustomerGroup CustomerGroup)
        {
            //2019/5/1 add 加入驗證
            await BusinessLogic.ValidateBeforePost(CustomerGroup, Utils.CrudAction.Edit);

            var logStr = "";
            var whereStr = "";

            // CheckBeforeUpdate throws on a missing row, a SysRowVersion mismatch or a failed
            // owner check, so nothing below runs for a stale or blocked record.
            CustomerGroup oCustomerGroup = await CheckBeforeUpdate(CustomerGroup);

            string valWhere;

            valWhere = CustomerGroup.EntryID.ToString() ?? "";
            valWhere = Utils.valNull(valWhere, true);
            // The WHERE list holds only the EntryID pair.
            whereStr += ",[EntryID] = " + valWhere;

            string valdel = "";
            string valSrc = "";

            #region Check Value
            // The incoming and stored values are normalised the same way, and only a differing
            // column is appended. For example, stored ParentFK 3 and incoming 5 add ",[ParentFK] =
            // 5", while equal values add nothing.
            valdel = Utils.valNull(CustomerGroup.ParentFK.ToString(), true);
            valSrc = Utils.valNull(oCustomerGroup.ParentFK.ToString(), true);
            if (valdel != valSrc) logStr += ",[ParentFK] = " + valdel;

            valdel = Utils.valNull(CustomerGroup.CustomerGroupName);
            valSrc = Utils.valNull(oCustomerGroup.CustomerGroupName);
            if (valdel != valSrc) logStr += ",[CustomerGroupName] = " + valdel;

            valdel = Utils.valNull(CustomerGroup.DepartmentFK.ToString(), true);
            valSrc = Utils.valNull(oCustomerGroup.DepartmentFK.ToString(), true);
            if (valdel != valSrc) logStr += ",[DepartmentFK] = " + valdel;

            valdel = Utils.valNull(CustomerGroup.MemberSql);
            valSrc = Utils.valNull(oCustomerGroup.MemberSql);
            if (valdel != valSrc) logStr += ",[MemberSql] = " + valdel;

            valdel = Utils.valNull(CustomerGroup.Notes);
            valSrc = Utils.valNull(oCustomerGroup.Notes);
            if (valdel != valSrc) logStr += ",[Notes] = " + valdel;

            // CreatedBy and CreatedOn are never compared, so Edit never rewrites them.
            valdel = Utils.valNull(CustomerGroup.UpdatedBy.ToString(), true);
            valSrc = Utils.valNull(oCustomerGroup.UpdatedBy.ToString(), true);
            if (valdel != valSrc) logStr += ",[UpdatedBy] = " + valdel;

            valdel = Utils.valNull(Utils.ToDateString(CustomerGroup.UpdatedOn));
            valSrc = Utils.valNull(Utils.ToDateString(oCustomerGroup.UpdatedOn));
            if (valdel != valSrc) logStr += ",[UpdatedOn] = " + valdel;

            valdel = Utils.valNull(CustomerGroup.IsDeleted.ToString(), true);
            valSrc = Utils.valNull(oCustomerGroup.IsDeleted.ToString(), true);
            if (valdel != valSrc) logStr += ",[IsDeleted] = " + valdel;

            valdel = Utils.valNull(CustomerGroup.Email);
            valSrc = Utils.valNull(oCustomerGroup.Email);
            if (valdel != valSrc) logStr += ",[Email] = " + valdel;

            valdel = Utils.valNull(CustomerGroup.BelongsTo.ToString(), true);
            valSrc = Utils.valNull(oCustomerGroup.BelongsTo.ToString(), true);
            if (valdel != valSrc) logStr += ",[BelongsTo] = " + valdel;
            #endregion

            // When no column changed, no update is sent and the caller gets null instead of a
            // list.
            if (logStr == "")
            {
                return null;
            }

            // The SET list loses its leading comma. The WHERE loses its comma and brackets,
            // leaving for example "EntryID = 12".
            SqlDataReader reader = await Utils.K(
                "erp.CustomerGroup", logStr.Substring(1),
                whereStr.Substring(1).Replace("[", "").Replace("]", ""));

            return DTO.CustomerGroup(reader);
        }
        #endregion

        #region 資料刪除檢查，有刪除檢查的職在此寫檢查程式，弨細項於 BusinessLogic.cs

        /// <summary>
        /// 客戶群組
        /// 2018/8/24
        /// </summary>
        /// <param name="CustomerGroup"></param>
        /// <returns></returns>
        public static async Task<int> Delete(CustomerGroup CustomerGroup)
        {
            //2019/5/1 add 加入驗證
            await BusinessLogic.ValidateBeforePost(CustomerGroup, Utils.CrudAction.Delete);

            var logStr = "";
            var val = "";

            // Reloading through CheckBeforeUpdate makes the version and owner checks apply to
            // deletes too; a failed check throws before Utils.M runs.
            CustomerGroup oCustomerGroup = await CheckBeforeUpdate(CustomerGroup);

            val = CustomerGroup.EntryID.ToString();
            if (string.IsNullOrEmpty(val)) val = "null";
            // The delete condition is built from EntryID alone and has its brackets removed, e.g.
            // "EntryID = 12".
            logStr += ",[EntryID] = " + val;

            int deleteCount = await Utils.M(
                "erp.CustomerGroup",
                logStr.Substring(1).Replace("[", "").Replace("]", "")
                );

            return deleteCount;

        }
        #endregion

        #region 更新前檢查

        /// <summary>
        /// Loads the stored row by EntryID and returns it when the caller may change it; otherwise
        /// it throws.
        /// </summary>
        private static async Task<CustomerGroup> CheckBeforeUpdate(CustomerGroup CustomerGroup)
        {
            List<CustomerGroup> _ls =
                await CRUD.CustomerGroup(CustomerGroup.EntryID);

            // Zero rows and duplicate rows both fail here.
            if (_ls == null || _ls.Count != 1) throw new Exception("沒有唯一的單號。");
            CustomerGroup oCustomerGroup_DTO = _ls[0];

            // A differing SysRowVersion means the row was written after the client read it, so the
            // change is refused.
            if (oCustomerGroup_DTO.SysRowVersion != CustomerGroup.SysRowVersion)
                throw new Exception("資料已被更動，請重新整理。");

            // The owner check runs only when editor and creator are both known and differ; a user
            // editing their own row skips it.
            if (CustomerGroup.UpdatedBy.HasValue &&
                oCustomerGroup_DTO.CreatedBy.HasValue &&
                oCustomerGroup_DTO.CreatedBy.Value != CustomerGroup.UpdatedBy.Value)
            {
                // Any Config row with the editor's EntryID and ValueType 'User' ends the check
                // early and allows the change.
                List<Config> _cList = await
                    DTO.Config("EntryID=" + CustomerGroup.UpdatedBy.Value.ToString() + " and ValueType='User'");
                if (_cList != null && _cList.Count > 0)
                    return oCustomerGroup_DTO;

                // This looks up a UserData row for the current session's user and session id, tied
                // to the creator and limited to active, undeleted users. Missing session values
                // fall back to the text null.
                List<UserData> oUosers = await
                            DTO.UserData
                    (" and o.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    " and o.sessionid='" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                    "' and o.UserFK=" + oCustomerGroup_DTO.CreatedBy.Value.ToString() +
                    " and u.IsActive=" + 1 + " and u.IsDeleted<>" + 1);

                // erp.fn_CanEditOwner is consulted only when such a user row is found; with no
                // row, the change goes ahead.
                if (oUosers != null && oUosers.Count > 0 && oUosers[0].IsActive
                    && !oUosers[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(
                        "select erp.fn_CanEditOwner(" + CustomerGroup.UpdatedBy.Value.ToString() +
                        "," + oCustomerGroup_DTO.CreatedBy.Value.ToString() + ")",
                        false, "", "");

                    // No table, no rows or a first cell of "0" blocks the change; any other value
                    // allows it.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("商品群組:不可更新其他建立者的資料。");
                    }
                }
            }

            return oCustomerGroup_DTO;
        }
        #endregion
    }
}
