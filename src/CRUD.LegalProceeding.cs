/*
 * Edits, deletes, reads, searches and inserts legal proceeding rows. Each method builds SQL text
 * from constants and field values, hands it to MM.Utils helpers, and uses DTO.LegalProceeding to
 * turn the results into lists. Update and delete first run BusinessLogic.ValidateBeforePost and
 * then GetByEntryIDAsync. That method loads the stored row through the parameterized
 * LegalProceeding(int) query and throws unless exactly one row exists, its SysRowVersion matches,
 * and the caller may change another user's record. Update writes only the fields whose text
 * differs from the stored row, and the insert and column-filter methods check their text arguments
 * before joining them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Threading.Tasks;

using MM = ErpWeb.Services.MyCode;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        // Update Existing Row - Hard Edit
        public async static Task<List<LegalProceeding>> UpdateLegalProceedingAsync(LegalProceeding C) {
            try {
                // If validation throws, the stored row is never loaded and nothing is written.
                await BusinessLogic.ValidateBeforePost(C, MM.Utils.CrudAction.Edit);

                // Ch collects ", [Column] = value" pieces for changed fields and Cc holds the key
                // condition; both begin with a separator that the final call strips.
                string Ch = "";
                string Cc = "";
                string _Old = "";
                string _New = "";
                // Throws when the row is missing, its version differs or the caller may not change
                // it, so the comparisons below always run against one current stored row.
                LegalProceeding C_Stored = await GetByEntryIDAsync(C);

                _Old = MM.Utils.valNull(C.EntryID.ToString(), true);
                // The key text is the Constants.F[1492638] entry followed by the EntryID; it is
                // never compared, only used to build the condition at the end.
                Cc = Cc + Constants.F[1492638] + _Old;

                _Old = MM.Utils.valNull(C.ParentFK.ToString(), true);
                _New = MM.Utils.valNull(C_Stored.ParentFK.ToString(), true);
                // Each field is compared as text, with the incoming value in _Old and the stored
                // one in _New, and a difference appends the incoming value. Example: stored
                // ParentFK 4 and incoming 9 make Ch gain ", [ParentFK] = " followed by valNull's
                // text for 9.
                if (_Old != _New) {
                    Ch = Ch + ", [ParentFK] = " + _Old;
                }

                _Old = MM.Utils.valNull(C.InitiatedBy.ToString(), true);
                _New = MM.Utils.valNull(C_Stored.InitiatedBy.ToString(), true);
                if (_Old != _New) Ch = Ch + ", [InitiatedBy] = " + _Old;

                _Old = MM.Utils.valNull(C.ProceedingTypeFK.ToString(), true);
                _New = MM.Utils.valNull(C_Stored.ProceedingTypeFK.ToString(), true);
                if (_Old != _New) Ch = Ch + ", [ProceedingTypeFK] = " + _Old;

                _Old = MM.Utils.valNull(C.CourtFK.ToString(), true);
                _New = MM.Utils.valNull(C_Stored.CourtFK.ToString(), true);
                if (_Old != _New) Ch = Ch + ", [CourtFK] = " + _Old;

                _Old = MM.Utils.valNull(C.JudgeFK.ToString(), true);
                _New = MM.Utils.valNull(C_Stored.JudgeFK.ToString(), true);
                if (_Old != _New) Ch = Ch + ", [JudgeFK] = " + _Old;

                _Old = MM.Utils.valNull(C.FileRef.ToString(), true);
                _New = MM.Utils.valNull(C_Stored.FileRef.ToString(), true);
                if (_Old != _New) Ch = Ch + ", [FileRef] = " + _Old;

                // Unlike the fields above, Notes is passed to valNull directly, with no ToString
                // call and without the true flag.
                _Old = MM.Utils.valNull(C.Notes);
                _New = MM.Utils.valNull(C_Stored.Notes);
                if (_Old != _New) Ch = Ch + ", [Notes] = " + _Old;

                // UpdatedBy and UpdatedOn are compared like any other field, so a change to them
                // alone still produces an update.
                _Old = MM.Utils.valNull(C.UpdatedBy.ToString(), true);
                _New = MM.Utils.valNull(C_Stored.UpdatedBy.ToString(), true);
                if (_Old != _New) Ch = Ch + ", [UpdatedBy] = " + _Old;

                // Dates are compared after MM.Utils.ToDateString, so two values that format to the
                // same text count as unchanged.
                _Old = MM.Utils.valNull(MM.Utils.ToDateString(C.UpdatedOn));
                _New = MM.Utils.valNull(MM.Utils.ToDateString(C_Stored.UpdatedOn));
                if (_Old != _New) Ch = Ch + ", [UpdatedOn] = " + _Old;
                
                _Old = MM.Utils.valNull(C.IsDeleted.ToString(), true);
                _New = MM.Utils.valNull(C_Stored.IsDeleted.ToString(), true);
                if (_Old != _New) Ch = Ch + ", [IsDeleted] = " + _Old;

                // Nothing differs, so no SQL is issued and null is returned rather than an empty
                // list; callers must check for null.
                if (Ch == "") return null;

                // Substring(2) drops the leading ", " from Ch, e.g. ", [Notes] = X" becomes
                // "[Notes] = X". Substring(5) drops the first five characters of Cc, so the
                // Constants.F prefix must be at least that long, and Constants.SET is then
                // replaced with "WHERE".
                return DTO.LegalProceeding(await MM.Utils.K(Constants.UP, Ch.Substring(2), Cc.Substring(5).Replace(Constants.SET, "WHERE")));
            }
            catch (Exception ex) {
                // A bare throw rethrows the original exception with its stack trace; nothing is
                // logged or wrapped here.
                throw;
            }
        } // UpdateLegalProceedingAsync

        // Delete
        public async static Task<int> DeleteLegalProceedingAsync(LegalProceeding C) {
            try {
                await BusinessLogic.ValidateBeforePost(C, MM.Utils.CrudAction.Delete);

                string Ch = "";
                string Cc = "";
                // The stored row is loaded for its checks: a missing row, a stale SysRowVersion or
                // a refused cross-user change throws here and stops the delete.
                LegalProceeding C_Stored = await GetByEntryIDAsync(C);

                Cc = C.EntryID.ToString();
                // Falls back to MM.C.Constants.NULL if the EntryID text is empty.
                if (String.IsNullOrEmpty(Cc)) Cc = MM.C.Constants.NULL;
                Ch = Ch + Constants.F[1492638] + Cc;

                // Builds the same key condition as the update, with the first five characters
                // removed and Constants.SET turned into "WHERE"; the int from MM.Utils.M is
                // returned as is.
                return await MM.Utils.M(Constants.UP, Ch.Substring(5).Replace(Constants.SET, "WHERE"));
            }
            catch (Exception ex) {
                throw;
            }
        } // DeleteLegalProceedingAsync

        // Gets the stored row, checking its existence, its version and the user's right to change it
        public async static Task<LegalProceeding> GetByEntryIDAsync(LegalProceeding C) {
            try {
                var ExistingRecord = await CRUD.LegalProceeding(C.EntryID);
                // Both no row and more than one row are rejected, so callers always get a single
                // row.
                if (ExistingRecord == null || ExistingRecord.Count != 1) throw new Exception("EntryId does not exist in database");

                var S = ExistingRecord[0];
                // The caller's SysRowVersion must equal the stored one, so an edit based on a
                // stale copy throws instead of overwriting newer data; deletes raise the same
                // message.
                if (S.SysRowVersion != C.SysRowVersion) throw new Exception("Update attempt failed because the record you are trying to update is either missing or its version is different from expected. Try to renew the page and try again");

                // The permission checks run only when UpdatedBy and CreatedBy both have values and
                // differ; a user changing their own row, or a row with either value null, skips
                // them.
                if ((C.UpdatedBy != null && S.CreatedBy != null) && (S.CreatedBy.Value != C.UpdatedBy.Value)) {
                    var Us = await DTO.Config(Strings.U1 + C.UpdatedBy.Value.ToString() + Strings.U1all);
                    // A non-empty Config result for the updater ends the check with no error; only
                    // an empty result leads on to the creator lookup.
                    if (Us == null || Us.Count == 0) {
                        // Session values for Sessions.UserEntryID and Sessions.SessionID default
                        // to MM.C.Constants.NULL when absent; the creator's ID and two literal 1s
                        // complete the text.
                        var Un = await DTO.UserData(Strings.U1 + Strings.U1my + Strings.U1u + MM.Utils.GetSessionValue(Sessions.UserEntryID, MM.C.Constants.NULL) + Strings.UU + MM.Utils.GetSessionValue(Sessions.SessionID, MM.C.Constants.NULL) + Strings.U1login + S.CreatedBy.Value.ToString() + Strings.U2 + 1 + Strings.U3 + 1);
                        // If the creator is not found, or is inactive or deleted, no further check
                        // is made and the row is returned.
                        if (Un != null && Un.Count > 0 && Un[0].IsActive && !Un[0].IsDeleted) {
                            var DT = await MM.Utils.GetDTAsync(Strings.U1my + Strings.U1u + C.UpdatedBy.Value.ToString() + Strings.U1login + S.CreatedBy.Value.ToString() + Strings.A1, false, "", "");
                            // Throws Strings.A2 when the query gives no table, no rows, or a first
                            // cell reading "0"; any other first value lets the change go ahead.
                            if (DT == null || DT.Rows.Count==0 || DT.Rows[0][0].ToString() == "0") throw new Exception(Strings.A2);
                            DT = null;
                        }
                        Un = null;
                    }
                    Us = null;
                }
                return S;
            }
            catch (Exception ex) {
                throw;
            }
        } // GetByEntryIDAsync


        // Get ALL

        public async static Task<List<LegalProceeding>> GetAllLegalProceedingsAsync() { return DTO.LegalProceeding(await MM.Utils.V(ErpWeb.Services.Models.LegalProceeding.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); } // GetAllLegalProceedingsAsync

        // Get by PKID
        public async static Task<List<LegalProceeding>> GetLegalProceedingByPKIDAsync(int PKID) { return DTO.LegalProceeding(await MM.Utils.V(Constants.UP + PKID.ToString())); }

        // Insert From List (Web UI Service)
        public async static Task<List<LegalProceeding>> InsertLegalProceedingsFromListAsync(string ParentFK, string ProceedingTypeFK, string CourtFK, string JudgeFK, string Notes) {
            int n;
            // Each key text must either equal MM.C.Constants.NULL after lower-casing or parse as
            // an int. For ParentFK, "12" passes and "12a" throws Constants.B26. A null argument
            // fails at ToLower with a NullReferenceException.
            if (ParentFK.ToLower() != MM.C.Constants.NULL && !int.TryParse(ParentFK, out n)) throw new Exception(Constants.B26);
            if (ProceedingTypeFK.ToLower() != MM.C.Constants.NULL && !int.TryParse(ProceedingTypeFK, out n)) throw new Exception(Constants.B210);
            if (CourtFK.ToLower() != MM.C.Constants.NULL && !int.TryParse(CourtFK, out n)) throw new Exception(Constants.B211);
            if (JudgeFK.ToLower() != MM.C.Constants.NULL && !int.TryParse(JudgeFK, out n)) throw new Exception(Constants.B212);
            // Notes longer than 250 characters is rejected unless it is the null marker.
            if (Notes.ToLower() != MM.C.Constants.NULL && Notes.Length > 250) throw new Exception(Constants.B27);
            // The checked key texts are joined into the SQL text exactly as given, while Notes
            // first goes through SingleQuotesExceptNull.
            return DTO.LegalProceeding(await MM.Utils.V(Constants.A1 + ParentFK + Constants.B28 + ProceedingTypeFK + Constants.B29 + CourtFK + Constants.B22 + JudgeFK + Constants.B213 + MM.Utils.SingleQuotesExceptNull(Notes)));

        } // InsertLegalProceedingsFromListAsync

        // One page of rows
        public async static Task<List<LegalProceeding>> GetLegalProceedingsPageAsync(string Mode, int PageNumber, int PageSize) { return DTO.LegalProceeding(await MM.Utils.V(ErpWeb.Services.Models.LegalProceeding.ALL(Mode, PageNumber, PageSize))); }

        // One page of rows where a column has the given value
        public async static Task<List<LegalProceeding>> GetLegalProceedingsPageByColumnAsync(string Mode, string col, int txt, int PageNumber, int PageSize)
            => DTO.LegalProceeding(await MM.Utils.V(ErpWeb.Services.Models.LegalProceeding.ALL(Mode, PageNumber, PageSize) + Constants.QF + LegalProceedingColumnName(col) + Constants.EQ + txt.ToString()));

        // Column names are plain identifiers: letters, digits and underscores, not starting with a digit
        private static string LegalProceedingColumnName(string col) {
            // char.IsLetterOrDigit also accepts non-ASCII letters. "CourtFK" and "_x1" pass, while
            // "", "1st" and "Court FK" throw ArgumentException; the checked name is placed between
            // Constants.QF and Constants.EQ, followed by the int value.
            if (String.IsNullOrEmpty(col) || char.IsDigit(col[0]) || !col.All(ch => char.IsLetterOrDigit(ch) || ch == '_')) throw new ArgumentException("Invalid column name", nameof(col));
            return col;
        }

        // One page of rows filtered by the given text
        public async static Task<List<LegalProceeding>> SearchLegalProceedingsPageAsync(string Mode, int PageNumber, int PageSize, string txt) {
            // The search text goes through valNull with both flags set and is then given to
            // LegalProceeding.ALL as the condition, with the true argument.
            string Condition = MM.Utils.valNull(txt, true, true);
            return DTO.LegalProceeding(await MM.Utils.V(ErpWeb.Services.Models.LegalProceeding.ALL(Mode, PageNumber, PageSize, true, Condition)));
        }

        /// <summary>
        /// Returns every row with the given EntryID; GetByEntryIDAsync requires exactly one.
        /// </summary>
        public static async Task<List<LegalProceeding>> LegalProceeding(int EntryID)
        {
            // EntryID travels as the @EntryID SqlParameter, not as concatenated text.
            return DTO.LegalProceeding(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLegalProceeding] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
