/*
 * Reads case witness lists and creates, edits and deletes detained suspect records. Each method
 * sends hand-built SQL text through Utils.V, Utils.I, Utils.K or Utils.M and maps the reader with
 * DTO.CaseWitness or DTO.DetainedSuspect. Every DetainedSuspect write first calls
 * BusinessLogic.ValidateBeforePost, and Edit and Delete then load the stored row with
 * CRUD.DetainedSuspect. Create builds a column list, a value list, a SET list and a match
 * condition side by side from the same values. Edit sends only the columns whose rendered value
 * changed.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services;
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.IO;
    using System.Threading.Tasks;

    public partial class CRUD
    {
        /// <summary>
        /// Checks the arguments and then calls the GetAll stored procedure with them.
        /// </summary>
        public static async Task<List<CaseWitness>> CaseWitness(string id, string CaseSuspectFK, string EntryDate)
        {
            SqlDataReader rdr = null;

            int iD;
            DateTime entrydate;

            // Each argument must be "null" in any letter case or parse. The parsed values are
            // discarded; only the check matters.
            if (id.ToLower() != "null" && !int.TryParse(id, out iD))
            {
                throw new Exception("Invalid ID parameter!");
            }
            if (CaseSuspectFK.ToLower() != "null" && !int.TryParse(CaseSuspectFK, out iD))
            {
                throw new Exception("Invalid CaseSuspectFK parameter!");
            }
            // DateTime.TryParse follows the current culture, so the accepted date formats depend
            // on server settings.
            if (EntryDate.ToLower() != "null" && !DateTime.TryParse(EntryDate, out entrydate))
            {
                throw new Exception("Invalid EntryDate parameter!");
            }

            // id and CaseSuspectFK go in unquoted, and EntryDate is passed through
            // SingleQuotesExceptNull. For example, id "5" and CaseSuspectFK "null" give
            // "SP_[tblCaseWitness]_GetAll 5, null, " followed by the rendered date.
            rdr = await Utils.V("SP_[tblCaseWitness]_GetAll " + id + ", " + CaseSuspectFK + ", " + Utils.SingleQuotesExceptNull(EntryDate));

            return DTO.CaseWitness(rdr);
        }

        /// <summary>
        /// Reads a page of witnesses for a case form through CaseWitness.ALL.
        /// </summary>
        public static async Task<List<CaseWitness>> CaseWitness(string CaseFormID, int startRowIndex, int maximumRows)
        {
            SqlDataReader rdr = null;

            rdr = await Utils.V(Models.CaseWitness.ALL(CaseFormID, startRowIndex, maximumRows));

            return DTO.CaseWitness(rdr);
        }

        /// <summary>
        /// The filter must pass IsFilterCondition before it is appended to the ALL text.
        /// </summary>
        public static async Task<List<CaseWitness>> CaseWitness(string CaseFormID, int startRowIndex, int maximumRows, string filter)
        {
            if (!IsFilterCondition(filter)) throw new System.Exception("Invalid filter");
            SqlDataReader rdr = null;

            rdr = await Utils.V(Models.CaseWitness.ALL(CaseFormID, startRowIndex, maximumRows) + filter);

            return DTO.CaseWitness(rdr);
        }

        public static async Task<List<CaseWitness>> CaseWitness(string CaseFormID, string status, int basicInfoFK, int startRowIndex, int maximumRows)
        {
            SqlDataReader rdr = null;

            // status is appended as given, and basicInfoFK is appended as invariant integer text.
            rdr = await Utils.V(Models.CaseWitness.ALL(CaseFormID, startRowIndex, maximumRows) + " and Raw = " + status + " and BasicInfoFK = " + basicInfoFK.ToString(CultureInfo.InvariantCulture));

            return DTO.CaseWitness(rdr);
        }

        /// <summary>
        /// QI collects column names, QVa values, QS "column = value" pairs and QVd a match
        /// condition. Only CaseSuspectFK and DateDetained go into QVd.
        /// </summary>
        public static async Task<List<DetainedSuspect>> Create(DetainedSuspect detainedSuspect)
        {
            SqlDataReader rdr = null;

            string QS = "";
            string QI = "";
            string QVa = "";
            string QVd = "";
            string V;

            await BusinessLogic.ValidateBeforePost(detainedSuspect, Utils.CrudAction.Create);
            QS = "";
            QI = "";
            QVa = "";
            QVd = "";

            // Every piece starts with ", " or " and ", which Substring(2) and Substring(5) strip
            // later. For example, CaseSuspectFK 7 makes QI ", CaseSuspectFK", which becomes
            // "CaseSuspectFK", and QVd " and CaseSuspectFK = 7 ...", which becomes "CaseSuspectFK
            // = 7 ...".
            V = Utils.valNull(detainedSuspect.CaseSuspectFK.ToString(CultureInfo.InvariantCulture), true);
            QVd += " and CaseSuspectFK = " + V; QVa += ", " + V; QI += ", CaseSuspectFK"; QS += ", CaseSuspectFK = " + V;
            V = Utils.valNull(detainedSuspect.DetentionRoomFK.ToString(CultureInfo.InvariantCulture), true);
            QVa += ", " + V; QI += ", DetentionRoomFK"; QS += ", DetentionRoomFK = " + V;
            V = Utils.valNull(Utils.ToDateString(detainedSuspect.DateDetained));
            QVd += " and DateDetained = " + V; QVa += ", " + V; QI += ", DateDetained"; QS += ", DateDetained = " + V;
            V = Utils.valNull(Utils.ToDateString(detainedSuspect.DateReleased));
            QVa += ", " + V; QI += ", DateReleased"; QS += ", DateReleased = " + V;
            V = Utils.valNull(detainedSuspect.DetentionRequestFK.ToString(CultureInfo.InvariantCulture), true);
            QVa += ", " + V; QI += ", DetentionRequestFK"; QS += ", DetentionRequestFK = " + V;
            V = Utils.valNull(detainedSuspect.CreatedBy.ToString(), true);
            QVa += ", " + V; QI += ", CreatedBy"; QS += ", CreatedBy = " + V;
            V = Utils.valNull(Utils.ToDateString(detainedSuspect.CreatedOn));
            QVa += ", " + V; QI += ", CreatedOn"; QS += ", CreatedOn = " + V;
            // UpdatedBy and UpdatedOn are always written as null, and IsDeleted as 0, whatever the
            // object holds.
            V = "null";
            QVa += ", " + V; QI += ", UpdatedBy"; QS += ", UpdatedBy = " + V;
            V = "null";
            QVa += ", " + V; QI += ", UpdatedOn"; QS += ", UpdatedOn = " + V;
            V = "0";
            QVa += ", " + V; QI += ", IsDeleted"; QS += ", IsDeleted = " + V;

            // The 'IDENT' to MAX(EntryID) replacement applies only to the match condition text.
            rdr = await Utils.I(
                "[tblDetainedSuspect]", QI.Substring(2), QVa.Substring(2), QS.Substring(2), QVd.Substring(5)
                .Replace("'IDENT'", "MAX(EntryID)"));

            return DTO.DetainedSuspect(rdr);
        }

        /// <summary>
        /// Updates only the changed columns, keyed on EntryID, and returns null when no column
        /// differs.
        /// </summary>
        public static async Task<List<DetainedSuspect>> Edit(DetainedSuspect detainedSuspect)
        {
            SqlDataReader rdr = null;

            string QS = "";
            string QVd = "";
            string V;
            DetainedSuspect dbValue;
            string QX;

            await BusinessLogic.ValidateBeforePost(detainedSuspect, Utils.CrudAction.Edit);
            QS = "";
            QVd = "";
            V = "";
            QX = "";
            // dbValue is the stored baseline, so it must be loaded before any comparison.
            dbValue = await CRUD.DetainedSuspect(detainedSuspect);

            // QVd starts with " and ", which Substring(5) removes, leaving "EntryID = n".
            V = Utils.valNull(detainedSuspect.EntryID.ToString(CultureInfo.InvariantCulture), true);
            QVd += " and EntryID = " + V;
            V = Utils.valNull(detainedSuspect.CaseSuspectFK.ToString(CultureInfo.InvariantCulture), true);
            QX = Utils.valNull(dbValue.CaseSuspectFK.ToString(CultureInfo.InvariantCulture), true);
            if (V != QX) QS += ", CaseSuspectFK = " + V;
            V = Utils.valNull(detainedSuspect.DetentionRoomFK.ToString(CultureInfo.InvariantCulture), true);
            QX = Utils.valNull(dbValue.DetentionRoomFK.ToString(CultureInfo.InvariantCulture), true);
            if (V != QX) QS += ", DetentionRoomFK = " + V;
            V = Utils.valNull(Utils.ToDateString(detainedSuspect.DateDetained));
            QX = Utils.valNull(Utils.ToDateString(dbValue.DateDetained));
            if (V != QX) QS += ", DateDetained = " + V;
            V = Utils.valNull(Utils.ToDateString(detainedSuspect.DateReleased));
            QX = Utils.valNull(Utils.ToDateString(dbValue.DateReleased));
            if (V != QX) QS += ", DateReleased = " + V;
            V = Utils.valNull(detainedSuspect.DetentionRequestFK.ToString(CultureInfo.InvariantCulture), true);
            QX = Utils.valNull(dbValue.DetentionRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (V != QX) QS += ", DetentionRequestFK = " + V;
            V = Utils.valNull(detainedSuspect.UpdatedBy.ToString(), true);
            QX = Utils.valNull(dbValue.UpdatedBy.ToString(), true);
            if (V != QX) QS += ", UpdatedBy = " + V;
            V = Utils.valNull(Utils.ToDateString(detainedSuspect.UpdatedOn));
            QX = Utils.valNull(Utils.ToDateString(dbValue.UpdatedOn));
            if (V != QX) QS += ", UpdatedOn = " + V;
            V = Utils.valNull(detainedSuspect.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            QX = Utils.valNull(dbValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V != QX) QS += ", IsDeleted = " + V;

            // When no column changed, no update is sent.
            if (QS == "") return null;

            // Substring(2) drops the leading ", " from the first SET pair.
            rdr = await Utils.K(
                "[tblDetainedSuspect]", QS.Substring(2), QVd.Substring(5)
                .Replace("'IDENT'", "MAX(EntryID)"));

            return DTO.DetainedSuspect(rdr);
        }

        /// <summary>
        /// Validates the object, loads the stored row and deletes by EntryID, returning the integer
        /// that Utils.M gives back.
        /// </summary>
        public static async Task<int> Delete(DetainedSuspect detainedSuspect)
        {
            int rowsDeleted;

            string QX = "";
            string QV;
            DetainedSuspect dbValue;

            await BusinessLogic.ValidateBeforePost(detainedSuspect, Utils.CrudAction.Delete);
            QX = "";
            QV = "";
            dbValue = await CRUD.DetainedSuspect(detainedSuspect);

            // Invariant culture keeps the ID digits free of culture-specific formatting.
            QV = detainedSuspect.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(QV)) QV = "null";
            QX = QX + " and EntryID = " + QV;

            // QX has its " and " prefix removed before it is sent as the delete condition.
            rowsDeleted = await Utils.M(
                "[tblDetainedSuspect]", QX.Substring(5)
                .Replace("'IDENT'", "MAX(EntryID)"));

            return rowsDeleted;
        }
    }
}
