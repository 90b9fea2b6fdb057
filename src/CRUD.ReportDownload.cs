/*
 * Builds SQL text for ReportDownload queries and for the create, edit and delete methods, passes
 * it to V, I, K or M, and turns each returned reader into a list through DTO. The four read
 * overloads differ only in what they append to the base query from ReportDownload.ALL, and each
 * appended part must pass a check first. Create, edit and delete each run
 * BusinessLogic.ValidateBeforePost first. Edit and delete then reload the stored row through
 * ReportDownloadDuplicate(Model), which throws on a missing row or a changed SysRowVersion, so
 * both stop before their write when the caller's copy is out of date.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Summary description for CRUD.
    /// </summary>
    public partial class CRUD
    {
        #region Downloads
        /// <summary>
        /// Gets List of Download.
        /// </summary>
        /// <param name="Params">Contains Parameters.</param>
        /// <returns>List of Download.</returns>
        public static async Task<List<ReportDownload>> ReportDownload(string Params)
        {
            // STRsql stays empty, so the text given to V below is just Params itself, such as
            // "all" or "42".
            var STRsql = string.Empty;
            // Params is accepted only when it equals "all" in any letter case or parses as an int:
            // "ALL" and "42" pass, while "4x" throws. A null Params throws from ToLower before the
            // check is reached.
            if (Params.ToLower() != "all" && !int.TryParse(Params, out int USER))
            {
                throw new Exception("Invalid parameters.");
            }

            SqlDataReader DataResultSet = await MyCode.Utils.V(STRsql + Params);
            return DTO.ReportDownload(DataResultSet);
        }

        /// <summary>
        /// Gets List of Download.
        /// </summary>
        /// <param name="Param">Contains Param.</param>
        /// <param name="USERFK">Contains USERFK.</param>
        /// <param name="CRUD">Contains CRUD.</param>
        /// <returns>List of Download.</returns>
        public static async Task<List<ReportDownload>> ReportDownload(string Param, int USERFK, int CRUD)
        {
            // The whole query comes from ReportDownload.ALL with the three arguments, and nothing
            // is appended to it.
            SqlDataReader DataResultSet = await MyCode.Utils.V(ErpWeb.Services.Models.ReportDownload.ALL(Param, USERFK, CRUD));
            return DTO.ReportDownload(DataResultSet);
        }

        /// <summary>
        /// Gets List of Download.
        /// </summary>
        /// <param name="Param">Contains Param.</param>
        /// <param name="FieldName">Contains FieldName.</param>
        /// <param name="FieldValue">Contains FieldValue.</param>
        /// <param name="USERFK">Contains USERFK.</param>
        /// <param name="CRUD">Contains CRUD.</param>
        /// <returns>List of Download.</returns>
        public static async Task<List<ReportDownload>> ReportDownload(string Param, string FieldName, int FieldValue, int USERFK, int CRUD)
        {
            // FieldName is spliced into the SQL as a column name, so it must pass IsColumnName
            // first. A failure throws ArgumentException naming the parameter.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // The condition uses the U1 alias, and FieldValue is formatted with the invariant
            // culture so its text does not depend on the server's locale. For example, FieldName
            // "DuplicateCount" with FieldValue 3 appends " and U1.DuplicateCount =3".
            SqlDataReader DataResultSet = await MyCode.Utils.V(ErpWeb.Services.Models.ReportDownload.ALL(Param, USERFK, CRUD) + " and U1." + FieldName + " =" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ReportDownload(DataResultSet);
        }

        /// <summary>
        /// Gets List of Download.
        /// </summary>
        /// <param name="Param">Contains Param.</param>
        /// <param name="USERFK">Contains USERFK.</param>
        /// <param name="CRUD">Contains CRUD.</param>
        /// <param name="Filter">Contains Filter.</param>
        /// <returns>List of Download.</returns>
        public static async Task<List<ReportDownload>> ReportDownload(string Param, int USERFK, int CRUD, string Filter)
        {
            // Filter is appended as raw SQL, so it must pass IsFilterCondition first. Unlike the
            // column overload, a failure here throws a plain Exception.
            if (!IsFilterCondition(Filter)) throw new System.Exception("Invalid filter");
            // Filter is concatenated directly after the ALL text, with nothing inserted between
            // them.
            SqlDataReader DataResultSet = await MyCode.Utils.V(ErpWeb.Services.Models.ReportDownload.ALL(Param, USERFK, CRUD) + Filter);
            return DTO.ReportDownload(DataResultSet);
        }

        /// <summary>
        /// Creates a Download.
        /// </summary>
        /// <param name="DataTransfer">Contains DataTransfer.</param>
        /// <returns>List of ReportDownloads.</returns>
        public static async Task<List<ReportDownloadDuplicate>> CreateReportDownload(ReportDownloadDuplicate DataTransfer)
        {
            // Validation runs before any SQL text is built or sent, so a DTO that fails the create
            // rules throws first.
            await BusinessLogic.ValidateBeforePost(DataTransfer, MyCode.Utils.CrudAction.Create);
            var Columns = string.Empty;
            var Values = string.Empty;
            var FieldValue = string.Empty;
            var ValList = string.Empty;
            var ColList = string.Empty;
            // Each value passes through valNull, and numbers are formatted with the invariant
            // culture so the text does not depend on the server's locale.
            FieldValue = MyCode.Utils.valNull(DataTransfer.ReportDownloadFK.ToString(CultureInfo.InvariantCulture), true);
            Values += ", " + FieldValue;
            ValList += " , " + FieldValue;
            Columns += ",ReportDownloadFK";
            ColList += ",ReportDownloadFK=" + FieldValue;
            FieldValue = MyCode.Utils.valNull(DataTransfer.DuplicateCount.ToString(CultureInfo.InvariantCulture), true);
            Values += ", " + FieldValue;
            ValList += " , " + FieldValue;
            Columns += ",DuplicateCount";
            ColList += ",DuplicateCount=" + FieldValue;
            // From this column on, fragments go to ValList, Columns and ColList but no longer to
            // Values.
            FieldValue = MyCode.Utils.valNull(DataTransfer.DuplicateRequestedBy.ToString(CultureInfo.InvariantCulture), true);
            ValList += " , " + FieldValue;
            Columns += ",DuplicateRequestedBy";
            ColList += ",DuplicateRequestedBy=" + FieldValue;
            FieldValue = MyCode.Utils.valNull(DataTransfer.DuplicateAuthorisedBy.ToString(CultureInfo.InvariantCulture), true);
            ValList += " , " + FieldValue;
            Columns += ",DuplicateAuthorisedBy";
            ColList += ",DuplicateAuthorisedBy=" + FieldValue;
            FieldValue = MyCode.Utils.valNull(DataTransfer.Notes);
            ValList += " , " + FieldValue;
            Columns += ",Notes";
            ColList += ",Notes=" + FieldValue;
            FieldValue = MyCode.Utils.valNull(DataTransfer.CreatedBy.ToString(), true);
            ValList += " , " + FieldValue;
            Columns += ",CreatedBy";
            ColList += ",CreatedBy=" + FieldValue;
            FieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(DataTransfer.CreatedOn));
            ValList += " , " + FieldValue;
            Columns += ",CreatedOn";
            ColList += ",CreatedOn=" + FieldValue;
            // UpdatedBy and UpdatedOn are written as literal NULL and IsDeleted as 0, whatever the
            // DTO holds, so a new row starts undeleted and with no update stamp.
            FieldValue = "NULL";
            ValList += " , " + FieldValue;
            Columns += ",UpdatedBy";
            ColList += ",UpdatedBy=" + FieldValue;
            FieldValue = "NULL";
            ValList += " , " + FieldValue;
            Columns += ",UpdatedOn";
            ColList += ",UpdatedOn=" + FieldValue;
            FieldValue = "0";
            ValList += " , " + FieldValue;
            Columns += ",IsDeleted";
            ColList += ",IsDeleted=" + FieldValue;

            // Every fragment starts with a separator, and Substring strips it. One character comes
            // off the comma lists, and two come off the value lists. ValList begins with " , ", so
            // it keeps one leading space. Columns becomes
            // "ReportDownloadFK,DuplicateCount,DuplicateRequestedBy,..." in the order the columns
            // were added.
            SqlDataReader DataResultSet = await MyCode.Utils.I("ReportDownload", Columns.Substring(1), ValList.Substring(2), ColList.Substring(1), Values.Substring(2).Replace("NULL,", "NULL"));
            return DTO.ReportDownloadDuplicate(DataResultSet);
        }

        /// <summary>
        /// Edits a Download.
        /// </summary>
        /// <param name="DataTransfer">Contains DataTransfer.</param>
        /// <returns>List of ReportDownloads.</returns>
        public static async Task<List<ReportDownloadDuplicate>> EditReportDownload(ReportDownloadDuplicate DataTransfer)
        {
            // Validation comes before the reload, so a DTO that fails the edit rules throws before
            // the stored row is read.
            await BusinessLogic.ValidateBeforePost(DataTransfer, MyCode.Utils.CrudAction.Edit);
            string ColList = string.Empty;
            string Values = string.Empty;
            string FieldValue = string.Empty;
            string iv = string.Empty;
            // Reloads the stored row. This throws when no single row matches the EntryID or when
            // its SysRowVersion differs, so an edit based on an outdated copy stops here.
            ReportDownloadDuplicate DataTransferOLD = await ReportDownloadDuplicate(DataTransfer);
            // Once its leading comma is stripped, Values holds only the key condition
            // "EntryID=<id>".
            FieldValue = MyCode.Utils.valNull(DataTransfer.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Values += ",EntryID=" + FieldValue;
            // Each column is compared as formatted text with the stored row and added to ColList
            // only when it differs, so unchanged columns stay out of the update. CreatedBy and
            // CreatedOn are never compared, so they cannot be changed here.
            FieldValue = MyCode.Utils.valNull(DataTransfer.ReportDownloadFK.ToString(CultureInfo.InvariantCulture), true);
            iv = MyCode.Utils.valNull(DataTransferOLD.ReportDownloadFK.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValue != iv)
            {
                ColList += ",ReportDownloadFK=" + FieldValue;
            }

            FieldValue = MyCode.Utils.valNull(DataTransfer.DuplicateCount.ToString(CultureInfo.InvariantCulture), true);
            iv = MyCode.Utils.valNull(DataTransferOLD.DuplicateCount.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValue != iv)
            {
                ColList += ",DuplicateCount=" + FieldValue;
            }

            FieldValue = MyCode.Utils.valNull(DataTransfer.DuplicateRequestedBy.ToString(CultureInfo.InvariantCulture), true);
            iv = MyCode.Utils.valNull(DataTransferOLD.DuplicateRequestedBy.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValue != iv)
            {
                ColList += ",DuplicateRequestedBy=" + FieldValue;
            }

            FieldValue = MyCode.Utils.valNull(DataTransfer.DuplicateAuthorisedBy.ToString(CultureInfo.InvariantCulture), true);
            iv = MyCode.Utils.valNull(DataTransferOLD.DuplicateAuthorisedBy.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValue != iv)
            {
                ColList += ",DuplicateAuthorisedBy=" + FieldValue;
            }

            FieldValue = MyCode.Utils.valNull(DataTransfer.Notes);
            iv = MyCode.Utils.valNull(DataTransferOLD.Notes);
            if (FieldValue != iv)
            {
                ColList += ",Notes=" + FieldValue;
            }

            FieldValue = MyCode.Utils.valNull(DataTransfer.UpdatedBy.ToString(), true);
            iv = MyCode.Utils.valNull(DataTransferOLD.UpdatedBy.ToString(), true);
            if (FieldValue != iv)
            {
                ColList += ",UpdatedBy=" + FieldValue;
            }

            FieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(DataTransfer.UpdatedOn));
            iv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(DataTransferOLD.UpdatedOn));
            if (FieldValue != iv)
            {
                ColList += ",UpdatedOn=" + FieldValue;
            }

            FieldValue = MyCode.Utils.valNull(DataTransfer.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            iv = MyCode.Utils.valNull(DataTransferOLD.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValue != iv)
            {
                ColList += ",IsDeleted=" + FieldValue;
            }

            // When nothing differs, the method returns null rather than an empty list and K is
            // never called, so callers must handle null.
            if (ColList == string.Empty)
            {
                return null;
            }

            // If only Notes and IsDeleted changed, ColList ",Notes=...,IsDeleted=..." becomes
            // "Notes=...,IsDeleted=..." after Substring(1).
            SqlDataReader DataResultSet = await MyCode.Utils.K("ReportDownload", ColList.Substring(1), Values.Substring(1).Replace("NULL,", "NULL"));
            return DTO.ReportDownloadDuplicate(DataResultSet);
        }

        /// <summary>
        /// Deletes a Download.
        /// </summary>
        /// <param name="DataTransfer">Contains DataTransfer.</param>
        /// <returns>Result of the delete.</returns>
        public static async Task<int> DeleteReportDownload(ReportDownloadDuplicate DataTransfer)
        {
            // Validation and the reload both run before the key is built, and either one throwing
            // prevents the call to M.
            await BusinessLogic.ValidateBeforePost(DataTransfer, MyCode.Utils.CrudAction.Delete);
            string Columns = string.Empty;
            string Values = string.Empty;
            // The reloaded row serves only as a check: a missing row or a changed SysRowVersion
            // throws here.
            ReportDownloadDuplicate DataTransferOLD = await ReportDownloadDuplicate(DataTransfer);
            Values = DataTransfer.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Values))
            {
                Values = "NULL";
            }

            // After the leading comma is dropped, EntryID 15 gives the condition "EntryID=15".
            Columns += ",EntryID=" + Values;
            // The int from M is returned to the caller unchanged.
            int Result = await MyCode.Utils.M("ReportDownload", Columns.Substring(1).Replace("NULL,", "NULL"));
            return Result;
        }
        #endregion
    }
}
