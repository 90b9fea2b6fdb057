/*
 * Adds to the shared CRUD partial class the reads for reversal request processing exceptions and
 * the create, edit and delete writes for staff loan request processing exceptions. Reads join
 * constant query text from A.OTWB.B with caller values, run it through Utils.V and map the reader
 * with DTO. Free-text filters are screened with IsFilterCondition, and Thesae accepts only "no" or
 * a parsable number or date. Each write validates first, then builds strings field by field for
 * Utils.I, Utils.K or Utils.M. Edit and Delete first await
 * StaffLoanRequestProcessingExceptionUPDATE.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<ReversalRequestProcessingException>> ThisRecord(int EntryID)
        {
            // The EntryID is rendered with the invariant culture and appended to constant query
            // text, so an integer is the only caller input in this query.
            SqlDataReader drw = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1601075) + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.ReversalRequestProcessingException(drw);
        }

        public async static Task<List<ReversalRequestProcessingException>> Thesae(string purpose, string byemp, string DateFR)
        {
            // Each argument must be the literal "no" in any letter case or must parse as the
            // expected type (int, int, DateTime); otherwise an exception with a constant message
            // is thrown. A null argument fails at ToLower with a NullReferenceException instead.
            if (purpose.ToLower() != "no" && !int.TryParse(purpose, out _))
                throw new Exception(global::A.OTWB.B(1587329));

            if (byemp.ToLower() != "no" && !int.TryParse(byemp, out _))
                throw new Exception(global::A.OTWB.B(1591069));

            // DateTime.TryParse uses the current culture, so whether a date string passes depends
            // on the server's regional settings.
            if (DateFR.ToLower() != "no" && !DateTime.TryParse(DateFR, out _))
                throw new Exception(global::A.OTWB.B(1591160));

            // The checked strings go in exactly as typed, including "no", between constant
            // fragments; a parsed date is not reformatted, so the query receives the caller's
            // original spelling.
            SqlDataReader drw = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1601231) + purpose + global::A.OTWB.B(1590279) + byemp + global::A.OTWB.B(1590402) + DateFR);

            return DTO.ReversalRequestProcessingException(drw);
        }

        public async static Task<List<ReversalRequestProcessingException>> ReversalRequestProcessingException(string UserName, int PageNo, int PageSize)
        {
            // Unfiltered paged read: the user name and paging values go only to the model's ALL
            // method.
            SqlDataReader drw = await ErpWeb.Services.MyCode.Utils.V(Models.ReversalRequestProcessingException.ALL(UserName, PageNo, PageSize));

            return DTO.ReversalRequestProcessingException(drw);
        }

        public async static Task<List<ReversalRequestProcessingException>> ThisEmp(string UserName, string Employee, int EmployeeID, int PageNo, int PageSize)
        {
            // Employee is appended as free text, so it must pass IsFilterCondition first;
            // EmployeeID follows a second constant fragment, formatted with the invariant culture.
            if (!IsFilterCondition(Employee)) throw new Exception("Invalid filter");
            SqlDataReader drw = await ErpWeb.Services.MyCode.Utils.V(Models.ReversalRequestProcessingException.ALL(UserName, PageNo, PageSize) + global::A.OTWB.B(1493668) + Employee + global::A.OTWB.B(1493675) + EmployeeID.ToString(CultureInfo.InvariantCulture));

            return DTO.ReversalRequestProcessingException(drw);
        }

        public async static Task<List<ReversalRequestProcessingException>> ThisPurpose(string UserName, int PageNo, int PageSize, string Purpose)
        {
            // Purpose is the whole filter appended after the paged base query, screened the same
            // way as Employee in ThisEmp.
            if (!IsFilterCondition(Purpose)) throw new Exception("Invalid filter");
            SqlDataReader drw = await ErpWeb.Services.MyCode.Utils.V(Models.ReversalRequestProcessingException.ALL(UserName, PageNo, PageSize) + Purpose);

            return DTO.ReversalRequestProcessingException(drw);
        }

        /// <summary>
        /// Fields gathers match conditions for the first three fields only. vals gathers the
        /// values, each led by the same fragment, cols one constant fragment per field, and
        /// stringvalue a fragment-and-value pair per field.
        /// </summary>
        public async static Task<List<StaffLoanRequestProcessingException>> Create(StaffLoanRequestProcessingException StaffLoanRequestProcessingException)
        {
            // Validation is awaited before anything is built; an exception from it ends the call
            // with no insert.
            await BusinessLogic.ValidateBeforePost(StaffLoanRequestProcessingException, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string cols = "", vals = "", val = "", Fields = "", stringvalue = "";

            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.StaffLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            Fields = Fields + global::A.OTWB.B(1601407) + val;
            vals = vals + global::A.OTWB.B(2226) + val;
            cols = cols + global::A.OTWB.B(1601460);
            stringvalue = stringvalue + global::A.OTWB.B(1601501) + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            Fields = Fields + global::A.OTWB.B(1590279) + val;
            vals = vals + global::A.OTWB.B(2226) + val;
            cols = cols + global::A.OTWB.B(1590326);
            stringvalue = stringvalue + global::A.OTWB.B(1590361) + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StaffLoanRequestProcessingException.DateRaised));
            Fields = Fields + global::A.OTWB.B(1590402) + val;
            vals = vals + global::A.OTWB.B(2226) + val;
            cols = cols + global::A.OTWB.B(1590439);
            stringvalue = stringvalue + global::A.OTWB.B(1590464) + val;

            // From DateResolved onward nothing goes into Fields, so the match conditions cover
            // only StaffLoanRequestFK, ExceptionTypeFK and DateRaised.
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StaffLoanRequestProcessingException.DateResolved));
            vals = vals + global::A.OTWB.B(2226) + val;
            cols = cols + global::A.OTWB.B(1590495);
            stringvalue = stringvalue + global::A.OTWB.B(1590524) + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.ExceptionNotes);
            vals = vals + global::A.OTWB.B(2226) + val;
            cols = cols + global::A.OTWB.B(1590559);
            stringvalue = stringvalue + global::A.OTWB.B(1590592) + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.ResolutionNotes);
            vals = vals + global::A.OTWB.B(2226) + val;
            cols = cols + global::A.OTWB.B(1590631);
            stringvalue = stringvalue + global::A.OTWB.B(1590666) + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.CreatedBy.ToString(), true);
            vals = vals + global::A.OTWB.B(2226) + val;
            cols = cols + global::A.OTWB.B(1492285);
            stringvalue = stringvalue + global::A.OTWB.B(1492308) + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StaffLoanRequestProcessingException.CreatedOn));
            vals = vals + global::A.OTWB.B(2226) + val;
            cols = cols + global::A.OTWB.B(1492337);
            stringvalue = stringvalue + global::A.OTWB.B(1492360) + val;

            // The last three entries take constant fragments instead of anything from the object,
            // so the caller's values for them are not written on create.
            val = global::A.OTWB.B(1525);
            vals = vals + global::A.OTWB.B(2226) + val;
            cols = cols + global::A.OTWB.B(1492389);
            stringvalue = stringvalue + global::A.OTWB.B(1492412) + val;

            val = global::A.OTWB.B(1525);
            vals = vals + global::A.OTWB.B(2226) + val;
            cols = cols + global::A.OTWB.B(1492441);
            stringvalue = stringvalue + global::A.OTWB.B(1492464) + val;

            val = global::A.OTWB.B(1534);
            vals = vals + global::A.OTWB.B(2226) + val;
            cols = cols + global::A.OTWB.B(1492493);
            stringvalue = stringvalue + global::A.OTWB.B(1492516) + val;

            // The substrings trim the leading separator from each accumulator. The Fields criteria
            // also have one constant fragment replaced by another before Utils.I runs, and the
            // mapped reader rows are returned.
            SqlDataReader drw = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1601548), cols.Substring(2), vals.Substring(2), stringvalue.Substring(2), Fields.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.StaffLoanRequestProcessingException(drw);
        }

        public async static Task<List<StaffLoanRequestProcessingException>> Edit(StaffLoanRequestProcessingException StaffLoanRequestProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(StaffLoanRequestProcessingException, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string cols = "", val = "", val0 = "", Fields = "";
            // The record returned here is the baseline every field is compared against; any
            // exception it throws stops the edit before a change list exists.
            StaffLoanRequestProcessingException m_StaffLoanRequestProcessingException = await CRUD.StaffLoanRequestProcessingExceptionUPDATE(StaffLoanRequestProcessingException);
            // Fields holds only the EntryID condition, which becomes the update criteria after the
            // same trim and replace as in Create.
            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Fields = Fields + global::A.OTWB.B(1492638) + val;


            // New and baseline values are formatted the same way and appended to cols only when
            // the strings differ, reusing the pair fragments Create put in stringvalue. Example:
            // if only ExceptionNotes changed, cols ends as that single fragment plus its value.
            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.StaffLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            val0 = ErpWeb.Services.MyCode.Utils.valNull(m_StaffLoanRequestProcessingException.StaffLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != val0) cols = cols + global::A.OTWB.B(1601501) + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            val0 = ErpWeb.Services.MyCode.Utils.valNull(m_StaffLoanRequestProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != val0) cols = cols + global::A.OTWB.B(1590361) + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StaffLoanRequestProcessingException.DateRaised));
            val0 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(m_StaffLoanRequestProcessingException.DateRaised));
            if (val != val0) cols = cols + global::A.OTWB.B(1590464) + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StaffLoanRequestProcessingException.DateResolved));
            val0 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(m_StaffLoanRequestProcessingException.DateResolved));
            if (val != val0) cols = cols + global::A.OTWB.B(1590524) + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.ExceptionNotes);
            val0 = ErpWeb.Services.MyCode.Utils.valNull(m_StaffLoanRequestProcessingException.ExceptionNotes);
            if (val != val0) cols = cols + global::A.OTWB.B(1590592) + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.ResolutionNotes);
            val0 = ErpWeb.Services.MyCode.Utils.valNull(m_StaffLoanRequestProcessingException.ResolutionNotes);
            if (val != val0) cols = cols + global::A.OTWB.B(1590666) + val;
            // CreatedBy and CreatedOn are never compared, so Edit leaves them as stored; the three
            // fields from here on reuse the fragments Create paired with constant values.
            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.UpdatedBy.ToString(), true);
            val0 = ErpWeb.Services.MyCode.Utils.valNull(m_StaffLoanRequestProcessingException.UpdatedBy.ToString(), true);
            if (val != val0) cols = cols + global::A.OTWB.B(1492412) + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StaffLoanRequestProcessingException.UpdatedOn));
            val0 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(m_StaffLoanRequestProcessingException.UpdatedOn));
            if (val != val0) cols = cols + global::A.OTWB.B(1492464) + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(StaffLoanRequestProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val0 = ErpWeb.Services.MyCode.Utils.valNull(m_StaffLoanRequestProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != val0) cols = cols + global::A.OTWB.B(1492516) + val;

            // No differences means null rather than an empty list, and no update is sent.
            if (cols == "") return null;

            // Utils.K receives the same table fragment as Create, the changed pairs without their
            // leading separator, and the trimmed, replaced EntryID criteria.
            SqlDataReader drw = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(1601548), cols.Substring(2), Fields.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.StaffLoanRequestProcessingException(drw);
        }

        public static async Task<int> Delete(StaffLoanRequestProcessingException StaffLoanRequestProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(StaffLoanRequestProcessingException, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string Fields = "", val = "";
            // The fetched record is never read; awaiting the call still lets any exception it
            // throws cancel the delete.
            StaffLoanRequestProcessingException m_StaffLoanRequestProcessingException = await CRUD.StaffLoanRequestProcessingExceptionUPDATE(StaffLoanRequestProcessingException);
            val = StaffLoanRequestProcessingException.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = global::A.OTWB.B(1525);
            Fields = Fields + global::A.OTWB.B(1492638) + val;

            // Utils.M receives the same table fragment and the same trimmed, replaced EntryID
            // criteria as Edit, and its integer result is returned.
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(1601548), Fields.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
