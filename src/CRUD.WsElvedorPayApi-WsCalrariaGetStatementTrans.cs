/*
 * Creates WsElvedorPayApi rows and reads and checks WsCalrariaGetStatementTrans rows for the
 * shared CRUD class. The create path validates the model, then builds four parallel text fragments
 * (columns, values, assignments and a key filter) field by field and hands them to Utils.I. The
 * result is mapped back through DTO.WsElvedorPayApi. The statement-transaction readers build query
 * text, send it to Utils.V and map the reader through DTO.WsCalrariaGetStatementTrans.
 * WsCalrariaGetStatementTransCRUD loads one record by EntryID and rejects stale row versions and
 * edits by a different user who fails the permission lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
   public partial class CRUD
   {
      /// <summary>
      /// Each model property is read with Utils.valNull and appended, behind a fixed separator
      /// fragment, to values and to assignments, while its column fragment goes to columns. Only
      /// FunctionName also feeds keyFilter, so it is the only value in the last argument to
      /// Utils.I. The Substring calls at the end drop a fixed count of leading characters, so every
      /// accumulator's first fragment must start with a separator of that length.
      /// </summary>
      public static async Task<List<WsElvedorPayApi>> WsElvedorPayApiCRUD(WsElvedorPayApi payApi)
      {
         // Validation runs before any text is built, so a model rejected here throws without any
         // call to Utils.I.
         await BusinessLogic.ValidateBeforePost(payApi, Utils.CrudAction.Create);
         string columns = "";
         string keyFilter = "";
         string value = "";
         string values = "";
         string assignments = "";
         value = Utils.valNull(payApi.FunctionName);
         keyFilter += global::A.OTWB.B(1932021) + value;
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1932062);
         assignments += global::A.OTWB.B(1932091) + value;
         value = Utils.valNull(payApi.HttpEndPoint);
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1932190);
         assignments += global::A.OTWB.B(1932219) + value;
         value = Utils.valNull(payApi.HttpMethod);
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1932254);
         assignments += global::A.OTWB.B(1932279) + value;
         value = Utils.valNull(payApi.XmlRoot);
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1952689);
         assignments += global::A.OTWB.B(1952708) + value;
         value = Utils.valNull(payApi.XmlRootUser);
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1961488);
         assignments += global::A.OTWB.B(1961515) + value;
         value = Utils.valNull(payApi.XmlRootTrans);
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1961548);
         assignments += global::A.OTWB.B(1961577) + value;
         value = Utils.valNull(payApi.Notes);
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1493949);
         assignments += global::A.OTWB.B(1493964) + value;
         value = Utils.valNull(payApi.HttpResponseEndPoint);
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1932310);
         assignments += global::A.OTWB.B(1932355) + value;
         // CreatedBy passes true as valNull's second argument, as the numeric fields in the other
         // files do. CreatedOn is formatted with Utils.ToDateString before valNull.
         value = Utils.valNull(payApi.CreatedBy.ToString(), true);
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1492285);
         assignments += global::A.OTWB.B(1492308) + value;
         value = Utils.valNull(Utils.ToDateString(payApi.CreatedOn));
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1492337);
         assignments += global::A.OTWB.B(1492360) + value;
         // The last three columns take fixed values from A.OTWB.B instead of model properties, so
         // whatever the caller set for them is ignored on create.
         value = global::A.OTWB.B(1525);
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1492389);
         assignments += global::A.OTWB.B(1492412) + value;
         value = global::A.OTWB.B(1525);
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1492441);
         assignments += global::A.OTWB.B(1492464) + value;
         value = global::A.OTWB.B(1534);
         values += global::A.OTWB.B(2226) + value;
         columns += global::A.OTWB.B(1492493);
         assignments += global::A.OTWB.B(1492516) + value;
         // keyFilter loses its first five characters, not two, and then has one fragment replaced
         // with another before it reaches Utils.I.
         return DTO.WsElvedorPayApi(await Utils.I(global::A.OTWB.B(2111016), columns.Substring(2), values.Substring(2), assignments.Substring(2), keyFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
      }

      /// <summary>
      /// Each argument is checked only when its lowercased text differs from the sentinel string
      /// from A.OTWB.B(1525). numberFilter and countFilter must parse as int, dateFilter as
      /// DateTime, textFilter may have at most 50 characters and longTextFilter at most 100.
      /// rawFilter and extraFilter are not checked. For example, numberFilter "12" passes and "12a"
      /// throws.
      /// </summary>
      public static async Task<List<WsCalrariaGetStatementTrans>> WsElvedorPayApiGET(string numberFilter, string rawFilter, string textFilter, string dateFilter, string extraFilter, string longTextFilter, string countFilter)
      {
         int parsedNumber;
         DateTime parsedDate;
         // parsedNumber and parsedDate only receive TryParse output; the original strings, not the
         // parsed values, go into the query.
         if (numberFilter.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(numberFilter, out parsedNumber)) throw new Exception(global::A.OTWB.B(2110644));
         if (textFilter.ToLower() != global::A.OTWB.B(1525) && textFilter.Length > 50) throw new Exception(global::A.OTWB.B(2110745));
         if (dateFilter.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(dateFilter, out parsedDate)) throw new Exception(global::A.OTWB.B(2105975));
         if (longTextFilter.ToLower() != global::A.OTWB.B(1525) && longTextFilter.Length > 100) throw new Exception(global::A.OTWB.B(1780338));
         if (countFilter.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(countFilter, out parsedNumber)) throw new Exception(global::A.OTWB.B(1780468));
         // The number, date and count arguments are spliced in as given, while the four text-like
         // arguments go through Utils.SingleQuotesExceptNull. The order of the fragments fixes the
         // order of the values in the query text.
         return DTO.WsCalrariaGetStatementTrans(await Utils.V(global::A.OTWB.B(2110856) + numberFilter + global::A.OTWB.B(2110301) + Utils.SingleQuotesExceptNull(rawFilter) + global::A.OTWB.B(2110330) + Utils.SingleQuotesExceptNull(textFilter) + global::A.OTWB.B(2104921) + dateFilter + global::A.OTWB.B(2110423) + Utils.SingleQuotesExceptNull(extraFilter) + global::A.OTWB.B(2103467) + Utils.SingleQuotesExceptNull(longTextFilter) + global::A.OTWB.B(1781302) + countFilter + global::A.OTWB.B(1508159)));
      }

      /// <summary>
      /// Exactly one row must come back for EntryID, and its SysRowVersion must equal the caller's,
      /// or an exception is thrown. The permission checks run only when both UpdatedBy and the
      /// stored CreatedBy are set and differ.
      /// </summary>
      public static async Task<WsCalrariaGetStatementTrans> WsCalrariaGetStatementTransCRUD(WsCalrariaGetStatementTrans statementTrans)
      {
         List<WsCalrariaGetStatementTrans> found;
         if ((found = await WsCalrariaGetStatementTrans(statementTrans.EntryID)) == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
         WsCalrariaGetStatementTrans existing = found[0];
         if (existing.SysRowVersion != statementTrans.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
         if (statementTrans.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != statementTrans.UpdatedBy.Value)
         {
            List<Config> configs;
            // Any Config row for the updater ends the check and returns the stored record without
            // the user lookup.
            if ((configs = await DTO.Config(global::A.OTWB.B(14533) + statementTrans.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705))) != null && configs.Count > 0) return existing;
            List<UserData> users;
            // The session's user entry and session id are read with the B(1525) string as their
            // default. The extra check below runs only when the first returned user is active and
            // not deleted. With no such user, control falls through and the record is returned.
            if ((users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1)) != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
            {
               DataTable table;
               // The edit is refused when the table is missing or empty, or when its first cell
               // equals the string from A.OTWB.B(1534).
               if ((table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + statementTrans.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, string.Empty, string.Empty)) == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
            }
            return existing;
         }
         return existing;
      }

      /// <summary>
      /// Returns the unfiltered list with the default page number and page size from Utils.
      /// </summary>
      public static async Task<List<WsCalrariaGetStatementTrans>> GetWsCalrariaGetStatementTransALLCRUD()
      {
         return DTO.WsCalrariaGetStatementTrans(await Utils.V(ErpWeb.Services.Models.WsCalrariaGetStatementTrans.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault)));
      }

      /// <summary>
      /// entryId is formatted with the invariant culture, so the digits in the query do not vary
      /// with the server locale.
      /// </summary>
      public static async Task<List<WsCalrariaGetStatementTrans>> GetWsCalrariaGetStatementTransalF1CRUD(int entryId)
      {
         return DTO.WsCalrariaGetStatementTrans(await Utils.V(global::A.OTWB.B(2110557) + entryId.ToString(CultureInfo.InvariantCulture)));
      }

      public static async Task<List<WsCalrariaGetStatementTrans>> GetWsCalrariaGetStatementTransSearchALLCRUD(string search, int pageNumber, int pageSize)
      {
         return DTO.WsCalrariaGetStatementTrans(await Utils.V(ErpWeb.Services.Models.WsCalrariaGetStatementTrans.ALL(search, pageNumber, pageSize)));
      }

      /// <summary>
      /// A null customerName becomes empty and each single quote is doubled, so O'Brien becomes
      /// O''Brien in the query text. filterValue is formatted with the invariant culture.
      /// </summary>
      public static async Task<List<WsCalrariaGetStatementTrans>> GetWsCalrariaGetStatementTransSearchALLcustomerNameCRUD(string search, string customerName, int filterValue, int pageNumber, int pageSize)
      {
         return DTO.WsCalrariaGetStatementTrans(await Utils.V(ErpWeb.Services.Models.WsCalrariaGetStatementTrans.ALL(search, pageNumber, pageSize) + global::A.OTWB.B(1493668) + (customerName ?? string.Empty).Replace("'", "''") + global::A.OTWB.B(1493675) + filterValue.ToString(CultureInfo.InvariantCulture)));
      }

      public static async Task<List<WsCalrariaGetStatementTrans>> GetWsCalrariaGetStatementTransSearchSomecustomerNameCRUD(string search, int pageNumber, int pageSize, string filter)
      {
         // filter is appended after the ALL(...) text exactly as given, once IsFilterCondition
         // accepts it.
         if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
         return DTO.WsCalrariaGetStatementTrans(await Utils.V(ErpWeb.Services.Models.WsCalrariaGetStatementTrans.ALL(search, pageNumber, pageSize) + filter));
      }

      public static async Task<List<WsCalrariaGetStatementTrans>> WsCalrariaGetStatementTrans(int EntryID)
      {
          // Unlike the other readers, EntryID goes in as a SqlParameter, not as query text. The
          // record check above relies on this method.
          return DTO.WsCalrariaGetStatementTrans(await Utils.V("SELECT * FROM [dbo].[tbWsCalrariaGetStatementTrans] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
      }
   }
}
