/*
 * Reads WsSynenexAccountBalanceTrans rows by transaction id, by account and date, or by page with
 * optional appended filters. It also deletes, creates and updates WsSynenexChannelCode rows. Each
 * read builds SQL text, hands it to Utils.V and turns the returned SqlDataReader into a list
 * through DTO. The write methods first await BusinessLogic.ValidateBeforePost. Delete and update
 * then await the WsSynenexChannelCode(model) check, which throws when the stored row is missing,
 * its SysRowVersion differs or the updater lacks access, so it has to run before any write text is
 * sent. Write text is built as joined strings whose leading separator is cut with Substring before
 * the strings go to Utils.M, Utils.I or Utils.K.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The id is formatted with the invariant culture so the SQL text carries plain digits,
        /// e.g. 42 gives "where TransactionId =42".
        /// </summary>
        public static async Task<List<WsSynenexAccountBalanceTrans>> GetListRecord(int whereString)
        {
            SqlDataReader reader = await Utils.V("SELECT \t * \tFROM [QuavavioApp].[dbo].[WsSynenexAccountBalanceTrans] where TransactionId =" + whereString.ToString(CultureInfo.InvariantCulture));
            List<WsSynenexAccountBalanceTrans> lst = DTO.WsSynenexAccountBalanceTrans(reader);
            return lst;
        }

        /// <summary>
        /// Both arguments go into the SQL unquoted, so each must be either the word null in any
        /// letter case or text that int.TryParse accepts; anything else throws before any SQL is
        /// built, which means the date is expected in integer form.
        /// </summary>
        public static async Task<List<WsSynenexAccountBalanceTrans>> GetListRecord(string accountId, string date)
        {
            int temp;
            if (!(accountId.ToLower() == "null") && !int.TryParse(accountId, out temp))
            {
                throw new Exception("accountId is not a number or a NULL statement");
            }

            if (!(date.ToLower() == "null") && !int.TryParse(date, out temp))
            {
                throw new Exception("date is not a number or a NULL statement");
            }

            // With accountId "17" and date "5" the text ends "where accountId = 17 and [date] =
            // 5"; a "NULL" argument is sent as the bare keyword.
            SqlDataReader reader =
                await Utils.V("SELECT * FROM WsSynenexAccountBalanceTrans where accountId = " + accountId + " and [date] = " + date);
            List<WsSynenexAccountBalanceTrans> lst = DTO.WsSynenexAccountBalanceTrans(reader);
            return lst;
        }

        /// <summary>
        /// Passes the search id and paging values straight to WsSynenexAccountBalanceTrans.ALL,
        /// which builds the SELECT text; nothing is appended to it.
        /// </summary>
        public static async Task<List<WsSynenexAccountBalanceTrans>> GetListRecord(string id, int skip, int take)
        {
            SqlDataReader reader = await Utils.V(WsSynenexAccountBalanceTrans.ALL(id, skip, take));
            List<WsSynenexAccountBalanceTrans> lst = DTO.WsSynenexAccountBalanceTrans(reader);
            return lst;
        }

        /// <summary>
        /// filterColumn and the number are joined with no separator or operator between them, so
        /// filterColumn must carry its own leading conjunction and comparison, e.g. " AND Status="
        /// with 3 gives " AND Status=3" after the ALL text.
        /// </summary>
        public static async Task<List<WsSynenexAccountBalanceTrans>> GetListRecord(string id, string filterColumn, int filterValue, int skip, int take)
        {
            SqlDataReader reader = await Utils.V(WsSynenexAccountBalanceTrans.ALL(id, skip, take) + "" + filterColumn + "" + filterValue.ToString(CultureInfo.InvariantCulture));
            List<WsSynenexAccountBalanceTrans> lst = DTO.WsSynenexAccountBalanceTrans(reader);
            return lst;
        }

        /// <summary>
        /// SearchString is appended verbatim after the ALL text, but only after IsFilterCondition
        /// accepts it; a rejected value throws "Invalid filter" before anything is sent.
        /// </summary>
        public static async Task<List<WsSynenexAccountBalanceTrans>> GetListRecord(string id, int skip, int take, string SearchString)
        {
            if (!IsFilterCondition(SearchString)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(WsSynenexAccountBalanceTrans.ALL(id, skip, take) + SearchString);
            List<WsSynenexAccountBalanceTrans> lst = DTO.WsSynenexAccountBalanceTrans(reader);
            return lst;
        }

        /// <summary>
        /// Validates the model for Delete, then awaits the WsSynenexChannelCode(model) check. Its
        /// returned row is not used; the call matters for the exceptions it raises when the row is
        /// gone, the version differs or the updater lacks access.
        /// </summary>
        public static async Task<int> Deleting(WsSynenexChannelCode model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);
            WsSynenexChannelCode obj = await WsSynenexChannelCode(model);

            var EntryID = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "null";
            }

            // For EntryID 42 the condition text is "EntryID = 42"; the Replace strips any single
            // quote before the text goes to Utils.M with the table name, and Utils.M's int result
            // is returned as is.
            var VariablesNames = $"{"EntryID"}{" = "}{EntryID}";

            var result = await Utils.M("WsSynenexChannelCode", VariablesNames.Replace("\'", ""));

            return result;
        }

        /// <summary>
        /// Builds four parallel strings: column names, values, "Name = value" remark text, and a
        /// key condition that holds only ChannelCodeName. Each piece starts with its separator, so
        /// Substring(2) cuts the first ", " and Substring(5) the first " AND "; the names end up as
        /// "ChannelCodeName, ChannelCodeValue, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn,
        /// IsDeleted".
        /// </summary>
        public static async Task<List<WsSynenexChannelCode>> AddRecord(WsSynenexChannelCode model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

            var variablesNames = $"";
            var keyRemark = $"";
            var variablesValues = $"";
            var remark = $"";

            var ChannelCodeName = Utils.valNull(model.ChannelCodeName);
            keyRemark = $"{keyRemark}{" AND ChannelCodeName = "}{ChannelCodeName}";
            variablesNames = $"{variablesNames}{", "}{"ChannelCodeName"}";
            variablesValues = $"{variablesValues}{", "}{ChannelCodeName}";
            remark = $"{remark}{", "}{"ChannelCodeName = "}{ChannelCodeName}";
            var ChannelCodeValue = Utils.valNull(model.ChannelCodeValue);
            variablesNames = $"{variablesNames}{", "}{"ChannelCodeValue"}";
            variablesValues = $"{variablesValues}{", "}{ChannelCodeValue}";
            remark = $"{remark}{", "}{"ChannelCodeValue = "}{ChannelCodeValue}";
            // Numeric values such as CreatedBy use the two-argument valNull with true, while text
            // and date values use the one-argument form; the same split appears in the update
            // below.
            var CreatedBy = Utils.valNull(model.CreatedBy.ToString(), true);
            variablesNames = $"{variablesNames}{", "}{"CreatedBy"}";
            variablesValues = $"{variablesValues}{", "}{CreatedBy}";
            remark = $"{remark}{", "}{"CreatedBy = "}{CreatedBy}";
            var CreatedOn = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            variablesNames = $"{variablesNames}{", "}{"CreatedOn"}";
            variablesValues = $"{variablesValues}{", "}{CreatedOn}";
            remark = $"{remark}{", "}{"CreatedOn = "}{CreatedOn}";
            // A new row gets the literal null for UpdatedBy and UpdatedOn and 0 for IsDeleted,
            // whatever the model holds.
            var UpdatedBy = "null";
            variablesNames = $"{variablesNames}{", "}{"UpdatedBy"}";
            variablesValues = $"{variablesValues}{", "}{UpdatedBy}";
            remark = $"{remark}{", "}{"UpdatedBy = "}{UpdatedBy}";
            var UpdatedOn = "null";
            variablesNames = $"{variablesNames}{", "}{"UpdatedOn"}";
            variablesValues = $"{variablesValues}{", "}{UpdatedOn}";
            remark = $"{remark}{", "}{"UpdatedOn = "}{UpdatedOn}";
            var isDeleted = "0";
            variablesNames = $"{variablesNames}{", "}{"IsDeleted"}";
            variablesValues = $"{variablesValues}{", "}{isDeleted}";
            remark = $"{remark}{", "}{"IsDeleted = "}{isDeleted}";

            // Receives the table name, the column and value lists, the remark and the key
            // condition "ChannelCodeName = ..." without its leading " AND "; the reader returned
            // is mapped through DTO.
            var result = await Utils.I("WsSynenexChannelCode", variablesNames.Substring(2), variablesValues.Substring(2),
                remark.Substring(2), keyRemark.Substring(5)
                 );
            var lst = DTO.WsSynenexChannelCode(result);
            return lst;
        }

        /// <summary>
        /// Sends only the columns whose value differs from the stored row, and returns null without
        /// any write when nothing differs.
        /// </summary>
        public static async Task<List<WsSynenexChannelCode>> UpdatingAuto(WsSynenexChannelCode model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            // Both variables first refer to the stored row returned by the check, and oldObj is
            // then cleared, so the model's values are compared against newObj below.
            WsSynenexChannelCode oldObj = await WsSynenexChannelCode(model);
            WsSynenexChannelCode newObj = oldObj;
            oldObj = null;

            string TxtRemark = "";
            string oldRemark = "";

            // TxtRemark becomes the key condition, e.g. "EntryID = 42"; EntryID itself is never
            // compared, so it never appears in the change list.
            var EntryID = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            TxtRemark = TxtRemark + "EntryID = " + EntryID;

            var ChannelCodeName = Utils.valNull(model.ChannelCodeName);
            // Each comparison runs both sides through valNull (and ToDateString for dates) so they
            // meet in the same text form; a difference appends ", Name = newValue" to oldRemark.
            if (ChannelCodeName != Utils.valNull(newObj.ChannelCodeName)) { oldRemark = oldRemark + ", " + "ChannelCodeName = " + ChannelCodeName; }
            var ChannelCodeValue = Utils.valNull(model.ChannelCodeValue);
            if (ChannelCodeValue != Utils.valNull(newObj.ChannelCodeValue)) { oldRemark = oldRemark + ", " + "ChannelCodeValue = " + ChannelCodeValue; }
            var UpdatedBy = Utils.valNull(model.UpdatedBy.ToString(), true);
            if (UpdatedBy != Utils.valNull(newObj.UpdatedBy.ToString(), true)) { oldRemark = oldRemark + ", " + "UpdatedBy = " + UpdatedBy; }
            var UpdatedOn = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            if (UpdatedOn != Utils.valNull(Utils.ToDateString(newObj.UpdatedOn))) { oldRemark = oldRemark + ", " + "UpdatedOn = " + UpdatedOn; }
            var isDeleted = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            var isDeletedCurrent = Utils.valNull(newObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (isDeleted != isDeletedCurrent) { oldRemark = oldRemark + ", " + "IsDeleted = " + isDeleted; }

            // No differing field means no call to Utils.K and a null result, so callers must
            // handle null as well as a list.
            if (oldRemark == "")
            {
                return null;
            }
            else
            {
                // For a changed ChannelCodeValue on row 42 the call carries "ChannelCodeValue =
                // <value>" and "EntryID = 42"; quotes are stripped from the key condition only,
                // not from the changed values.
                var result = await Utils.K("WsSynenexChannelCode", oldRemark.Substring(2), TxtRemark.Replace("\'", ""));
                List<WsSynenexChannelCode> lst = DTO.WsSynenexChannelCode(result);
                return lst;
            }
        }
    }
}
