/*
 * Provides part of the CRUD class: lookup overloads and a pre-delete check for
 * AllatiaBankTransVat, plus an insert for AllatiaBankTransWht. Each read builds query text, passes
 * it to Utils.V and maps the result through DTO.AllatiaBankTransVat, so every overload yields a
 * list. The delete check reloads the row by EntryID, compares row versions, then may consult
 * config, user data and one more table query before returning the stored copy. The insert runs
 * BusinessLogic.ValidateBeforePost first, then builds several prefixed strings, one entry per
 * column, and passes them trimmed to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "AllatiaBankTransVat"
        /// <summary>
        /// Returns the stored record only when exactly one row matches EntryID and its
        /// SysRowVersion equals the caller's, and the ownership checks below pass; otherwise it
        /// throws.
        /// </summary>
        public static async Task<AllatiaBankTransVat> DeleteAllatiaBankTransVat(AllatiaBankTransVat oAllatiaBankTransVat)
        {
            var lstAllatiaBankTransVat = await CRUD.AllatiaBankTransVat(oAllatiaBankTransVat.EntryID);
            // Zero rows and duplicate rows both throw, so the caller never gets an ambiguous
            // match.
            if (lstAllatiaBankTransVat == null || lstAllatiaBankTransVat.Count != 1) throw new Exception(A.OTWB.B(1492669));
            var AllatiaBankTransVat = lstAllatiaBankTransVat[0];
            // A differing SysRowVersion means the row changed after the caller read it.
            if (AllatiaBankTransVat.SysRowVersion != oAllatiaBankTransVat.SysRowVersion)
                throw new Exception(A.OTWB.B(1492740));
            // The ownership checks run only when UpdatedBy and CreatedBy are both set and differ;
            // a user acting on their own record, or a record with no creator, goes straight to the
            // return.
            if (oAllatiaBankTransVat.UpdatedBy.HasValue && AllatiaBankTransVat.CreatedBy.HasValue && AllatiaBankTransVat.CreatedBy.Value != oAllatiaBankTransVat.UpdatedBy.Value)
            {
                var lstConfig = await DTO.Config(A.OTWB.B(14533) + oAllatiaBankTransVat.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // Any config row for the updating user lets the call through; only an empty or
                // null result leads to the further checks.
                if (lstConfig == null || lstConfig.Count == 0)
                {
                    var lstUserData = await DTO.UserData($"{A.OTWB.B(393123)}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))}{A.OTWB.B(16392)}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))}{A.OTWB.B(393186)}{AllatiaBankTransVat.CreatedBy.Value.ToString()}{A.OTWB.B(16452)}{(0 + 1).ToString()}{A.OTWB.B(16477)}{1.ToString()}");
                    // The extra query runs only if the user-data lookup, built from the session
                    // values and CreatedBy, returns a first row that is active and not deleted;
                    // otherwise the call proceeds.
                    if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                    {
                        var dt1 = await ErpWeb.Services.MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + oAllatiaBankTransVat.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + AllatiaBankTransVat.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                        // Throws when the query returns no rows or its first cell equals the
                        // A.OTWB.B(1534) text; the || short-circuits, so Rows[0] is read only when
                        // a row exists.
                        if ((dt1 == null || dt1.Rows.Count == 0) || dt1.Rows[0][0].ToString() == A.OTWB.B(1534))
                        {
                            throw new Exception(A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return AllatiaBankTransVat;
        }

        public async static Task<List<AllatiaBankTransVat>> AllatiaBankTransVat()
        {
            // Uses an empty search with the default page number and size, so only that one page
            // comes back.
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankTransVat.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AllatiaBankTransVat(dr);
        }

        public async static Task<List<AllatiaBankTransVat>> AllatiaBankTransVat(int EntryID)
        {
            // InvariantCulture keeps the number free of culture-specific formatting inside the
            // query text.
            var dr = await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(1880975) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AllatiaBankTransVat(dr);
        }

        public async static Task<List<AllatiaBankTransVat>> AllatiaBankTransVat(string RefNumber)
        {
            // RefNumber must either equal the A.OTWB.B(1525) text after lowering or parse as an
            // int; for example "42" passes and "4a" throws. A null RefNumber throws from ToLower
            // before this test.
            if (RefNumber.ToLower() != A.OTWB.B(1525) && !int.TryParse(RefNumber, out _))
            {
                throw new Exception(A.OTWB.B(1881092));
            }
            var dr = await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(1881181) + RefNumber);
            return DTO.AllatiaBankTransVat(dr);
        }

        public async static Task<List<AllatiaBankTransVat>> AllatiaBankTransVat(string SearchData, int CurrentPage, int NumPerPage)
        {
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankTransVat.ALL(SearchData, CurrentPage, NumPerPage));
            return DTO.AllatiaBankTransVat(dr);
        }

        public async static Task<List<AllatiaBankTransVat>> AllatiaBankTransVat(string SearchData, string OrderBy, int OrderDirection, int CurrentPage, int NumPerPage)
        {
            // A non-empty OrderBy may hold only word characters, square brackets, dots, commas and
            // whitespace; "[Name], CreatedOn" passes, "Name()" throws. Null or empty skips the
            // test.
            if (!string.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^[\w\[\]\.,\s]+$"))
                throw new ArgumentException("Invalid sort expression");
            // OrderDirection is appended as a plain integer; its range is not checked here.
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankTransVat.ALL(SearchData, CurrentPage, NumPerPage) + A.OTWB.B(1493668) + OrderBy + A.OTWB.B(1493675) + OrderDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.AllatiaBankTransVat(dr);
        }

        public async static Task<List<AllatiaBankTransVat>> AllatiaBankTransVatAdvanceSearch(string SearchData, int CurrentPage, int NumPerPage, string AdvanceSearchWhereClause)
        {
            // The clause is appended to the base query text only after IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(AdvanceSearchWhereClause)) throw new Exception("Invalid filter");
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankTransVat.ALL(SearchData, CurrentPage, NumPerPage) + AdvanceSearchWhereClause);
            return DTO.AllatiaBankTransVat(dr);
        }

        #endregion
        #region "AllatiaBankTransWht"
        public async static Task<List<AllatiaBankTransWht>> PostAllatiaBankTransWht(AllatiaBankTransWht oAllatiaBankTransWht)
        {
            // Validation comes before any string is built, so a rejected record never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(oAllatiaBankTransWht, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string fieldInserts = "";
            string fieldValues = "";
            string paramValue = "";
            string paramIsNotNull = "";
            string paramList = "";

            // Each column block repeats one pattern: pass the value through valNull, append it to
            // paramIsNotNull and paramList, and add the column text to fieldInserts; block order
            // fixes the column order across all three strings.
            paramValue = ErpWeb.Services.MyCode.Utils.valNull(oAllatiaBankTransWht.Id.ToString(CultureInfo.InvariantCulture), true);
            paramIsNotNull = paramIsNotNull + A.OTWB.B(2226) + paramValue;
            fieldInserts += A.OTWB.B(1877223);
            paramList = paramList + A.OTWB.B(1877232) + paramValue;
            paramValue = ErpWeb.Services.MyCode.Utils.valNull(oAllatiaBankTransWht.AllatiaBankTransId.ToString(CultureInfo.InvariantCulture), true);
            paramIsNotNull = paramIsNotNull + A.OTWB.B(2226) + paramValue;
            fieldInserts += A.OTWB.B(1880743);
            paramList = paramList + A.OTWB.B(1880776) + paramValue;
            paramValue = ErpWeb.Services.MyCode.Utils.valNull(oAllatiaBankTransWht.AllatiaBankTransFK.ToString(CultureInfo.InvariantCulture), true);
            // Only AllatiaBankTransFK is also added to fieldValues, so fieldValues ends up with
            // this single entry.
            fieldValues = fieldValues + A.OTWB.B(1880815) + paramValue;
            paramIsNotNull = paramIsNotNull + A.OTWB.B(2226) + paramValue;
            fieldInserts += A.OTWB.B(1880860);
            paramList = paramList + A.OTWB.B(1880893) + paramValue;
            // A null WhtAmount becomes an empty string before valNull, unlike the non-nullable ids
            // above.
            paramValue = ErpWeb.Services.MyCode.Utils.valNull(oAllatiaBankTransWht.WhtAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            paramIsNotNull = paramIsNotNull + A.OTWB.B(2226) + paramValue;
            fieldInserts += A.OTWB.B(1854632);
            paramList = paramList + A.OTWB.B(1854655) + paramValue;
            // Date fields go through ToDateString and call valNull without the second argument the
            // other fields pass.
            paramValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oAllatiaBankTransWht.DateRemitted));
            paramIsNotNull = paramIsNotNull + A.OTWB.B(2226) + paramValue;
            fieldInserts += A.OTWB.B(1853603);
            paramList = paramList + A.OTWB.B(1853632) + paramValue;
            paramValue = ErpWeb.Services.MyCode.Utils.valNull(oAllatiaBankTransWht.CreatedBy.ToString(), true);
            paramIsNotNull = paramIsNotNull + A.OTWB.B(2226) + paramValue;
            fieldInserts += A.OTWB.B(1492285);
            paramList = paramList + A.OTWB.B(1492308) + paramValue;
            paramValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oAllatiaBankTransWht.CreatedOn));
            paramIsNotNull = paramIsNotNull + A.OTWB.B(2226) + paramValue;
            fieldInserts += A.OTWB.B(1492337);
            paramList = paramList + A.OTWB.B(1492360) + paramValue;
            // The last three columns take fixed values instead of fields from the record.
            paramValue = A.OTWB.B(1525);
            paramIsNotNull = paramIsNotNull + A.OTWB.B(2226) + paramValue;
            fieldInserts += A.OTWB.B(1492389);
            paramList = paramList + A.OTWB.B(1492412) + paramValue;
            paramValue = A.OTWB.B(1525);
            paramIsNotNull = paramIsNotNull + A.OTWB.B(2226) + paramValue;
            fieldInserts += A.OTWB.B(1492441);
            paramList = paramList + A.OTWB.B(1492464) + paramValue;
            paramValue = A.OTWB.B(1534);
            paramIsNotNull = paramIsNotNull + A.OTWB.B(2226) + paramValue;
            fieldInserts += A.OTWB.B(1492493);
            paramList = paramList + A.OTWB.B(1492516) + paramValue;

            // Substring(2) removes the prefix each accumulator gained on its first append, and
            // Substring(5) removes the longer one on fieldValues; each string has at least one
            // entry, so none is empty here. Replace then swaps one fixed text for another in
            // fieldValues.
            var dr = await ErpWeb.Services.MyCode.Utils.I(A.OTWB.B(1881313), fieldInserts.Substring(2), paramIsNotNull.Substring(2), paramList.Substring(2), fieldValues.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            // The result from Utils.I is mapped through DTO.AllatiaBankTransWht into the returned
            // list.
            return DTO.AllatiaBankTransWht(dr);
        }
        #endregion
    }
}
