/*
 * Deletes, edits and reads case suspect records. It joins LK pieces with record values into text
 * for Utils.V, Utils.K or Utils.M and maps the results with DTO.CaseSuspect. Delete and Edit first
 * run BusinessLogic.ValidateBeforePost and then ValidatedCaseSuspect. That method reloads the
 * stored row by EntryID, checks its row version and, when the updater is not the creator, checks
 * edit rights through configuration, the creator's user data and a database function. Edit adds a
 * column only when its valNull-rendered value differs from the stored one and returns null when
 * nothing changed. The read overloads forward paging, ordering, filter or ID arguments, and a few
 * of them validate those arguments first.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Deletes by EntryID and returns the integer that Utils.M gives back.
        /// </summary>
        public async Task<int> Delete(CaseSuspect _CaseSuspect)
        {
            await BusinessLogic.ValidateBeforePost(_CaseSuspect, Utils.CrudAction.Delete);

            var QueryFields = "";
            var QueryVals = "";
            // ValidatedCaseSuspect throws on a missing row, a stale version or missing rights, and
            // that happens before the delete is sent.
            var CaseSuspect = await ValidatedCaseSuspect(_CaseSuspect);

            QueryVals = _CaseSuspect.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(QueryVals)) { QueryVals = "null"; }
            QueryFields += LK.pk_EntryID + QueryVals;

            // Substring(5) removes the first five characters of the key text before the
            // replacement is applied and the text is sent.
            return await Utils.M(LK.A_CaseSuspect, QueryFields.Substring(5)
                .Replace(LK.CaseSuspect, LK.Edit));
        }
        /// <summary>
        /// QueryVals holds the key condition and QueryFields collects the changed columns. The
        /// result is null when no column changed.
        /// </summary>
        public async Task<List<CaseSuspect>> Edit(CaseSuspect _CaseSuspect)
        {
            await BusinessLogic.ValidateBeforePost(_CaseSuspect, Utils.CrudAction.Edit);

            var QueryFields = ""; var QueryVals = ""; var FieldVal = ""; var fieldVal0 = "";

            // The stored copy returned here is the baseline for every comparison below, so this
            // call must come before them.
            var CaseSuspect = await ValidatedCaseSuspect(_CaseSuspect);

            // The key condition always uses the caller's EntryID, which ValidatedCaseSuspect has
            // just matched to exactly one stored row.
            FieldVal = Utils.valNull(_CaseSuspect.EntryID.ToString(CultureInfo.InvariantCulture), true);
            QueryVals = QueryVals + LK.pk_EntryID + FieldVal;

            // JudicialCaseFK 
            FieldVal = Utils.valNull(_CaseSuspect.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            // A column joins the update only when its rendered new value differs from the rendered
            // stored value, so unchanged columns are never rewritten.
            fieldVal0 = Utils.valNull(CaseSuspect.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            if (FieldVal != fieldVal0)
                QueryFields = QueryFields + LK.f_JudicialCaseFK + LK.EQ + FieldVal;

            // SuspectFK 
            FieldVal = Utils.valNull(_CaseSuspect.SuspectFK.ToString(CultureInfo.InvariantCulture), true);
            fieldVal0 = Utils.valNull(CaseSuspect.SuspectFK.ToString(CultureInfo.InvariantCulture), true);
            if (FieldVal != fieldVal0)
                QueryFields = QueryFields + LK.f_SuspectFK + LK.EQ + FieldVal;

            // DateStarted 
            FieldVal = Utils.valNull(_CaseSuspect.DateStarted.ToDateString());
            // Dates use ToDateString and the one-argument valNull, on both sides.
            fieldVal0 = Utils.valNull(CaseSuspect.DateStarted.ToDateString());
            if (FieldVal != fieldVal0)
                QueryFields = QueryFields + LK.f_DateStarted + LK.EQ + FieldVal;

            // DateStopped 
            FieldVal = Utils.valNull(_CaseSuspect.DateStopped.ToDateString());
            fieldVal0 = Utils.valNull(CaseSuspect.DateStopped.ToDateString());
            if (FieldVal != fieldVal0)
                QueryFields = QueryFields + LK.f_DateStopped + LK.EQ + FieldVal;

            // Notes 
            FieldVal = Utils.valNull(_CaseSuspect.Notes);
            fieldVal0 = Utils.valNull(CaseSuspect.Notes);
            if (FieldVal != fieldVal0)
                QueryFields = QueryFields + LK.f_Notes + LK.EQ + FieldVal;

            // UpdatedBy 
            FieldVal = Utils.valNull(_CaseSuspect.UpdatedBy.ToString(), true);
            fieldVal0 = Utils.valNull(CaseSuspect.UpdatedBy.ToString(), true);
            if (FieldVal != fieldVal0)
                QueryFields = QueryFields + LK.f_UpdatedBy + LK.EQ + FieldVal;


            // UpdatedOn 
            FieldVal = Utils.valNull(_CaseSuspect.UpdatedOn.ToDateString());
            fieldVal0 = Utils.valNull(CaseSuspect.UpdatedOn.ToDateString());
            if (FieldVal != fieldVal0)
                QueryFields = QueryFields + LK.f_UpdatedOn + LK.EQ + FieldVal;


            // IsDeleted 
            FieldVal = Utils.valNull(_CaseSuspect.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fieldVal0 = Utils.valNull(CaseSuspect.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FieldVal != fieldVal0)
                QueryFields = QueryFields + LK.s_IsDeleted + LK.EQ + FieldVal;

            // Substring(2) trims the first two characters of the field list and Substring(5) the
            // first five of the key text before the update runs.
            if (QueryFields == "") return null;
            else
                return DTO.CaseSuspect(await Utils.K(LK.A_CaseSuspect, QueryFields.Substring(2), QueryVals.Substring(5)
                    .Replace(LK.CaseSuspect, LK.Edit)));
        }
        /// <summary>
        /// Despite its name, this only reads the first page with the default page number and size;
        /// nothing is inserted, updated or deleted.
        /// </summary>
        public async Task<List<CaseSuspect>> InsertUpdateDelete()
        {
            return DTO.CaseSuspect(await Utils.V(ErpWeb.Services.Models.CaseSuspect.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Reads only: it sends LK._10_10_ followed by CountPerPage as invariant text and maps the
        /// rows; no record is created.
        /// </summary>
        public async Task<List<CaseSuspect>> Create(int CountPerPage)
        {
            return DTO.CaseSuspect(await Utils.V(LK._10_10_ + CountPerPage.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Passes the filter and the two counts to CaseSuspect.ALL in the order given and maps the
        /// result.
        /// </summary>
        public async Task<List<CaseSuspect>> Retrieve(string FilteringWhereClause, int DefaultRecordsCountPerPage, int DesiredCountPerPage)
        {
            return DTO.CaseSuspect(await Utils.V(ErpWeb.Services.Models.CaseSuspect.ALL(FilteringWhereClause, DefaultRecordsCountPerPage, DesiredCountPerPage)));
        }
        /// <summary>
        /// OrderByClause and PageNumber are appended after the ALL text, joined by LK.OrderBy and
        /// LK.PageNumber.
        /// </summary>
        public async Task<List<CaseSuspect>> FilterPage(string FilteringWhereClause, string OrderByClause, int PageNumber, int DefaultRecordsCountPerPage, int DesiredCountPerPage)
        {
            return DTO.CaseSuspect(await Utils.V(ErpWeb.Services.Models.CaseSuspect.ALL(FilteringWhereClause, DefaultRecordsCountPerPage, DesiredCountPerPage)
                + LK.OrderBy + OrderByClause + LK.PageNumber + PageNumber.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// The extra clause must pass IsFilterCondition and is then appended directly after the ALL
        /// text.
        /// </summary>
        public async Task<List<CaseSuspect>> CaseSuspect(string FilteringWhereClause, int DefaultRecordsCountPerPage, int DesiredCountPerPage, string OrderByClause)
        {
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            return DTO.CaseSuspect(await Utils.V(ErpWeb.Services.Models.CaseSuspect.ALL(FilteringWhereClause, DefaultRecordsCountPerPage, DesiredCountPerPage) + OrderByClause));
        }
        /// <summary>
        /// Each argument must be "null" in any letter case or parse as an int, an int and a
        /// DateTime respectively. Otherwise the matching LK error is thrown; the parsed values
        /// themselves are not kept.
        /// </summary>
        public async Task<List<CaseSuspect>> CaseSuspect(string pCaseSuspect, string pJudicialCaseFK, string pDateStarted)
        {
            if (pCaseSuspect.ToLower() != "null" && !int.TryParse(pCaseSuspect, out var intOut))
                throw new Exception(LK.Err_InvalidCaseSuspect);

            if (pJudicialCaseFK.ToLower() != "null" && !int.TryParse(pJudicialCaseFK, out intOut))
                throw new Exception(LK.Err_InvalidJudicialCaseFK);

            // DateTime.TryParse uses the current culture, so the date formats accepted depend on
            // the server's culture settings.
            if (pDateStarted.ToLower() != "null" && !DateTime.TryParse(pDateStarted, out var datetimeOut))
                throw new Exception(LK.Err_InvalidDateStarted);

            // The three texts are concatenated unquoted between LK pieces, exactly as the caller
            // passed them.
            return DTO.CaseSuspect(await Utils.V(LK._21_10_ + pCaseSuspect + LK._25_10_ + pJudicialCaseFK + LK._21_11_ + pDateStarted));
        }

        // SUP
        public static async Task<CaseSuspect> ValidatedCaseSuspect(CaseSuspect _CaseSuspect)
        {
            // Exactly one stored row must match EntryID; none or several throw
            // LK.Err_CaseSuspectNotFound.
            var CaseSuspects = await CaseSuspect(_CaseSuspect.EntryID);
            if (CaseSuspects == null || CaseSuspects.Count != 1) throw new Exception(LK.Err_CaseSuspectNotFound);
            var CaseSuspect0 = CaseSuspects[0];

            // A SysRowVersion that differs from the stored one means the caller's copy is out of
            // date.
            if (!(CaseSuspect0.SysRowVersion == _CaseSuspect.SysRowVersion)) 
                throw new Exception(LK.Err_CaseSuspectNotUptodate);

            // Rights are checked only when both UpdatedBy and CreatedBy are set and hold different
            // users.
            if (_CaseSuspect.UpdatedBy != null && CaseSuspect0.CreatedBy != null)
                if (((int)CaseSuspect0.CreatedBy) != ((int)_CaseSuspect.UpdatedBy))
                {
                    // A non-empty configuration result for the updating user ends the check, so
                    // the edit is allowed.
                    var configs = await DTO.Config(LK.s1_ + _CaseSuspect.UpdatedBy.Value.ToString()
                        + LK.s2_);

                    if (configs == null || configs.Count == 0)
                    {
                        // Without such configuration, the creator's user data is fetched through
                        // an exec text that carries the session user ID, the quoted session ID and
                        // the creator's ID.
                        var users = await DTO.UserData("exec UserData " +
                                    "@UserEntryID ="
                                        + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID ="
                                        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @UserTypeEntryID ="
                                        + CaseSuspect0.CreatedBy.Value.ToString() + ", @ResultSetID ="
                                        + "1" + ", @LogHistory ="
                                        + "1");

                        // The authorisation function runs only for an active, undeleted creator.
                        // Any other creator state lets the edit continue.
                        if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                        {
                            var dt = await Utils.GetDTAsync("SELECT dbo.fn_IsCreatorAuthorised("
                                + _CaseSuspect.UpdatedBy.Value.ToString() + ", "
                                + CaseSuspect0.CreatedBy.Value.ToString() + LK.a__, false);
                            // A missing result row or a first value of "0" throws.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                                throw new Exception("Creator is unauthorised to edit this suspect.");
                            dt = null;
                        }
                    }
                }
            return CaseSuspect0;
        }
        /// <summary>
        /// Looks up records by ID for ValidatedCaseSuspect.
        /// </summary>
        public static async Task<List<CaseSuspect>> CaseSuspect(int EntryID)
        {
            return DTO.CaseSuspect(await Utils.V(LK._18_ + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
