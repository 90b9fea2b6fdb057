/*
 * Reads, edits and deletes AllatiaBankReport rows by appending SQL text to the model's
 * SelectTable() or ALL(...) query. The text runs through Utils.V, and DTO.AllatiaBankReport turns
 * the reader into a list. Edit and Delete share one path. BusinessLogic.ValidateBeforePost runs
 * first. GetMaster then reloads the stored row by EntryID and rejects it if the SysRowVersion
 * differs or the editing user lacks rights over the creator's row. Only then is SQL sent, through
 * Utils.K or Utils.M. Edit writes only the columns whose formatted text differs from the stored
 * row, with EntryID as the key.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CreateReadEdit For All Models
    /// </summary>
    public partial class CRUD
    {
        #region Func

        /// <summary>
        /// Single-row read. EntryID is formatted with the invariant culture, so the number text
        /// does not depend on the thread's culture, and is appended as ' Where EntryID=' after the
        /// SelectTable() query. GetMaster relies on this call returning exactly one row.
        /// </summary>
        public static async Task<List<AllatiaBankReport>> AllatiaBankReport(int EntryID)
        {
            return DTO.AllatiaBankReport(await MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankReport.SelectTable() + " Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<AllatiaBankReport>> AllatiaBankReport(string EntryID, string ReportingDate)
        {
            // Both arguments arrive as text. The literal 'null' in any letter case means the
            // column must be NULL. Anything else must parse as an int or a DateTime, or an
            // exception is thrown before any SQL is built.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out _))
            {
                throw new Exception("Invalid Parameter EntryID");
            }
            if (ReportingDate.ToLower() != "null" && !DateTime.TryParse(ReportingDate, out _))
            {
                throw new Exception("Invalid Parameter ReportingDate");
            }

            // Example: EntryID '12' and ReportingDate 'NULL' append ' Where EntryID=12 And
            // ReportingDate IS NULL'. A real date is wrapped by SingleQuotesExceptNull, while
            // EntryID goes in bare, which is why it must have parsed as an int above.
            return DTO.AllatiaBankReport(await MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankReport.SelectTable() + " Where EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : "=" + EntryID) + " And ReportingDate" + (ReportingDate.ToLower() == "null" ? " IS NULL" : "= " + MyCode.Utils.SingleQuotesExceptNull(ReportingDate))));
        }

        public static async Task<List<AllatiaBankReport>> AllatiaBankReport()
        {
            // Unfiltered listing with an empty order string and the default page number and page
            // size from Utils.
            return DTO.AllatiaBankReport(await MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankReport.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<AllatiaBankReport>> AllatiaBankReport(string OrderBy, int rows, int page)
        {
            // ALL takes (OrderBy, page, rows), the reverse of this method's rows, page order, so
            // the two arguments are swapped on the way through.
            return DTO.AllatiaBankReport(await MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankReport.ALL(OrderBy, page, rows)));
        }

        public static async Task<List<AllatiaBankReport>> AllatiaBankReport(string OrderBy, string FieldName, int FieldValue, int rows, int page)
        {
            // FieldName is spliced into the SQL as-is, so it must pass IsColumnName first.
            // FieldValue is an int and is appended without quotes.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.AllatiaBankReport(await MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankReport.ALL(OrderBy, page, rows) + " Where " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<AllatiaBankReport>> AllatiaBankReport(string OrderBy, int rows, int page, string Condition)
        {
            // Condition is appended right after the ALL query with no separator, so it must pass
            // IsFilterCondition and bring its own leading space and keyword.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.AllatiaBankReport(await MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankReport.ALL(OrderBy, page, rows) + Condition));
        }

        /// <summary>
        /// Returns null rather than an empty list when no column changed, so callers must check for
        /// null. Otherwise it returns what DTO.AllatiaBankReport reads from Utils.K.
        /// </summary>
        public static async Task<List<AllatiaBankReport>> Edit(AllatiaBankReport obj)
        {

            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            // GetMaster throws on a missing row, a stale SysRowVersion or missing rights, so no
            // SQL is sent in those cases. Its result is the baseline each column below is compared
            // against.
            var MasterRowBeforeUpdate = await GetMaster(obj);


            string UpdateScript = "";
            string sql = "";
            string OldValue = "";
            string NewValue = "";

            // EntryID is the key, not a changeable column: it goes only into the condition text
            // and is never compared.
            NewValue = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sql += " AND EntryID = " + NewValue;

            NewValue = Utils.valNull(obj.Id.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(MasterRowBeforeUpdate.Id.ToString(CultureInfo.InvariantCulture), true);
            // Comparison is on the formatted text, with valNull applied to both sides so old and
            // new follow the same rules. A column enters the SET list only when that text differs.
            if (OldValue != NewValue)
                UpdateScript += " , Id = " + NewValue;


            NewValue = Utils.valNull(obj.AllatiaBankId.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(MasterRowBeforeUpdate.AllatiaBankId.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue)
                UpdateScript += " , AllatiaBankId = " + NewValue;


            NewValue = Utils.valNull(obj.AllatiaBankFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(MasterRowBeforeUpdate.AllatiaBankFK.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue)
                UpdateScript += " , AllatiaBankFK = " + NewValue;

            // Dates become strings through Utils.ToDateString before comparison, and valNull is
            // called without the second argument that the numeric columns pass.
            NewValue = Utils.valNull(Utils.ToDateString(obj.ReportingDate));
            OldValue = Utils.valNull(Utils.ToDateString(MasterRowBeforeUpdate.ReportingDate));
            if (OldValue != NewValue)
                UpdateScript += " , ReportingDate = " + NewValue;

            // UpdatedBy is nullable, and Nullable<T>.ToString gives an empty string when there is
            // no value. That empty text is what valNull receives.
            NewValue = Utils.valNull(obj.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(MasterRowBeforeUpdate.UpdatedBy.ToString(), true);
            if (OldValue != NewValue)
                UpdateScript += " , UpdatedBy = " + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(MasterRowBeforeUpdate.UpdatedOn));
            if (OldValue != NewValue)
                UpdateScript += " , UpdatedOn = " + NewValue;

            NewValue = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(MasterRowBeforeUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue)
                UpdateScript += " , IsDeleted = " + NewValue;


            // CreatedBy, CreatedOn and SysRowVersion are never compared here, so Edit never writes
            // them.
            if (UpdateScript != "")
            {
                // UpdateScript.Substring(2) drops the leading ' ,', turning ' , Id = 5 , IsDeleted
                // = 1' into ' Id = 5 , IsDeleted = 1'. sql.Substring(5) drops the leading ' AND ',
                // leaving 'EntryID = 7', which has no further 'AND' for the Replace to change.
                List<AllatiaBankReport> Result = DTO.AllatiaBankReport(await MyCode.Utils.K(ErpWeb.Services.Models.AllatiaBankReport.UpdateScript(), UpdateScript.Substring(2), sql.Substring(5).Replace("AND", "SET")));
                return Result;
            }
            else
                return null;
        }

        public static async Task<int> Delete(AllatiaBankReport obj)
        {

            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            // GetMaster is awaited for its checks. It throws before the delete if the row is gone,
            // was changed since it was read, or the user lacks rights.
            var MasterRowBeforeDelete = await GetMaster(obj);


            string DeleteScript = "";

            string EntryIDs = "";
            EntryIDs = obj.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryIDs))
            {
                EntryIDs = "null";
            }
            DeleteScript += " AND EntryID = " + EntryIDs;

            // Substring(5) strips the leading ' AND ', so EntryID 7 yields the condition 'EntryID
            // = 7'. The int that Utils.M gives back is returned as is.
            var Ret = await Utils.M(ErpWeb.Services.Models.AllatiaBankReport.UpdateScript(), DeleteScript.Substring(5).Replace("AND", "SET"));
            return Ret;
        }

        /// <summary>
        /// Concurrency and ownership gate shared by Edit and Delete. It returns the stored row when
        /// every check passes and throws otherwise.
        /// </summary>
        public static async Task<AllatiaBankReport> GetMaster(AllatiaBankReport obj)
        {
            List<AllatiaBankReport> SS = await AllatiaBankReport(obj.EntryID);

            // Zero rows and more than one row are both treated as failure.
            if (SS == null || SS.Count != 1)
                throw new Exception("Faild !! Please change EntryID and try again");

            AllatiaBankReport C = SS[0];

            // The caller's SysRowVersion must equal the stored one, so a row changed after the
            // caller read it is rejected.
            if (C.SysRowVersion != obj.SysRowVersion)
                throw new Exception("Faild !! : This Item Updated by another user");

            // The rights checks run only when an editor is given, a creator is stored, and the two
            // differ. A creator editing their own row, or a row without CreatedBy, goes straight
            // to the return.
            if (obj.UpdatedBy.HasValue && C.CreatedBy.HasValue
                       && C.CreatedBy.Value != obj.UpdatedBy.Value
                       )
            {
                List<Config> IsUserValid =
                    await DTO.Config(" KeyValue = " + obj.UpdatedBy.Value.ToString() + " And ConfigID = ");

                // Only when no Config row matches is the session user's UserData looked up. The
                // UserEntryID and SessionID session values are used, with 'null' text as the
                // fallback.
                if (IsUserValid == null || IsUserValid.Count == 0)
                {
                    List<UserData> UserConfig = await DTO.UserData("select * FROM UserData where CreatedBy ="
                        + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                        + " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null")
                        + "' AND UserID = '" + C.CreatedBy.Value.ToString()
                        + "' AND Page = " + 1.ToString()
                        + " And UserConfig = " + 1.ToString());

                    // The final table query runs only for an active, undeleted first UserData row.
                    // In every other case the stored row is returned without further checks.
                    if (UserConfig != null && UserConfig.Count > 0 && UserConfig[0].IsActive == true && UserConfig[0].IsDeleted == false)
                    {
                        DataTable UserConfigDT = await Utils.GetDTAsync("select ReportCol2 from user r where ReportCol1 = 'E' And UpdatedBy = " + obj.UpdatedBy.Value.ToString() + " And entryid = " + C.CreatedBy.Value.ToString() + "", false, "", "");
                        // The edit is refused when the query gives no table, no rows, or a first
                        // cell whose text is 'True'.
                        if (UserConfigDT == null || UserConfigDT.Rows.Count == 0 || UserConfigDT.Rows[0][0].ToString() == "True")
                            throw new Exception("User is not a current user. You can not edit this row.");
                        else
                            UserConfigDT = null;
                    }
                    UserConfig = null;
                }
                else
                    IsUserValid = null;
            }

            return C;
        }
        #endregion

    }
}
