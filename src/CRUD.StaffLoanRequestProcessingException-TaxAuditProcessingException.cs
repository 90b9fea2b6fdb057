/*
 * Checks, reads and inserts rows for two record kinds inside the partial CRUD class. The
 * update-named method loads the stored row by EntryID through the single-id reader below. It
 * rejects a missing or duplicate row and a row-version mismatch, and when the updater is not the
 * creator it runs a config, user and pair lookup before returning the stored row. The readers
 * validate or assemble query text, pass it to Utils.V and map the result through
 * DTO.StaffLoanRequestProcessingException. The create method runs ValidateBeforePost first, then
 * grows four parallel strings field by field and hands them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;

using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not C, once every check passes; nothing here writes C's values.
        /// Any failed check throws, so a normal return means the caller may proceed.
        /// </summary>
        public async static Task<StaffLoanRequestProcessingException> StaffLoanRequestProcessingExceptionUPDATE(StaffLoanRequestProcessingException C)
        {
            List<StaffLoanRequestProcessingException> DTbefore;
            StaffLoanRequestProcessingException DTcurrent;
            // Uses the EntryID overload below, so the lookup text is built in one place.
            DTbefore = await StaffLoanRequestProcessingException(C.EntryID);//STORE THE BEFORE SAVE VALUE
            // Zero rows and more than one row are both rejected; only an exact single match
            // continues.
            if (DTbefore == null || DTbefore.Count != 1)
                throw new Exception(A.OTWB.B(1492669));
            DTcurrent = DTbefore[0]; //STORE THE Before SAVE DETAILS.. AVOID MULTIPLE HIT
            // A caller holding a different SysRowVersion than the stored row is refused here,
            // before any permission lookup runs.
            if (DTcurrent.SysRowVersion != C.SysRowVersion)
                throw new Exception(A.OTWB.B(1492740));
            // The extra checks run only when both ids are present and differ. An edit by the
            // creator, or a missing UpdatedBy or CreatedBy, goes straight to the return.
            if (C.UpdatedBy.HasValue && DTcurrent.CreatedBy.HasValue && DTcurrent.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // Any row returned for the updater ends the checks early with the stored row,
                // skipping the user and pair lookups.
                List<Config> DTist = await DTO.Config(A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (DTist != null && DTist.Count > 0)
                    return DTcurrent;
                // Session values fall back to A.OTWB.B(1525) when absent. The creator's id and two
                // literal 1 values are also placed into the text.
                List<UserData> DTistCR = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + DTcurrent.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                // Only an active, not deleted first user row leads to the pair check. No row, or
                // an inactive or deleted one, falls through to the normal return without throwing.
                if (DTistCR != null && DTistCR.Count > 0 && DTistCR[0].IsActive && DTistCR[0].IsDeleted == false)
                {
                    System.Data.DataTable MYdtCR = await Utils.GetDTAsync(A.OTWB.B(1492892)+ C.UpdatedBy.Value.ToString() +A.OTWB.B(2226)+ DTcurrent.CreatedBy.Value.ToString() +A.OTWB.B(1492969));
                    // A null table, no rows, or a first cell whose text equals A.OTWB.B(1534)
                    // throws; any other first cell lets the method return.
                    if (MYdtCR == null || MYdtCR.Rows.Count == 0 || MYdtCR.Rows[0][0].ToString() == A.OTWB.B(1534))
                       throw new Exception(A.OTWB.B(1492988));
                    MYdtCR = null;
                }
            }
            return DTcurrent;
        }
        /// <summary>
        /// Reads the default page by passing an empty filter, Utils.PageNumberDefault and
        /// Utils.PageSizeDefault to ALL.
        /// </summary>
        public async static Task<List<StaffLoanRequestProcessingException>> StaffLoanRequestProcessingExceptionGET() => DTO.StaffLoanRequestProcessingException(await Utils.V(ErpWeb.Services.Models.StaffLoanRequestProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        /// <summary>
        /// InvariantCulture keeps the id's text independent of the server's culture settings.
        /// </summary>
        public async static Task<List<StaffLoanRequestProcessingException>> StaffLoanRequestProcessingException(int EntryID) => DTO.StaffLoanRequestProcessingException(await Utils.V(A.OTWB.B(1601631)+ EntryID.ToString(CultureInfo.InvariantCulture)));
        /// <summary>
        /// Each argument is either the text A.OTWB.B(1525), compared case-insensitively, or must
        /// parse: the two keys as int and DateRaised as DateTime under the current culture. The
        /// original strings, not the parsed values, go into the query. For example,
        /// StaffLoanRequestFK "15" passes and "1x" throws. A null argument throws
        /// NullReferenceException from ToLower.
        /// </summary>
        public async static Task<List<StaffLoanRequestProcessingException>> StaffLoanRequestProcessingExceptionGETByStaffLoanRequestFKAndProcessingExceptionTypeFK(string StaffLoanRequestFK, string ProcessingExceptionTypeFK, string DateRaised)
        {
            int MYint;
            if (StaffLoanRequestFK.ToLower() != A.OTWB.B(1525)&& !int.TryParse(StaffLoanRequestFK, out MYint))
                throw new Exception(A.OTWB.B(1601789));
            if (ProcessingExceptionTypeFK.ToLower() != A.OTWB.B(1525)&& !int.TryParse(ProcessingExceptionTypeFK, out MYint))
                throw new Exception(A.OTWB.B(1591069));
            DateTime MYdtm;
            if (DateRaised.ToLower() != A.OTWB.B(1525)&& !DateTime.TryParse(DateRaised, out MYdtm))
                throw new Exception(A.OTWB.B(1591160));
            return DTO.StaffLoanRequestProcessingException(await Utils.V(A.OTWB.B(1601886) + StaffLoanRequestFK + A.OTWB.B(1590279) + ProcessingExceptionTypeFK + A.OTWB.B(1590402) + DateRaised));
        }
        public async static Task<List<StaffLoanRequestProcessingException>> StaffLoanRequestProcessingExceptionGETPaged(string Filter, int PageIndex, int PageSize)
        {
            return DTO.StaffLoanRequestProcessingException(await Utils.V(ErpWeb.Services.Models.StaffLoanRequestProcessingException.ALL(Filter, PageIndex, PageSize)));
        }
        /// <summary>
        /// StaffLoanRequestFK fills ALL's filter slot. Single quotes in SearchText are doubled, so
        /// O'Neil becomes O''Neil. A null SearchText adds nothing, because ?. yields null and
        /// concatenating null adds an empty string.
        /// </summary>
        public async static Task<List<StaffLoanRequestProcessingException>> StaffLoanRequestProcessingExceptionSEARCH(string StaffLoanRequestFK, string SearchText, int SearchID, int pageIndex, int pageSize)
        {
            return DTO.StaffLoanRequestProcessingException(await Utils.V(ErpWeb.Services.Models.StaffLoanRequestProcessingException.ALL(StaffLoanRequestFK, pageIndex, pageSize) + A.OTWB.B(1493668) + SearchText?.Replace("'", "''") + A.OTWB.B(1493675) + SearchID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Condition is appended verbatim only after IsFilterCondition accepts it; a rejected one
        /// throws "Invalid filter" before any query is sent.
        /// </summary>
        public async static Task<List<StaffLoanRequestProcessingException>> StaffLoanRequestProcessingExceptionGETWhere(string Filter, int PageIndex, int PageSize, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.StaffLoanRequestProcessingException(await Utils.V(ErpWeb.Services.Models.StaffLoanRequestProcessingException.ALL(Filter, PageIndex, PageSize) + Condition));
        }
        /// <summary>
        /// ValidateBeforePost runs with Create before anything is built, so a validation failure
        /// stops the insert. Each field then appends its rendered value to SQLvalCommasep, its
        /// column piece to SQLinsertUPDATE and a combined piece to SQLinserCommaSep. SQLvalues
        /// receives only TaxAuditFK, ExceptionTypeFK and DateRaised.
        /// </summary>
        public async static Task<List<TaxAuditProcessingException>> TaxAuditProcessingExceptionCREATE(TaxAuditProcessingException C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string SQLinsertUPDATE= "", SQLvalues = "", MYstr= "" ,SQLinserCommaSep= "", SQLvalCommasep = "";

            // valNull gets true for the key and id fields, and no second argument for dates and
            // text.
            MYstr = Utils.valNull(C.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true);
            SQLvalues += A.OTWB.B(1602066) + MYstr;
            SQLvalCommasep += A.OTWB.B(2226) + MYstr;
            SQLinsertUPDATE += A.OTWB.B(1602103);
            SQLinserCommaSep += A.OTWB.B(1602128) + MYstr;

            MYstr = Utils.valNull(C.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            SQLvalues += A.OTWB.B(1590279) + MYstr;
            SQLvalCommasep += A.OTWB.B(2226) + MYstr;
            SQLinsertUPDATE += A.OTWB.B(1590326);
            SQLinserCommaSep += A.OTWB.B(1590361) + MYstr;

            // Dates pass through Utils.ToDateString before valNull.
            MYstr = Utils.valNull(Utils.ToDateString(C.DateRaised));
            SQLvalues += A.OTWB.B(1590402) + MYstr;
            SQLvalCommasep += A.OTWB.B(2226) + MYstr;
            SQLinsertUPDATE += A.OTWB.B(1590439);
            SQLinserCommaSep += A.OTWB.B(1590464) + MYstr;

            // From here on, fields skip SQLvalues, so the later members never join that string.
            MYstr = Utils.valNull(Utils.ToDateString(C.DateResolved));
            SQLvalCommasep += A.OTWB.B(2226) + MYstr;
            SQLinsertUPDATE += A.OTWB.B(1590495);
            SQLinserCommaSep += A.OTWB.B(1590524) + MYstr;

            MYstr = Utils.valNull(C.ExceptionNotes);
            SQLvalCommasep += A.OTWB.B(2226) + MYstr;
            SQLinsertUPDATE += A.OTWB.B(1590559);
            SQLinserCommaSep += A.OTWB.B(1590592) + MYstr;

            MYstr = Utils.valNull(C.ResolutionNotes);
            SQLvalCommasep += A.OTWB.B(2226) + MYstr;
            SQLinsertUPDATE += A.OTWB.B(1590631);
            SQLinserCommaSep += A.OTWB.B(1590666) + MYstr;

            MYstr = Utils.valNull(C.CreatedBy.ToString(), true);
            SQLvalCommasep += A.OTWB.B(2226) + MYstr;
            SQLinsertUPDATE += A.OTWB.B(1492285);
            SQLinserCommaSep += A.OTWB.B(1492308) + MYstr;

            MYstr = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            SQLvalCommasep += A.OTWB.B(2226) + MYstr;
            SQLinsertUPDATE += A.OTWB.B(1492337);
            SQLinserCommaSep += A.OTWB.B(1492360) + MYstr;

            // The last three columns take fixed values instead of members of C, so whatever C
            // holds for them is not written.
            MYstr = A.OTWB.B(1525);
            SQLvalCommasep += A.OTWB.B(2226) + MYstr;
            SQLinsertUPDATE += A.OTWB.B(1492389);
            SQLinserCommaSep += A.OTWB.B(1492412) + MYstr;

            MYstr = A.OTWB.B(1525);
            SQLvalCommasep += A.OTWB.B(2226) + MYstr;
            SQLinsertUPDATE += A.OTWB.B(1492441);
            SQLinserCommaSep += A.OTWB.B(1492464) + MYstr;

            MYstr = A.OTWB.B(1534);
            SQLvalCommasep += A.OTWB.B(2226) + MYstr;
            SQLinsertUPDATE += A.OTWB.B(1492493);
            SQLinserCommaSep += A.OTWB.B(1492516) + MYstr;

            // Substring(2) drops the first two characters of each accumulated string, and
            // Substring(5) drops the first five of SQLvalues; those characters come from the first
            // field's prefix. Each accumulator is always non-empty here because every field
            // appends unconditionally. The final Replace swaps one piece of text for another
            // within SQLvalues only.
            return DTO.TaxAuditProcessingException(await Utils.I(A.OTWB.B(1602159), SQLinsertUPDATE.Substring(2), SQLvalCommasep.Substring(2), SQLinserCommaSep.Substring(2), SQLvalues.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)))
       );
        }

    }
}
