/*
 * Holds the EmployeeCv create, edit and delete operations plus a lookup by EntryID, and two older
 * paged reads for EmployeeCv and EmployeeBankAccount. Create, Edit and Delete each begin with
 * BusinessLogic.ValidateBeforePost for their action. Edit and Delete then call CheckedEmployeeCv,
 * which reloads the stored row through EmployeeCv(int) and throws unless it exists exactly once,
 * matches the caller's SysRowVersion and passes the permission lookups. Each write builds
 * comma-separated strings of fields, values or key pairs and strips their leading separators
 * before handing them to Utils.I, Utils.K or Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //--------[ General Stuff ]--------------------------
        public static async Task<List<EmployeeCv>> EmployeeCv(int EntryID)
        {
            // Selects by EntryID from the table named by Schema.dbo and Table.EmployeeCv, with the
            // id formatted in the invariant culture; CheckedEmployeeCv treats anything but exactly
            // one returned row as an error.
            var dr = await Utils.V($"SELECT * FROM [{Schema.dbo}].[{Table.EmployeeCv}] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeCv(dr);
        }
        /// <summary>
        /// Returns the stored row for o.EntryID after three checks: exactly one row exists, its
        /// SysRowVersion is equal to the caller's, and the permission lookups below pass. Those
        /// lookups run only when UpdatedBy and the stored CreatedBy are both set and differ.
        /// </summary>
        private static async Task<EmployeeCv> CheckedEmployeeCv(EmployeeCv o)
        {
            List<EmployeeCv> lst;
            lst = await EmployeeCv(o.EntryID);
            if(lst == null || lst.Count != 1)
                throw new Exception("Access violation!");

            var oOld = lst[0];
            if(oOld.SysRowVersion != o.SysRowVersion)
                throw new Exception("The record was changed by another user!");

            //user permission restriction logic:
            if(o.UpdatedBy.HasValue && oOld.CreatedBy.HasValue && oOld.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the updater returns the stored row at once,
                // skipping both the user lookup and CanManageUser.
                var cfg = await DTO.Config("VIEWWHERE.[UserFK] = " + o.UpdatedBy.Value.ToString() + " AND VIEWWHERE.[IsDeleted] = 0");
                if(cfg != null && cfg.Count > 0)
                    return oOld;

                // The lookup text is a list of @name:value pairs. The session reads pass "NULL" as
                // their default, and page and data length are both 1.
                var users = await DTO.UserData(
                    "@UserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                    ",@SessionID:" + Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                    ",@EntryID:" + oOld.CreatedBy.Value.ToString() +
                    ",@page:" + 1.ToString() +
                    ",@dataLength:" + 1.ToString()
                );
                // CanManageUser is consulted only for an active, undeleted user row; otherwise the
                // stored row is returned without further checks.
                if(users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("SELECT [dbo].[CanManageUser](" + o.UpdatedBy.Value.ToString() + "," + oOld.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows or a "0" result throws; any other value lets the write
                    // proceed.
                    if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("Permission denied!");
                }
            }

            return oOld;
        }
        /// <summary>
        /// Inserts a CV row. Alongside the column list and the value list it builds name=value
        /// pairs and a key made only of EmployeeFK and CvDate, and passes all four to Utils.I.
        /// UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0, whatever the object
        /// holds.
        /// </summary>
        public static async Task<List<EmployeeCv>> Create(EmployeeCv o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            string sqlFlds = "";
            string sqlKey = "";
            string crrVal = "";
            string sqlVals = $"";
            string sqlp = "";

            crrVal = Utils.valNull(o.EmployeeFK.ToString(CultureInfo.InvariantCulture),true);
            // Each key field adds " AND name=value", so with both fields the key reads " AND
            // EmployeeFK=… AND CvDate=…", and Substring(5) drops the first five-character " AND ".
            sqlKey = $"{sqlKey} AND {nameof(o.EmployeeFK)}={crrVal}";
            sqlVals = $"{sqlVals},{crrVal}";
            sqlFlds = $"{sqlFlds},[EmployeeFK]";
            // After this field, sqlFlds is ",[EmployeeFK]" and sqlp is ", EmployeeFK=…", which is
            // why the insert call strips one and two leading characters from them respectively.
            sqlp = $"{sqlp}, {nameof(o.EmployeeFK)}={crrVal}";

            crrVal = Utils.valNull(Utils.ToDateString(o.CvDate));
            sqlKey = $"{sqlKey} AND {nameof(o.CvDate)}={crrVal}";
            sqlVals = $"{sqlVals},{crrVal}";
            sqlFlds = $"{sqlFlds},[CvDate]";
            sqlp = $"{sqlp}, {nameof(o.CvDate)}={crrVal}";

            crrVal = Utils.valNull(o.Notes);
            sqlVals = $"{sqlVals},{crrVal}";
            sqlFlds = $"{sqlFlds},[Notes]";
            sqlp = $"{sqlp}, {nameof(o.Notes)}={crrVal}";

            crrVal = Utils.valNull(o.CreatedBy.ToString(),true);
            sqlVals = $"{sqlVals},{crrVal}";
            sqlFlds = $"{sqlFlds},[CreatedBy]";
            sqlp = $"{sqlp}, {nameof(o.CreatedBy)}={crrVal}";

            crrVal = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            sqlVals = $"{sqlVals},{crrVal}";
            sqlFlds = $"{sqlFlds},[CreatedOn]";
            sqlp = $"{sqlp}, {nameof(o.CreatedOn)}={crrVal}";

            crrVal = "NULL";
            sqlVals = $"{sqlVals},{crrVal}";
            sqlFlds = $"{sqlFlds},[UpdatedBy]";
            sqlp = $"{sqlp}, {nameof(o.UpdatedBy)}={crrVal}";

            crrVal = "NULL";
            sqlVals = $"{sqlVals},{crrVal}";
            sqlFlds = $"{sqlFlds},[UpdatedOn]";
            sqlp = $"{sqlp}, {nameof(o.UpdatedOn)}={crrVal}";

            crrVal = "0";
            sqlVals = $"{sqlVals},{crrVal}";
            sqlFlds = $"{sqlFlds},[IsDeleted]";
            sqlp = $"{sqlp}, {nameof(o.IsDeleted)}={crrVal}";

            SqlDataReader dr;
            dr = await Utils.I(
                $"[{Schema.dbo}].[{Table.EmployeeCv}]",
                sqlFlds.Substring(1), //remove leading separator
                sqlVals.Substring(1), //remove leading separator
                sqlp.Substring(2), //remove leading separator
                sqlKey.Substring(5).Replace(",@",",@v.") //skip prefix & add "v." after all following ",@"
            );

            return DTO.EmployeeCv(dr);
        }
        /// <summary>
        /// Builds an update keyed by EntryID that holds only the fields whose formatted value
        /// differs from the stored row returned by CheckedEmployeeCv. It returns null without
        /// calling Utils.K when no field differs, as when an unchanged object is resubmitted.
        /// </summary>
        public static async Task<List<EmployeeCv>> Edit(EmployeeCv o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            string 
                sqlFlds = "", 
                sqlVals = "", 
                val = "", 
                oldVal = "";

            //get old object
            var oOld = await CheckedEmployeeCv(o);

            // EntryID is written first with no leading comma, so sqlVals begins directly with
            // "@EntryID:".
            val = Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture),true);
            sqlVals = $"{sqlVals}@{nameof(o.EntryID)}:{val}";

            val = Utils.valNull(o.EmployeeFK.ToString(CultureInfo.InvariantCulture),true);
            oldVal = Utils.valNull(oOld.EmployeeFK.ToString(CultureInfo.InvariantCulture),true);
            // Each differing field appends a ",@Name:value" entry; a field equal to its stored
            // value adds nothing.
            if(val!=oldVal) sqlFlds = $"{sqlFlds},@{nameof(o.EmployeeFK)}:{val}";
            val = Utils.valNull(Utils.ToDateString(o.CvDate));
            oldVal = Utils.valNull(Utils.ToDateString(oOld.CvDate));
            if(val!=oldVal) sqlFlds = $"{sqlFlds},@{nameof(o.CvDate)}:{val}";
            val = Utils.valNull(o.Notes);
            oldVal = Utils.valNull(oOld.Notes);
            if(val!=oldVal) sqlFlds = $"{sqlFlds},@{nameof(o.Notes)}:{val}";
            val = Utils.valNull(o.UpdatedBy.ToString(),true);
            oldVal = Utils.valNull(oOld.UpdatedBy.ToString(),true);
            if(val!=oldVal) sqlFlds = $"{sqlFlds},@{nameof(o.UpdatedBy)}:{val}";
            // Dates are compared as ToDateString text, so values that format identically count as
            // unchanged.
            val = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            oldVal = Utils.valNull(Utils.ToDateString(oOld.UpdatedOn));
            if(val!=oldVal) sqlFlds = $"{sqlFlds},@{nameof(o.UpdatedOn)}:{val}";
            val = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            oldVal = Utils.valNull(oOld.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            if(val!=oldVal) sqlFlds = $"{sqlFlds},@{nameof(o.IsDeleted)}:{val}";

            if(sqlFlds == "")
                return null;

            //--------------------------------------------

            SqlDataReader dr;
            dr = await Utils.K(
                $"[{Schema.dbo}].[{Table.EmployeeCv}]",
                sqlFlds.Substring(2), //remove leading separator
                sqlVals.Substring(5).Replace(",@",",@v.") //skip prefix & add "v." after all following ",@"
            );

            return DTO.EmployeeCv(dr);
        }
        /// <summary>
        /// Deletes by EntryID after validation and the record check, and returns the integer that
        /// Utils.M yields.
        /// </summary>
        public static async Task<int> Delete(EmployeeCv o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            string sqlp = "";
            string val = "";

            // Awaited so that a missing, stale or unauthorized record throws before the delete
            // text is built.
            var oOld = await CheckedEmployeeCv(o);

            val = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(val))
                val = "NULL";
            sqlp = $"{sqlp}@{nameof(o.EntryID)}:{val}";

            //--------------------------------------------
            var deletedRowCnt = await Utils.M(
                $"[{Schema.dbo}].[{Table.EmployeeCv}]" ,
                sqlp.Substring(5).Replace(",@",",@v.") //skip prefix & add "v." after all following ",@"
            );
            //--------------------------------------------

            return deletedRowCnt;
        }

        //--------[ Old Stuff ]------------------------------
        public static async Task<List<EmployeeCv>> AllEmployeeCv()
        {
            // Passes an empty filter with the literals 1 and 25 as page number and page size,
            // rather than the Utils defaults used by the other ALL reads.
            var dr = await Utils.V(ErpWeb.Services.Models.EmployeeCv.ALL("",1,25));
            return DTO.EmployeeCv(dr);
        }
        /// <summary>
        /// IsFilterCondition must accept OrderBySnippet, including its empty default; page and
        /// dataLength default to 0 and are passed to ALL unchanged.
        /// </summary>
        public static async Task<List<EmployeeBankAccount>> EmployeeBankAccount(string conditions, int page = 0, int dataLength = 0, string OrderBySnippet = "")
        {
            if (!IsFilterCondition(OrderBySnippet)) throw new Exception("Invalid filter");
            var dr = await Utils.V(ErpWeb.Services.Models.EmployeeBankAccount.ALL(conditions, page, dataLength) + OrderBySnippet);
            return DTO.EmployeeBankAccount(dr);
        }
    }
}
