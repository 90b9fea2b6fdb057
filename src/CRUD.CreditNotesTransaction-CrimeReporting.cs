/*
 * Reads credit-note transactions and creates or edits crime-report records. It builds SQL text
 * from fragments returned by OTWB.B, runs it through Utils.V, Utils.I or Utils.K, and maps the
 * reader with DTO. The credit-note and accused methods only read: they either use
 * CreditNotesTransaction.ALL with a position filter and paging, or select by id or by date, note
 * number and year after checking those arguments. CreateCrime and EditCrime follow the same
 * sequence of validating, building string lists and sending them. EditCrime diffs each field
 * against the row loaded by GetFreezedValue, so only changed columns are written.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Transaction
        #region Credit Note

        /// <summary>
        /// Returns the rows read with an empty filter and the default page number and size from
        /// Utils.
        /// </summary>
        public async static Task<List<CreditNotesTransaction>> CreateCreditNotes(CreditNotesTransaction obj)
        {
            SqlDataReader sdr = await Utils.V(CreditNotesTransaction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<CreditNotesTransaction> DTOItems = DTO.CreditNotesTransaction(sdr);
            return DTOItems;
        }

        public async static Task<List<CreditNotesTransaction>> EditCreditNotes(int id)
        {
            // The id is formatted with the invariant culture so its digits do not depend on the
            // server culture.
            SqlDataReader sdr = await Utils.V(OTWB.B(2619762) + id.ToString(CultureInfo.InvariantCulture));
            List<CreditNotesTransaction> DTOItems = DTO.CreditNotesTransaction(sdr);
            return DTOItems;
        }

        public async static Task<List<CreditNotesTransaction>> GetCreditNotesByDate(string reportedOnDate, string note_no = null, string year = null)
        {
            // reportedOnDate must equal the OTWB.B(1525) string, compared in lower case, or parse
            // as a DateTime. note_no and year default to that same string when null. After that,
            // note_no is capped at 50 characters and year must parse as an int, so a year of "abc"
            // throws.
            if (reportedOnDate.ToLower() != OTWB.B(1525) && !DateTime.TryParse(reportedOnDate, out DateTime _onDate)) { throw new Exception(OTWB.B(1779992)); }
            note_no = note_no ?? OTWB.B(1525);
            year = year ?? OTWB.B(1525);
            if (note_no.ToLower() != OTWB.B(1525) && note_no.Length > 50) { throw new Exception(OTWB.B(2039909)); }
            if (year.ToLower() != OTWB.B(1525) && !int.TryParse(year, out int _year)) { throw new Exception(OTWB.B(2543271)); }

            // reportedOnDate and year are appended as given once the checks pass; only note_no
            // goes through SingleQuotesExceptNull.
            string sqlstmt = OTWB.B(2619894) + reportedOnDate + OTWB.B(1979569) + SingleQuotesExceptNull(note_no) + OTWB.B(2543607) + year + OTWB.B(1508159);
            SqlDataReader sdr = await Utils.V(sqlstmt);
            List<CreditNotesTransaction> DTOItems = DTO.CreditNotesTransaction(sdr);
            return DTOItems;
        }

        #endregion Credit Note

        #region Accused

        public async static Task<List<CreditNotesTransaction>> GetAccusedByNumberOfPages(string _position, string _criminal_case_no, int skip, int take)
        {
            // skip and take are passed as the page and page-size arguments of ALL, with _position
            // as its filter.
            SqlDataReader sdr = await Utils.V(CreditNotesTransaction.ALL(_position, skip, take));

            List<CreditNotesTransaction> DTOItems = DTO.CreditNotesTransaction(sdr);
            return DTOItems;
        }

        public async static Task<List<CreditNotesTransaction>> GetAccusedByCaseId(string _position, string _criminal_case_no, int caseId, int skip, int take)
        {
            // _criminal_case_no must pass IsFilterCondition before it is placed between the two
            // fixed fragments and followed by caseId, formatted with the invariant culture.
            if (!IsFilterCondition(_criminal_case_no)) throw new Exception("Invalid filter");
            string sqlstmt = CreditNotesTransaction.ALL(_position, skip, take) + OTWB.B(1493668) + _criminal_case_no + OTWB.B(1493675) + caseId.ToString(CultureInfo.InvariantCulture);
            SqlDataReader sdr = await Utils.V(sqlstmt);
            List<CreditNotesTransaction> DTOItems = DTO.CreditNotesTransaction(sdr);
            return DTOItems;
        }

        public async static Task<List<CreditNotesTransaction>> GetAccusedByFilter(string _position, int skip, int take, string filter)
        {
            // The caller's filter text is appended unchanged to the paged query.
            string sqlstmt = CreditNotesTransaction.ALL(_position, skip, take) + filter;
            SqlDataReader sdr = await Utils.V(sqlstmt);
            List<CreditNotesTransaction> DTOItems = DTO.CreditNotesTransaction(sdr);
            return DTOItems;
        }

        #endregion Accused
        #endregion Transaction

        #region Crime Reporting
        #region Create

        /// <summary>
        /// Keeps four parallel strings. putParams holds the match condition, values and columns
        /// hold the insert lists, and put holds the assignment list. Each entry starts with a
        /// separator that is trimmed just before the call.
        /// </summary>
        public async static Task<List<CrimeReporting>> CreateCrime(CrimeReporting crimeReporting)
        {
            await Models.BusinessLogic.ValidateBeforePost(crimeReporting, Utils.CrudAction.Create);

            string columns = "";
            string putParams = "";
            string lastVal = "";
            string values = "";
            string put = "";

            // Only CrimeScene, TypeOfCrimeFK and DateOfCrime add to putParams, so these three
            // fields alone form the match condition passed to Utils.I.
            lastVal = Utils.valNull(crimeReporting.CrimeScene.ToString(CultureInfo.InvariantCulture), true);
            putParams = putParams + OTWB.B(2620030) + lastVal;
            values = values + OTWB.B(2226) + lastVal;
            columns += OTWB.B(2620067);
            put = put + OTWB.B(2620092) + lastVal;

            lastVal = Utils.valNull(crimeReporting.TypeOfCrimeFK.ToString(CultureInfo.InvariantCulture), true);
            putParams = putParams + OTWB.B(2620123) + lastVal;
            values = values + OTWB.B(2226) + lastVal;
            columns += OTWB.B(2620166);
            put = put + OTWB.B(2620197) + lastVal;

            lastVal = Utils.valNull(crimeReporting.DateOfCrime.ToDateString());
            putParams = putParams + OTWB.B(2620234) + lastVal;
            values = values + OTWB.B(2226) + lastVal;
            columns += OTWB.B(2620273);
            put = put + OTWB.B(2620300) + lastVal;

            // From here on, each field goes only into the insert and assignment lists.
            lastVal = Utils.valNull(crimeReporting.DateReportedPolice.ToDateString());
            values = values + OTWB.B(2226) + lastVal;
            columns += OTWB.B(2620333);
            put = put + OTWB.B(2620374) + lastVal;

            lastVal = Utils.valNull(crimeReporting.PoliceStationReportedTo.ToString(), true);
            values = values + OTWB.B(2226) + lastVal;
            columns += OTWB.B(2620421);
            put = put + OTWB.B(2620472) + lastVal;

            lastVal = Utils.valNull(crimeReporting.LegalProceedingFK.ToString(), true);
            values = values + OTWB.B(2226) + lastVal;
            columns += OTWB.B(2616709);
            put = put + OTWB.B(2616748) + lastVal;

            // CreatedBy and CreatedOn come from the item. The three entries after them use fixed
            // OTWB.B strings, so the caller cannot set those columns on create.
            lastVal = Utils.valNull(crimeReporting.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + lastVal;
            columns += OTWB.B(1492285);
            put = put + OTWB.B(1492308) + lastVal;

            lastVal = Utils.valNull(crimeReporting.CreatedOn.ToDateString());
            values = values + OTWB.B(2226) + lastVal;
            columns += OTWB.B(1492337);
            put = put + OTWB.B(1492360) + lastVal;

            lastVal = OTWB.B(1525);
            values = values + OTWB.B(2226) + lastVal;
            columns += OTWB.B(1492389);
            put = put + OTWB.B(1492412) + lastVal;

            lastVal = OTWB.B(1525);
            values = values + OTWB.B(2226) + lastVal;
            columns += OTWB.B(1492441);
            put = put + OTWB.B(1492464) + lastVal;

            lastVal = OTWB.B(1534);
            values = values + OTWB.B(2226) + lastVal;
            columns += OTWB.B(1492493);
            put = put + OTWB.B(1492516) + lastVal;

            // columns, values and put lose their first two characters. putParams loses its first
            // five characters and then has the Replace applied before it is sent with the table
            // name.
            SqlDataReader sdr = await Utils.I(OTWB.B(2620529), columns.Substring(2), values.Substring(2), put.Substring(2), putParams.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            List<CrimeReporting> uidDto = DTO.CrimeReporting(sdr);
            return uidDto;
        }

        #endregion Create
        #region Edit

        // The record as stored now, before the edit
        private async static Task<CrimeReporting> GetFreezedValue(CrimeReporting crimeReporting)
        {
            // EntryID is bound as a SqlParameter in place of being spliced into the text. The
            // method returns null when no row matches.
            List<CrimeReporting> rows = DTO.CrimeReporting(await Utils.V("SELECT * FROM [dbo].[tbCrimeReporting] WHERE [EntryID] = @EntryID", new SqlParameter("@EntryID", crimeReporting.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Compares each field with the stored row, normalizing both sides with the same valNull
        /// form, and sends only the assignments that changed. When nothing changed it returns null
        /// without writing, for example when an unchanged record is resubmitted.
        /// </summary>
        public async static Task<List<CrimeReporting>> EditCrime(CrimeReporting crimeReporting)
        {
            await Models.BusinessLogic.ValidateBeforePost(crimeReporting, Utils.CrudAction.Edit);

            string columns = "";
            string values = "";
            string Val, valCur;

            Val = "";
            // The stored row is read before any comparison, so each field is diffed against the
            // database copy and not against old values sent by the client.
            CrimeReporting _crimeReporting = await GetFreezedValue(crimeReporting);
            CrimeReporting _oRec = _crimeReporting;
            _crimeReporting = null;

            // EntryID goes only into values, which becomes the update condition once its first
            // five characters are cut.
            Val = Utils.valNull(crimeReporting.EntryID.ToString(CultureInfo.InvariantCulture), true);
            values = values + OTWB.B(1492638) + Val;

            Val = Utils.valNull(crimeReporting.CrimeScene.ToString(CultureInfo.InvariantCulture), true);
            valCur = Utils.valNull(_oRec.CrimeScene.ToString(CultureInfo.InvariantCulture), true);
            if (Val != valCur) columns = columns + OTWB.B(2620092) + Val;

            Val = Utils.valNull(crimeReporting.TypeOfCrimeFK.ToString(CultureInfo.InvariantCulture), true);
            valCur = Utils.valNull(_oRec.TypeOfCrimeFK.ToString(CultureInfo.InvariantCulture), true);
            if (Val != valCur) columns = columns + OTWB.B(2620197) + Val;

            // Dates are compared through ToDateString, so two DateTimes that produce the same
            // string count as unchanged.
            Val = Utils.valNull(crimeReporting.DateOfCrime.ToDateString());
            valCur = Utils.valNull(_oRec.DateOfCrime.ToDateString());
            if (Val != valCur) columns = columns + OTWB.B(2620300) + Val;

            Val = Utils.valNull(crimeReporting.DateReportedPolice.ToDateString());
            valCur = Utils.valNull(_oRec.DateReportedPolice.ToDateString());
            if (Val != valCur) columns = columns + OTWB.B(2620374) + Val;

            Val = Utils.valNull(crimeReporting.PoliceStationReportedTo.ToString(), true);
            valCur = Utils.valNull(_oRec.PoliceStationReportedTo.ToString(), true);
            if (Val != valCur) columns = columns + OTWB.B(2620472) + Val;

            Val = Utils.valNull(crimeReporting.LegalProceedingFK.ToString(), true);
            valCur = Utils.valNull(_oRec.LegalProceedingFK.ToString(), true);
            if (Val != valCur) columns = columns + OTWB.B(2616748) + Val;

            // UpdatedBy and UpdatedOn are diffed like any other field, so a new timestamp alone is
            // enough to send an update.
            Val = Utils.valNull(crimeReporting.UpdatedBy.ToString(), true);
            valCur = Utils.valNull(_oRec.UpdatedBy.ToString(), true);
            if (Val != valCur) columns = columns + OTWB.B(1492412) + Val;

            Val = Utils.valNull(crimeReporting.UpdatedOn.ToDateString());
            valCur = Utils.valNull(_oRec.UpdatedOn.ToDateString());
            if (Val != valCur) columns = columns + OTWB.B(1492464) + Val;

            Val = Utils.valNull(crimeReporting.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valCur = Utils.valNull(_oRec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Val != valCur) columns = columns + OTWB.B(1492516) + Val;

            if (columns == "") return null;
            // columns loses its first two characters, and the condition is trimmed and has the
            // Replace applied in the same way as in CreateCrime.
            SqlDataReader sdr = await Utils.K(OTWB.B(2620529), columns.Substring(2), values.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            List<CrimeReporting> DTOItems = DTO.CrimeReporting(sdr);
            return DTOItems;
        }

        #endregion Edit
        #endregion Crime Reporting
    }
}
