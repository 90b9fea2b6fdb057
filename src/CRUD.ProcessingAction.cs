/*
 * Reads, inserts, updates and deletes ProcessingAction rows, taking column names from nameof on
 * the model's properties. Create passes column, value, assignment and condition lists to Utils.I.
 * Edit passes only changed assignments and an EntryID condition to Utils.K, and Delete passes the
 * EntryID condition to Utils.M. Edit and Delete first run BusinessLogic.ValidateBeforePost and
 * then ProcessingActionCheck, which loads the row through ProcessingAction(int) and guards against
 * stale copies and refused cross-user edits.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Web;

using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// c collects columns, v values, u column=value pairs and w the duplicate condition, each
        /// led by a separator. UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as
        /// 0, whatever M holds. w " AND ProcessingActionName=x" becomes "ProcessingActionName=x"
        /// after Substring(5). Replace("AND", "or") then acts only if more terms are added, turning
        /// them into alternatives.
        /// </summary>
        async public static Task<System.Collections.Generic.List<ErpWeb.Services.Models.ProcessingAction>> Create(ProcessingAction M)
        {
            await BusinessLogic.ValidateBeforePost(M, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string c = "", w = "", x = "", v = "", u = "";
            x = ErpWeb.Services.MyCode.Utils.valNull(M.ProcessingActionName);
            w += " AND " + nameof(M.ProcessingActionName) + "=" + x;
            v += ", " + x;
            c += ", " + nameof(M.ProcessingActionName);
            u += ", " + nameof(M.ProcessingActionName) + "=" + x;
            x = ErpWeb.Services.MyCode.Utils.valNull(M.CreatedBy.ToString(), true);
            v += ", " + x;
            c += ", " + nameof(M.CreatedBy);
            u += ", " + nameof(M.CreatedBy) + "=" + x;
            x = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.CreatedOn));
            v += ", " + x;
            c += ", " + nameof(M.CreatedOn);
            u += ", " + nameof(M.CreatedOn) + "=" + x;
            x = "null";
            v += ", " + x;
            c += ", " + nameof(M.UpdatedBy);
            u += ", " + nameof(M.UpdatedBy) + "=" + x;
            x = "null";
            v += ", " + x;
            c += ", " + nameof(M.UpdatedOn);
            u += ", " + nameof(M.UpdatedOn) + "=" + x;
            x = "0";
            v += ", " + x;
            c += ", " + nameof(M.IsDeleted);
            u += ", " + nameof(M.IsDeleted) + "=" + x;
            return DTO.ProcessingAction(await ErpWeb.Services.MyCode.Utils.I("ProcessingAction", c.Substring(2), v.Substring(2), u.Substring(2), w.Substring(5).Replace("AND", "or")));
        }

        /// <summary>
        /// ProcessingActionCheck supplies the stored row in A_. S " AND EntryID=5" becomes
        /// "EntryID=5". Each field is added to s only when its SQL text differs from the stored
        /// one.
        /// </summary>
        async public static Task<List<ProcessingAction>> Edit(ProcessingAction M)
        {
            await BusinessLogic.ValidateBeforePost(M, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            var N = await CRUD.ProcessingActionCheck(M);
            ProcessingAction A_ = N;
            N = null;
            string S = " AND " + nameof(M.EntryID) + "=" + ErpWeb.Services.MyCode.Utils.valNull(M.EntryID.ToString(CultureInfo.InvariantCulture), true);
            string s = "", x = "", y = "";
            x = ErpWeb.Services.MyCode.Utils.valNull(M.ProcessingActionName); y = ErpWeb.Services.MyCode.Utils.valNull(A_.ProcessingActionName);
            if (x != y) s += ", " + nameof(M.ProcessingActionName) + "=" + x;
            x = ErpWeb.Services.MyCode.Utils.valNull(M.UpdatedBy.ToString(), true); y = ErpWeb.Services.MyCode.Utils.valNull(A_.UpdatedBy.ToString(), true);
            if (x != y) s += ", " + nameof(M.UpdatedBy) + "=" + x;
            x = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.UpdatedOn)); y = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(A_.UpdatedOn));
            if (x != y) s += ", " + nameof(M.UpdatedOn) + "=" + x;
            x = ErpWeb.Services.MyCode.Utils.valNull(M.IsDeleted.ToString(CultureInfo.InvariantCulture), true); y = ErpWeb.Services.MyCode.Utils.valNull(A_.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (x != y) s += ", " + nameof(M.IsDeleted) + "=" + x;
            // Returns null without calling Utils.K when no field changed.
            if (s == "") return null;
            return DTO.ProcessingAction(await ErpWeb.Services.MyCode.Utils.K("ProcessingAction", s.Substring(2), S.Substring(5).Replace("AND", "or")));
        }

        /// <summary>
        /// The check runs only for its exceptions. The method returns the integer from Utils.M for
        /// the condition "EntryID=" plus the id.
        /// </summary>
        async public static Task<int> Delete(ProcessingAction M)
        {
            await BusinessLogic.ValidateBeforePost(M, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string Q = "", E = "";
            var N = await CRUD.ProcessingActionCheck(M);
            ProcessingAction A_ = N;
            N = null;
            E = M.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(E)) E = "null";
            Q = Q + " AND " + nameof(M.EntryID) + "=" + E;
            int i = await ErpWeb.Services.MyCode.Utils.M("ProcessingAction", Q.Substring(5).Replace("AND", "or"));
            return i;
        }

        async public static Task<List<ProcessingAction>> ProcessingAction()
        {
            // Uses page 1 and 25 rows rather than the Utils defaults.
            return DTO.ProcessingAction(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProcessingAction.ALL("",1,25)));
        }
        async public static Task<List<ProcessingAction>> ProcessingAction(int EntryID)
        {
            // Selects by EntryID directly. ProcessingActionCheck expects exactly one row from
            // this.
            return DTO.ProcessingAction(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM ProcessingAction WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        async public static Task<List<ProcessingAction>> F(string Q, int A, int N)
        {
            // Passes its three arguments unchanged to ProcessingAction.ALL.
            return DTO.ProcessingAction(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProcessingAction.ALL(Q, A, N)));
        }

        /// <summary>
        /// A name equal to "null" in any case skips the length check and queries with IS NULL. Any
        /// other name over 150 characters throws. For example, "NULL" produces "WHERE
        /// ProcessingActionName IS NULL". A null argument throws at ToLower.
        /// </summary>
        async public static Task<List<ProcessingAction>> E(string ProcessingActionName)
        {
            if (ProcessingActionName.ToLower() != "null" && ProcessingActionName.Length > 150) throw new Exception("[ProcessingActionName] can not exceed 150 characters.");
            return DTO.ProcessingAction(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM ProcessingAction WHERE ProcessingActionName" + (ProcessingActionName.ToLower() == "null" ? " IS NULL" : "=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ProcessingActionName))));
        }

        /// <summary>
        /// Throws unless exactly one row exists and SysRowVersion matches. When UpdatedBy differs
        /// from the stored CreatedBy, a CreatedByCanEdit configuration row for UpdatedBy skips
        /// further checks. Otherwise, if the session user query's first row is active and not
        /// deleted, Fn_IsHierarchical(UpdatedBy, CreatedBy) must return something other than "0",
        /// or the permission exception is thrown. An empty result also throws.
        /// </summary>
        async internal static Task<ProcessingAction> ProcessingActionCheck(ProcessingAction M)
        {
            var N = await ProcessingAction(M.EntryID);
            if (N==null || N.Count!=1) throw new Exception("Attempt to update stale data.");
            ProcessingAction A_ = N[0];
            if (A_.SysRowVersion != M.SysRowVersion) throw new Exception("Data is changing by another user. Please reload the form to get latest data.");
            if (M.UpdatedBy.HasValue && A_.CreatedBy.HasValue && A_.CreatedBy.Value!=M.UpdatedBy.Value)
            {
                var user = await DTO.Config("select * from configuration where ConfigName='CreatedByCanEdit' and ConfigValue='" + M.UpdatedBy.Value.ToString() + "'");
                if (user == null || user.Count == 0)
                {
                    var users = await DTO.UserData("SELECT * FROM [UserMaster] WHERE EntryID IN (" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",2) AND SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and [UserMaster].EntryID<>" + A_.CreatedBy.Value.ToString() + " and [UserMaster].IsActive=" + 1 + " and [UserMaster].IsDeleted<>" + 1);
                    if (users != null && users.Count > 0 && users[0].IsActive&&!users[0].IsDeleted)
                    {
                        System.Data.DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select [dbo].[Fn_IsHierarchical](" + M.UpdatedBy.Value.ToString() + ", " + A_.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception("Permission denied. You can not update changes made by lower level user");
                        else dt = null;
                    }
                    users = null;
                }
                user = null;
            }
            return A_;
        }
    }
}
