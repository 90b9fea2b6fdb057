using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region QueryThings
        static public async Task<List<TodoShared>> Linq_GetTodoShared(string EntryID, int pageIndex, int pageSize, string WhereSql)
        {
            if (!IsFilterCondition(WhereSql)) throw new Exception("Invalid filter");
            var dr = await Utils.V(
                #region identify
                ErpWeb.Services.Models.TodoShared.ALL(EntryID, pageIndex, pageSize) +
                WhereSql);
            #endregion
            return DTO.TodoShared(dr);
        }
        static public async Task<List<TodoShared>> Linq_GetTodoShared(string EntryID, string WhereSql, int FK, int pageIndex, int pageSize)
        {
            if (!IsFilterCondition(WhereSql)) throw new Exception("Invalid filter");
            var dr = await Utils.V(
                #region identify 
                ErpWeb.Services.Models.TodoShared.ALL(EntryID, pageIndex, pageSize) +
                " WHERE " + WhereSql + " and Todo.TodoFK = " + FK.ToString(CultureInfo.InvariantCulture));
            #endregion

            return DTO.TodoShared(dr);
        }
        #endregion ===  QueryThings

        #region AddThings
        static public async Task<List<TodoTag>> Add_NewTodoTag(TodoTag NewTodoTag)
        {
            #region verify before execute
            await BusinessLogic.ValidateBeforePost(NewTodoTag, Utils.CrudAction.Create);
            #endregion

            var columns = ""; var data = "";
            var val = "";var val1 = "";var val2 = "";


            // Each field starts its fragment with ", " or " AND ", so fragments can be appended
            // without checking whether they come first. The extra leading separator is removed
            // once, at the Utils.I call.
            val = Utils.valNull(NewTodoTag.TodoFK.ToString(CultureInfo.InvariantCulture), true);
            data = data + " AND TodoFK = " + val;
            val1 = val1 + ", TodoFK = " + val;
            val2 = val2 + ", " + val;
            columns = columns + ", TodoFK";
            
            val = Utils.valNull(NewTodoTag.TagFK.ToString(CultureInfo.InvariantCulture), true);
            data = data + " AND TagFK = " + val;
            val1 = val1 + ", TagFK = " + val;
            val2 = val2 + ", " + val;
            columns = columns + ", TagFK";
            
            val = Utils.valNull(NewTodoTag.CreatedBy.ToString(), true);
            val1 = val1 + ", CreatedBy = " + val;
            val2 = val2 + ", " + val;
            columns = columns + ", CreatedBy";
            
            // CreatedOn is formatted by Utils.ToDateString and passed to valNull without the
            // second argument that the key and CreatedBy fields use.
            val = Utils.valNull(Utils.ToDateString(NewTodoTag.CreatedOn));
            val1 = val1 + ", CreatedOn = " + val;
            val2 = val2 + ", " + val;
            columns = columns + ", CreatedOn";
            
            // UpdatedOn and LoadedOn take the SQL Server GetDate() expression rather than a model
            // value, so the database stamps both at insert time. IsDeleted is fixed at 0 whatever
            // the model holds.
            val = "GetDate()";
            val1 = val1 + ", UpdatedOn = " + val;
            val2 = val2 + ", " + val;
            columns = columns + ", UpdatedOn";
            
            val = "GetDate()";
            val1 = val1 + ", LoadedOn = " + val;
            val2 = val2 + ", " + val;
            columns = columns + ", LoadedOn";
            
            val = "0";
            val1 = val1 + ", IsDeleted = " + val;
            val2 = val2 + ", " + val;
            columns = columns + ", IsDeleted";
            


            var dr = await Utils.I(
                "TodoTag",
                columns.Substring(2),
                val2.Substring(2),
                val1.Substring(2),
                data.Substring(5).Replace(",manual",""));

            

            return DTO.TodoTag(dr);
        }
        #endregion ===  AddThings

        #region ModifyThings
        static public async Task<List<TodoTag>> Modify_OldTodoTag(TodoTag XTodoTag)
        {
            #region verify before execute
            await BusinessLogic.ValidateBeforePost(XTodoTag, Utils.CrudAction.Edit);
            #endregion

            string columns = "";string data = "";
            string val = "";
        
            // After the next two lines, NewValue_TodoTag holds the database copy, not the incoming
            // one, and serves as the old value in every comparison below.
            var Current_TodoTag = await Linq_GetTodoTag(XTodoTag);
            var NewValue_TodoTag = Current_TodoTag;
            Current_TodoTag = null;
    
            // EntryID only forms the match condition and is never added to the SET list.
            val = Utils.valNull(XTodoTag.EntryID.ToString(CultureInfo.InvariantCulture), true);
            data = data + " AND EntryID=" + val;
            
            // Both sides go through the same valNull call, so equal values compare equal as text.
            // A differing field appends ", name=newValue" to columns. CreatedBy is not compared,
            // so it cannot be changed here.
            val = Utils.valNull(XTodoTag.TodoFK.ToString(CultureInfo.InvariantCulture), true);
            var val1 = Utils.valNull(NewValue_TodoTag.TodoFK.ToString(CultureInfo.InvariantCulture),true);
            if (val != val1)
                columns += ", TodoFK=" + val;

            val = Utils.valNull(XTodoTag.TagFK.ToString(CultureInfo.InvariantCulture), true);
            val1 = Utils.valNull(NewValue_TodoTag.TagFK.ToString(CultureInfo.InvariantCulture),true);
            if (val != val1)
                columns += ", TagFK=" + val;

            val = Utils.valNull(XTodoTag.UpdatedBy.ToString(), true);
            val1 = Utils.valNull(NewValue_TodoTag.UpdatedBy.ToString(),true);
            if (val != val1)
            {
                columns += ", UpdatedBy=" + val;
            }

            val = Utils.valNull(Utils.ToDateString(XTodoTag.UpdatedOn));
            val1 = Utils.valNull(Utils.ToDateString(NewValue_TodoTag.UpdatedOn));
            if (val != val1)
                columns += ", UpdatedOn=" + val;
            
            val = Utils.valNull(XTodoTag.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val1 = Utils.valNull(NewValue_TodoTag.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            if (val != val1)
                columns += ", IsDeleted=" + val;

            #region return error or empty if no columns update
            // When no field differs, null is returned and Utils.K is never called, so callers must
            // handle a null result.
            if (columns == "")
            {
                return null;
            }
            #endregion
        
            // Substring(2) drops the first ", ". If only TagFK changed to 9, the SET text is
            // "TagFK=9" and the condition is "EntryID=" followed by the formatted id.
            var dr = await Utils.K(
                "TodoTag", columns.Substring(2), data.Substring(5).Replace(",EntryID=",""));
            return DTO.TodoTag(dr);
        }
        #endregion ===  ModifyThings

        #region DeleteThings
        /// <summary>
        /// Deletes by EntryID after Delete validation and returns the int from Utils.M. The
        /// Linq_GetTodoTag call is there for its checks: it throws on a missing row, a row-version
        /// mismatch or denied access, which stops the delete.
        /// </summary>
        static public async Task<int> Delete_TodoTag(TodoTag pTodoTag)
        {
            #region verify before execute
            await BusinessLogic.ValidateBeforePost(pTodoTag, Utils.CrudAction.Delete);
            #endregion

            var columns = "";
            var val = "";

            var current_TodoTag = await Linq_GetTodoTag(pTodoTag);
            var NewValue_TodoTag = current_TodoTag;
            current_TodoTag = null;
            
        
            val = pTodoTag.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "null";
            // The condition is built as " AND EntryID=n", and Substring(5) leaves "EntryID=n".
            columns += " AND EntryID=" + val;
            
            var results = await Utils.M(
                "TodoTag", columns.Substring(5).Replace(",EntryID=",""));
            return results;
        }
        #endregion ===  DeleteThings

        #region ADDON
        static public async Task<TodoTag> Linq_GetTodoTag(TodoTag pTodoTag)
        {
            // get data from database
            var currentList = await TodoTag(pTodoTag.EntryID);
            if (currentList == null || currentList.Count != 1) throw new Exception("Note could not be found, please refresh and try again.");
            var XTodoTag = currentList[0];
            // check concurrency
            if (XTodoTag.SysRowVersion != pTodoTag.SysRowVersion) throw new Exception("Note has been updated by another, please refresh and try again.");
            // check if owner then no need to check access right
            if (pTodoTag.UpdatedBy != null && XTodoTag.CreatedBy != null && XTodoTag.CreatedBy != pTodoTag.UpdatedBy)
            {
                // An active Config row for the updating user ends the check early and returns the
                // record without the access lookup below.
                var config = await DTO.Config(@"where UserFK=" + pTodoTag.UpdatedBy.Value.ToString() + @" and IsActive=1");
                if (config != null && config.Count > 0)
                {
                    return XTodoTag;
                }
                // check access right when not owner
                var userTrue = await DTO.UserData(@"where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                                  @" and IsAuthenticated='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' " + // check identity
                                                  @" and EntryID=" + XTodoTag.CreatedBy.ToString() + // check they are same owner
                                                  @" and IsActive=" + 1.ToString() + @" and IsDeleted=" + 0.ToString());// check user status
                // The query matches EntryID against both the session user and the record's
                // creator, so a row comes back only when those ids are equal. When no qualifying
                // row is found, the AccessOnItem lookup is skipped and the record is returned.
                if (userTrue != null && userTrue.Count > 0 && userTrue[0].IsActive == true && userTrue[0].IsDeleted == false)
                {
                    var dt = await Utils.GetDTAsync(
                        "SELECT AccessAccess from AccessOnItem where EntryID=" + pTodoTag.UpdatedBy.Value.ToString() + " AND AccessID=" + XTodoTag.CreatedBy.ToString() + "");
                    // Access is refused when AccessOnItem has no row for this user and creator, or
                    // its first AccessAccess value reads as "0". Any other value lets the record
                    // through.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Record updated by different owner and accessing user have not been granted edit access "); // if failed, exit with error message
                    }
                }
            }

            return XTodoTag;
        }

        /// <summary>
        /// Appends the EntryID filter to the model's _SelectSQL. Linq_GetTodoTag treats anything
        /// other than exactly one row as "not found".
        /// </summary>
        static public async Task<List<TodoTag>> TodoTag(int EntryID)
        {
            var dr = await Utils.V(new ErpWeb.Services.Models.TodoTag()._SelectSQL + " where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TodoTag(dr);
        }
        /// <summary>
        /// Passes an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault to ALL, so
        /// the result is limited to whatever page those defaults select.
        /// </summary>
        static public async Task<List<TodoTag>> TodoTag_ALL()
        {
            var dr = await Utils.V(ErpWeb.Services.Models.TodoTag.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) );
            return DTO.TodoTag(dr);
        }
        #endregion
    }
}
