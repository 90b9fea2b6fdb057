/*
 * Updates, deletes and reads ClassAssignmentSubmitted rows. UpdateItem and DeleteItem first
 * validate, then call CheckProcess. CheckProcess reloads the row by EntryID and rejects a stale
 * SysRowVersion; when the editor is not the creator it also runs config, user and resource checks.
 * UpdateItem compares each field with the stored copy and sends only the changed columns to K,
 * keyed by EntryID, while DeleteItem sends just the EntryID condition to M. The read overloads
 * build queries for V and map the reader with DTO.ClassAssignmentSubmitted.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Data;
using System.Web;
using Newtonsoft.Json;
using System.Net.Http;
using System.Globalization;

namespace ErpWeb.Services.Models
{
   public partial class CRUD
   {
      public async static Task<List<ClassAssignmentSubmitted>> UpdateItem(ClassAssignmentSubmitted classAssignmentSubmitted)
      {
         // Validation runs before the reload, so invalid input fails without touching the
         // database.
         await BusinessLogic.ValidateBeforePost(classAssignmentSubmitted, Utils.CrudAction.Edit);

         string updateQuery = "", strFieldNames = "", strFieldData = "", strOldFieldData = "";
         // CheckProcess throws on a missing row, a version mismatch or a failed ownership check,
         // so past this line the stored copy is current. newItem holds that stored copy, not the
         // incoming values.
         ClassAssignmentSubmitted oldItem = await CheckProcess(classAssignmentSubmitted);
         ClassAssignmentSubmitted newItem = oldItem;
         oldItem = null;


         // EntryID goes only into the key list and never into the SET list.
         strFieldData = valNull(classAssignmentSubmitted.EntryID.ToString(CultureInfo.InvariantCulture), true);
         strFieldNames = strFieldNames + ", EntryID = " + strFieldData;

         strFieldData = valNull(classAssignmentSubmitted.ClassAssignmentDetailsFK.ToString(CultureInfo.InvariantCulture), true);
         strOldFieldData = valNull(newItem.ClassAssignmentDetailsFK.ToString(CultureInfo.InvariantCulture), true);
         // A column joins the SET list only when its formatted new value differs from the stored
         // one, so identical values are never rewritten.
         if (strFieldData != strOldFieldData)
            updateQuery = updateQuery + ", ClassAssignmentDetailsFK = " + strFieldData;

         strFieldData = valNull(classAssignmentSubmitted.StudentFK.ToString(CultureInfo.InvariantCulture), true);
         strOldFieldData = valNull(newItem.StudentFK.ToString(CultureInfo.InvariantCulture), true);
         if (strFieldData != strOldFieldData)
            updateQuery = updateQuery + ", StudentFK = " + strFieldData;

         strFieldData = valNull(classAssignmentSubmitted.UpdatedBy.ToString(), true);
         strOldFieldData = valNull(newItem.UpdatedBy.ToString(), true);
         if (strFieldData != strOldFieldData)
            updateQuery = updateQuery + ", UpdatedBy = " + strFieldData;

         // Dates are compared as ToDateString text, so two times that format the same count as
         // unchanged.
         strFieldData = valNull(classAssignmentSubmitted.UpdatedOn.ToDateString());
         strOldFieldData = valNull(newItem.UpdatedOn.ToDateString());
         if (strFieldData != strOldFieldData)
            updateQuery = updateQuery + ", UpdatedOn = " + strFieldData;

         strFieldData = valNull(classAssignmentSubmitted.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
         strOldFieldData = valNull(newItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
         if (strFieldData != strOldFieldData)
            updateQuery = updateQuery + ", IsDeleted = " + strFieldData;

         strFieldData = valNull(classAssignmentSubmitted.QuestionBankOptionFK.ToString(), true);
         strOldFieldData = valNull(newItem.QuestionBankOptionFK.ToString(), true);
         if (strFieldData != strOldFieldData)
            updateQuery = updateQuery + ", QuestionBankOptionFK = " + strFieldData;

         strFieldData = valNull(classAssignmentSubmitted.IsPending.ToString(CultureInfo.InvariantCulture), true);
         strOldFieldData = valNull(newItem.IsPending.ToString(CultureInfo.InvariantCulture), true);
         if (strFieldData != strOldFieldData)
            updateQuery = updateQuery + ", IsPending = " + strFieldData;


         // When no field changed, no update runs and the method returns null instead of a list, so
         // callers must handle null.
         if (updateQuery == "") return null;

         // Substring(2) drops the leading ", " from both lists. With EntryID 5 the key becomes
         // "EntryID = 5", and with a single term the Replace changes nothing.
         return DTO.ClassAssignmentSubmitted(await K("ClassAssignmentSubmitted",
            updateQuery.Substring(2), strFieldNames.Substring(2).Replace(", ", " AND ")));
      }

      public async static Task<int> DeleteItem(ClassAssignmentSubmitted classAssignmentSubmitted)
      {
         await BusinessLogic.ValidateBeforePost(classAssignmentSubmitted, Utils.CrudAction.Delete);

         string updateQuery = "", SQLCommand = "";
         // CheckProcess is called here only for its checks; the returned row is discarded.
         ClassAssignmentSubmitted oldItem = await CheckProcess(classAssignmentSubmitted);
         oldItem = null;
         SQLCommand = classAssignmentSubmitted.EntryID.ToString(CultureInfo.InvariantCulture);
         if (string.IsNullOrEmpty(SQLCommand)) SQLCommand = "null";
         // For EntryID 5 the condition passed to M is "EntryID = 5"; the method returns M's
         // integer result.
         updateQuery = updateQuery + ", EntryID = " + SQLCommand;
         return await M("ClassAssignmentSubmitted",
            updateQuery.Substring(2).Replace(", ", " AND "));
      }

      /// <summary>
      /// Loads the stored row by EntryID and returns it only if it exists once, has the same
      /// SysRowVersion and passes the ownership checks; otherwise it throws.
      /// </summary>
      private async static Task<ClassAssignmentSubmitted> CheckProcess(ClassAssignmentSubmitted paramItem)
      {
         List<ClassAssignmentSubmitted> lstExistingItems = await ClassAssignmentSubmitted(paramItem.EntryID);
         ClassAssignmentSubmitted oldItem;

         if (lstExistingItems == null || lstExistingItems.Count != 1)
            throw new Exception("ClassAssignmentSubmitted not found");

         oldItem = lstExistingItems[0];
         if (oldItem.SysRowVersion != paramItem.SysRowVersion)
            throw new Exception("Record has been modified by another user after you have loaded. Please refresh the data and try again.");

         // The ownership checks apply only when both user ids are set and differ.
         if (paramItem.UpdatedBy.HasValue && oldItem.CreatedBy.HasValue && oldItem.CreatedBy.Value != paramItem.UpdatedBy.Value)
         {
            // A config row with key IsUsers_ResourceCheck for the updating user skips the user and
            // resource checks.
            List<Config> lstConfig = await DTO.Config("Config Where ConfigKey ='IsUsers_ResourceCheck' AND UserFK = " +
               paramItem.UpdatedBy.Value.ToString() + " ");
            if (lstConfig == null || lstConfig.Count == 0)
            {
               // Session values fall back to "null", and single quotes in the session id are
               // doubled before it is quoted. A matching user must be the session user, must not
               // be the creator, and must be active and not deleted.
               List<UserData> lstUser = await DTO.UserData("Users Where (EntryID = " + GetSessionValue(Sessions.UserEntryID, "null") +
                  ") AND (SessionID = '" + GetSessionValue(Sessions.SessionID, "null").Replace("'", "''") + "') AND (EntryID <> " +
                  oldItem.CreatedBy.Value.ToString() + ") AND (IsActive = " + 1.ToString() +
                  ") AND IsDeleted = " + 0.ToString());
               // If no such user is found, no exception is thrown and the stored row is returned.
               if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && (!lstUser[0].IsDeleted))
               {
                  DataTable dt = await GetDTAsync("Select dbo.IsResourceStudent(" + paramItem.UpdatedBy.Value.ToString() +
                     ", " + oldItem.CreatedBy.Value.ToString() + ") As Result", false, "", "");

                  // A null table, an empty table and a result of "False" all deny access.
                  if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False")
                  {
                     throw new Exception("Access denied to owned by another user");
                  }
                  dt = null;
               }

               lstUser = null;
            }
            lstConfig = null;
         }
         return oldItem;
      }
      public async static Task<List<ClassAssignmentSubmitted>> ClassAssignmentSubmitted()
      {
         // Passes the default page number and size, so only one page comes back.
         SqlDataReader dr = await V(Models.ClassAssignmentSubmitted.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
         return DTO.ClassAssignmentSubmitted(dr);
      }

      public async static Task<List<ClassAssignmentSubmitted>> ClassAssignmentSubmitted(int entryID)
      {
         // Reads from the vwClassAssignmentSubmitted view, while the where/order overload reads
         // the ClassAssignmentSubmitted table.
         SqlDataReader dr = await V("SELECT * FROM vwClassAssignmentSubmitted where EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
         return DTO.ClassAssignmentSubmitted(dr);
      }

      public async static Task<List<ClassAssignmentSubmitted>> ClassAssignmentSubmitted(string where, string order)
      {
        int nRet = 0;
        // where and order are spliced directly after WHERE and ORDER BY, so each must be "null" in
        // any case or parse as an int.
        if ((where.ToLower() != "null") && (!int.TryParse(where, out nRet)))
          throw new Exception("Invalid where parameter");
        if ((order.ToLower() != "null") && (!int.TryParse(order, out nRet)))
          throw new Exception("Invalid order by parameter");

        SqlDataReader dr = await V("SELECT * FROM ClassAssignmentSubmitted WHERE " + where + " ORDER BY " + order);
        return DTO.ClassAssignmentSubmitted(dr);
      }

      public async static Task<List<ClassAssignmentSubmitted>> ClassAssignmentSubmitted(string where, int skip, int take)
      {
         SqlDataReader dr = await V(Models.ClassAssignmentSubmitted.ALL(where, skip, take));
         return DTO.ClassAssignmentSubmitted(dr);
      }

      public async static Task<List<ClassAssignmentSubmitted>> ClassAssignmentSubmitted(string where, int skip, int take, string search)
      {
          // search is appended unchanged after the ALL query and must pass IsFilterCondition.
          if (!IsFilterCondition(search)) throw new Exception("Invalid filter");
         SqlDataReader dr = await V(Models.ClassAssignmentSubmitted.ALL(where, skip, take) +
            search);

         return DTO.ClassAssignmentSubmitted(dr);
      }

      public async static Task<List<ClassAssignmentSubmitted>> ClassAssignmentSubmitted(string where, string order, int orderColumn, int skip, int take)
      {
          // order must pass IsFilterCondition, and orderColumn is added as a second sort term; for
          // example, order "Name" with 2 gives " ORDER BY Name, 2".
          if (!IsFilterCondition(order)) throw new Exception("Invalid filter");
         SqlDataReader dr = await V(Models.ClassAssignmentSubmitted.ALL(where, skip, take) +
            " ORDER BY " + order + ", " + orderColumn.ToString(CultureInfo.InvariantCulture));
         return DTO.ClassAssignmentSubmitted(dr);
      }
   }
}
