/*
 * Reads discount types and inspection type fees from the database as SQL text and maps the result
 * sets into model lists through DTO. Every read goes through GetRSAsync, and the DiscountType
 * overloads differ only in how the query text is built: default paging, caller paging, a search
 * phrase, or a filter checked by IsFilterCondition. Edit does not write anything. It re-reads the
 * stored record, checks its row version and applies creator-only permission rules, then returns
 * the stored copy. Create validates a fee and builds column, value, assignment and key strings
 * that it hands to Utils.I.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region DiscountType

        /// <summary>
        /// Returns the default page of discount types: ALL gets an empty ordering text plus the
        /// shared default page number and size, and DTO.DiscountType maps the result set.
        /// </summary>
        public static async Task<List<DiscountType>> DiscountType()

        {
            return DTO.DiscountType(await GetRSAsync(ErpWeb.Services.Models.DiscountType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));

        }

        public static async Task<List<DiscountType>> DiscountType(string searchPhrase)

        {
            // The phrase "0" is allowed at any length, and any other phrase over 150 characters is
            // rejected before a query is built. For example, a 151-character phrase throws, while
            // "0" or a 150-character phrase goes on. ToLower does not change "0", so this test is
            // in effect an exact match.
            if (searchPhrase.ToLower() != "0" && searchPhrase.Length > 150)
            {
                throw new Exception("Search phrase is too long.");
            }

            // The phrase is passed to SearchDiscountType unchanged; this method does no trimming
            // or quoting.
            return DTO.DiscountType(await GetRSAsync(ErpWeb.Services.Models.DiscountType.SearchDiscountType(searchPhrase)));

        }

        /// <summary>
        /// Passes the caller's ordering and paging straight to ALL, unlike the parameterless
        /// overload, which uses the shared defaults.
        /// </summary>
        public static async Task<List<DiscountType>> DiscountType(string OrderBy, int StartIndex, int pageSize)

        {
            return DTO.DiscountType(await GetRSAsync(ErpWeb.Services.Models.DiscountType.ALL(OrderBy, StartIndex, pageSize)));

        }

        public static async Task<List<DiscountType>> DiscountType(string OrderBy, string DESC, int Value, int StartIndex, int pageSize)

        {
            // DESC and Value are appended after ALL's text, each preceded by a space. For example,
            // Value 25 gives ALL's text + " " + DESC + " 25". Value is formatted with the
            // invariant culture, so the digits do not depend on the server culture.
            return DTO.DiscountType(await GetRSAsync(ErpWeb.Services.Models.DiscountType.ALL(OrderBy, StartIndex, pageSize) + " " + DESC + " " + Value.ToString(CultureInfo.InvariantCulture)));

        }

        public static async Task<List<DiscountType>> DiscountType(string OrderBy, int StartIndex, int pageSize, string searchPhrase)

        {
            // searchPhrase is appended to the query with no separator, so IsFilterCondition must
            // accept it first, or this throws before any query runs. An accepted phrase has to
            // bring its own leading space or keyword.
            if (!IsFilterCondition(searchPhrase)) throw new Exception("Invalid filter");
            return DTO.DiscountType(await GetRSAsync(ErpWeb.Services.Models.DiscountType.ALL(OrderBy, StartIndex, pageSize) + searchPhrase));

        }

        /// <summary>
        /// A primary-key lookup still returns a list; Edit treats exactly one element as "found".
        /// </summary>
        public static async Task<List<DiscountType>> DiscountType(int EntryID)

        {
            return DTO.DiscountType(await GetRSAsync(ErpWeb.Services.Models.DiscountType.ByPK(EntryID)));

        }

        /// <summary>
        /// Runs the pre-edit checks and returns the stored record, not C. It re-reads the row,
        /// rejects a stale SysRowVersion and, when someone other than the creator is editing,
        /// applies the creator-only rules. No values from C are written.
        /// </summary>
        public static async Task<DiscountType> Edit(DiscountType C)
        {
            DiscountType x;
            List<DiscountType> DSAll;
            try
            {
                DSAll = await CRUD.DiscountType(C.EntryID);
                // Zero rows and more than one row are both reported as "not found".
                if (DSAll == null || DSAll.Count != 1)
                {
                    throw new Exception("Record not found.");
                }

                x = DSAll[0];
                // Optimistic concurrency: the version the client read must equal the current one.
                // A mismatch means another save happened in between, and nothing further is
                // checked.
                if (x.SysRowVersion != C.SysRowVersion)
                {
                    throw new Exception("Record already updated by another user, changes not saved.");
                }

                // The creator rules run only when both ids are present and differ. A request
                // without UpdatedBy, or a record without CreatedBy, goes straight to returning x.
                if (C.UpdatedBy.HasValue && x.CreatedBy.HasValue && x.CreatedBy.Value != C.UpdatedBy.Value)
                {
                    // The editor's UpdatedBy id is used as the config EntryID. If any row comes
                    // back, the checks stop and the stored record is returned without the
                    // permission queries below.
                    List<Config> DS = await DTO.Config("select value from config where entryid=" + C.UpdatedBy.Value.ToString() + " and name='CreatorOnlyEditDelete'");
                    if (DS != null && DS.Count > 0)
                    {
                        return x;
                    }

                    // Looks for a userdatalist entry that ties the current session's user and
                    // session id to the record's creator on the DiscountType screen. Missing
                    // session values fall back to "0".
                    var SYSDS = await DTO.UserData("select userdatalist.* from userdatalist where userentryid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and sessionid=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " and dataentryid=" + x.CreatedBy.Value.ToString() + " and screenid=" + Screens.DiscountType.ToString() + " and USERDATALIST.DataTypeID=" + UserDataTypes.UserEntries.ToString());
                    // The reporting permission check runs only when the first entry is active and
                    // not deleted; otherwise the edit goes on without it.
                    if (SYSDS != null && SYSDS.Count > 0 && SYSDS[0].IsActive == true && SYSDS[0].IsDeleted == false)
                    {
                        DataTable DT = await MyCode.Utils.GetDTAsync("select count(*) from reporting.userdatalists where reportid=" + DBReports.Screens.DiscountType + " and userentryid=" + C.UpdatedBy.Value.ToString() + " and dataentryid=" + x.CreatedBy.Value.ToString());
                        // No table, no rows or a count of "0" all mean there is no grant covering
                        // this creator, so the edit is refused.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You do not have permission to edit record created by user ID no.");
                        }

                        DT = null;
                    }

                    DS = null;
                    SYSDS = null;
                }

            }
            catch (Exception ex)
            {
                // Setting ex to null does not change what the bare throw rethrows: the caught
                // exception goes to the caller with its original stack trace.
                ex = null;
                DSAll = null;
                x = null;
                throw;
            }

            DSAll = null;
            return x;
        }

        #endregion
        #region InspectionTypeFees

        /// <summary>
        /// Reads every fee row through ALL, which takes no paging arguments here, unlike the
        /// DiscountType reads.
        /// </summary>
        public static async Task<List<InspectionTypeFees>> InspectionTypeFees()

        {
            return DTO.InspectionTypeFees(await GetRSAsync(ErpWeb.Services.Models.InspectionTypeFees.ALL()));
        }

        public static async Task<List<InspectionTypeFees>> InspectionTypeFees(int EntryID)

        {
            return DTO.InspectionTypeFees(await GetRSAsync(ErpWeb.Services.Models.InspectionTypeFees.ByPK(EntryID)));

        }


        /// <summary>
        /// Returns one page of fees for either active or inactive rows, with Searchtxt joined onto
        /// the WHERE clause. Each returned row also carries TotalRecords and TotalActive for the
        /// whole filtered set, not just the page.
        /// </summary>
        public static async Task<List<InspectionTypeFees>> getInspectionTypeFees(string InspectionTypeFK, string FinanceChargeFK, string chkActive, int pageNo, string Searchtxt, int pageSize)
        {
            // Page bounds with row numbers starting at 1. For pageSize 10: page 1 gives from 0 and
            // to 10 (rows 1–10); page 2 gives from 10+1 = 11 and to 20 (rows 11–20). Page 0 gives
            // from −10 and to 0, so no rows match.
            int fromRecord = (pageNo * pageSize) - pageSize;
            int toRecord = pageNo * pageSize;
            if (pageNo == 1)
            {
                fromRecord = 0;
            }

            if (pageNo > 1)
            {
                toRecord = pageNo * pageSize;
                fromRecord = fromRecord + 1;
            }
            // The inner query joins each fee to its lookups and accounts. It numbers rows by
            // EntryID and computes both totals with window functions before the outer WHERE keeps
            // only rows in the page range. The listitems conditions sit in the WHERE, so fees
            // without a matching listitem row are dropped despite the LEFT JOIN. IsActive is '1'
            // only when chkActive is exactly "1", else '0', which makes TotalActive equal
            // TotalRecords or 0. Searchtxt follows the closing quote directly, so it must be empty
            // or start with a connective.
            string SQL = "SELECT TB.rn, TB.EntryID, TB.InspectionTypeEntryID, TB.InspectionType, TB.Name, TB.FeeFrequencyEntryID, TB.FeeFrequency, " +
              " TB.ParameterID, TB.Parameters, TB.CurrencyID, TB.CurrencyAbbr, TB.CurrencySymbol, TB.InspectionFee, TB.SortOrder, TB.IsActive, TB.StartDate, TB.EndDate, TB.SysRowVersion, " +
                " TB.RevenueFK, TB.RevenueAccountingSubCode, TB.RevenueDescription,  " +
                " TB.RevenueifferedChartOfAccountFK, TB.RevenueDifferedAccountingSubCode, TB.RevenueDifferedDescription, " +
                " TB.PostingChartFK, TB.PostingAccountingSubCode, TB.PostingDescription, " +
                " TB.RegistrationFK, TB.FinancingRegAccountingSubCode, TB.FinancingRegDescription, " +
                " TB.AmortizationFK, TB.FinAccountingSubCode, TB.FinDescription,  " +
                " TB.RegNotRegFK, TB.RegNotRegisteredAccountingSubCode," +
                " TB.RegNotRegisteredDescription,  " +
                " TB.FinReceivableChartFK, TB.FinReceivableAccountingSubCode, TB.FinReceivableDescription,  " +
                " TB.VATType, TB.VATTypeAbbreviation, TB.VatTypeDescription, TB.CreatedByName," +
                " TB.CreatedOn, TB.UpdatedByName, TB.UpdatedOn, TB.TotalRecords, TB.TotalActive FROM (SELECT inspectiontypefees.EntryID, inspectiontypefees.InspectionTypeFK AS InspectionTypeEntryID, InspectionType1.Name AS InspectionType, " +
                " inspectiontypefees.Name, inspectiontypefees.FeeFrequencyFK AS FeeFrequencyEntryID, FeeFrequency1.Name AS FeeFrequency, FeeFrequency1.ParameterID, ListItems.Value AS Parameters, inspectiontypefees.CurrencyFK AS CurrencyID," +
                " currency1.Name AS CurrencyAbbr, currency1.Symbol AS CurrencySymbol, inspectiontypefees.InspectionFee, inspectiontypefees.SortOrder, inspectiontypefees.IsActive, inspectiontypefees.StartDate, inspectiontypefees.EndDate, " +
                " inspectiontypefees.SysRowVersion, " +
                " inspectiontypefees.RevenueFK, ChartofaccountRevenue1.AccountingSubCode AS RevenueAccountingSubCode, ChartofaccountRevenue1.Description AS RevenueDescription, " +
                " inspectiontypefees.PrepaidChartFK  AS RevenueifferedChartOfAccountFK, " +
                " ChartofaccountRevenue2.AccountingSubCode AS RevenueDifferedAccountingSubCode, ChartofaccountRevenue2.Description AS RevenueDifferedDescription,  " +
                " inspectiontypefees.PostingChartFK, ChartofaccountPosting1.AccountingSubCode AS PostingAccountingSubCode, ChartofaccountPosting1.Description AS PostingDescription,  " +
                " inspectiontypefees.RegistrationFK, ChartofaccountFinRegistered1.AccountingSubCode AS FinancingRegAccountingSubCode, ChartofaccountFinRegistered1.Description AS FinancingRegDescription,  " +
                " inspectiontypefees.AmortizationFK, ChartofaccountFinDeferred1.AccountingSubCode AS FinAccountingSubCode, ChartofaccountFinDeferred1.Description AS FinDescription,  " +
                " inspectiontypefees.RegNotRegFK, ChartofaccountFinNotRegistered1.AccountingSubCode AS RegNotRegisteredAccountingSubCode, ChartofaccountFinNotRegistered1.Description AS RegNotRegisteredDescription,  " +
                " inspectiontypefees.FinReceivableChartFK, ChartofaccountFinReceivable1.AccountingSubCode AS FinReceivableAccountingSubCode, ChartofaccountFinReceivable1.Description AS FinReceivableDescription,  " +
                " inspectiontypefees.VATTypeFK, vattype.abbreviation AS VATTypeAbbreviation, vattype.Description AS VatTypeDescription, inspectiontypefees.CreatedByFK," +
                " userdata4.Name AS CreatedByName, inspectiontypefees.CreatedOn, inspectiontypefees.UpdatedByFK, userdata3.Name AS UpdatedByName, inspectiontypefees.UpdatedOn, Count(*) Over () AS TotalRecords, Sum( 1  * Case When inspectiontypefees.IsActive = 1 Then 1 else 0 End) Over () TotalActive, " +
                " row_number() Over(Order By inspectiontypefees.EntryID) rn FROM dbo.inspectiontypefees " +
                " LEFT OUTER JOIN dbo.vattype ON inspectiontypefees.VATTypeFK = vattype.EntryID" +

                " LEFT OUTER JOIN dbo.ChartofaccountDeferred AS ChartofaccountFinDeferred1 ON inspectiontypefees.AmortizationFK = ChartofaccountFinDeferred1.EntryID" +
                " LEFT OUTER JOIN dbo.ChartofaccountFinNotRegistered AS ChartofaccountFinNotRegistered1 ON inspectiontypefees.RegNotRegFK = ChartofaccountFinNotRegistered1.EntryID" +

                " LEFT OUTER JOIN dbo.ChartofaccountFinReceivable AS ChartofaccountFinReceivable1 ON inspectiontypefees.FinReceivableChartFK = ChartofaccountFinReceivable1.EntryID" +

                " LEFT OUTER JOIN dbo.ChartofaccountFinRegistered AS ChartofaccountFinRegistered1 ON inspectiontypefees.RegistrationFK = ChartofaccountFinRegistered1.EntryID" +

                " LEFT OUTER JOIN dbo.inspectiontypes AS InspectionType1 ON inspectiontypefees.InspectionTypeFK = InspectionType1.EntryID" +

                " LEFT OUTER JOIN dbo.ChartofaccountPosting AS ChartofaccountPosting1 ON inspectiontypefees.PostingChartFK = ChartofaccountPosting1.EntryID" +

                " LEFT OUTER JOIN dbo.ChartofaccountRevenue AS ChartofaccountRevenue1 ON inspectiontypefees.RevenueFK = ChartofaccountRevenue1.EntryID" +

                " LEFT OUTER JOIN dbo.ChartofaccountRevenue AS ChartofaccountRevenue2 ON inspectiontypefees.PrepaidChartFK = ChartofaccountRevenue2.EntryID" +

                " LEFT OUTER JOIN dbo.currency AS currency1 ON inspectiontypefees.CurrencyFK = currency1.EntryID" +

                " LEFT OUTER JOIN dbo.feefrequency AS FeeFrequency1 ON inspectiontypefees.FeeFrequencyFK = FeeFrequency1.EntryID" +

                " LEFT OUTER JOIN dbo.listitem AS ListItems ON (FeeFrequency1.ParameterID = ListItems.ParameterID  And FeeFrequency1.ListItemID = listitems.ListItemID)" +

                " LEFT OUTER JOIN dbo.userdata AS userdata2 ON inspectiontypefees.ApprovedByFK = userdata2.entryid" +
                " LEFT OUTER JOIN dbo.userdata AS userdata3 ON inspectiontypefees.UpdatedByFK = userdata3.entryid" +
                " LEFT OUTER JOIN dbo.userdata AS userdata4 ON inspectiontypefees.CreatedByFK = userdata4.entryid" +
                " WHERE listitems.ParameterID = 57 AND listitems.LanguageID = 1 AND inspectiontypefees.IsActive = '" + (chkActive == "1" ? "1" : "0") + "'" + Searchtxt + "" +
                ") TB Where rn BETWEEN " + fromRecord + " AND " + toRecord + "";


            // DTO.InspectionTypeFees maps the page rows, and each row keeps its rn and totals.
            return DTO.InspectionTypeFees(await GetRSAsync(SQL));
        }


        public static async Task<List<InspectionTypeFees>> Create(InspectionTypeFees C)
        {
            // Validation comes first, so a rejected entity throws before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Create);
            string F;
            string I = "";
            string V = "";
            string R = "";
            string PK = "";

            // Each block appends the same formatted value F to V (after FCV), its column name to R
            // and "Column=F" to I. R and V must keep matching positions, so add or reorder all
            // three appends together.
            F = valNull(C.InspectionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            // InspectionTypeFK and StartDate are the only fields also added to PK, so together
            // they form the key condition.
            PK = PK + " and InspectionTypeFK=" + F;
            V = V + MyCode.Utils.FCV + F;
            R = R + ", InspectionTypeFK";
            I = I + ", InspectionTypeFK=" + F;

            F = valNull(C.InspectionFee.ToString(CultureInfo.InvariantCulture), true);
            V = V + MyCode.Utils.FCV + F;
            R = R + ", InspectionFee";
            I = I + ", InspectionFee=" + F;

            F = valNull(C.CurrencyFK.ToString(), true);
            V = V + MyCode.Utils.FCV + F;
            R = R + ", CurrencyFK";
            I = I + ", CurrencyFK=" + F;

            F = valNull(C.FeeFrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            V = V + MyCode.Utils.FCV + F;
            R = R + ", FeeFrequencyFK";
            I = I + ", FeeFrequencyFK=" + F;

            // Dates go through ToDateString before valNull and are called without the second
            // argument that the numeric fields pass.
            F = valNull(ToDateString(C.StartDate));
            PK = PK + " and StartDate=" + F;
            V = V + MyCode.Utils.FCV + F;
            R = R + ", StartDate";
            I = I + ", StartDate=" + F;

            F = valNull(ToDateString(C.EndDate));
            V = V + MyCode.Utils.FCV + F;
            R = R + ", EndDate";
            I = I + ", EndDate=" + F;

            F = valNull(C.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
            V = V + MyCode.Utils.FCV + F;
            R = R + ", RevenueFK";
            I = I + ", RevenueFK=" + F;

            F = valNull(C.PostingChartFK.ToString(), true);
            V = V + MyCode.Utils.FCV + F;
            R = R + ", PostingChartFK";
            I = I + ", PostingChartFK=" + F;

            F = valNull(C.CreatedBy.ToString(), true);
            V = V + MyCode.Utils.FCV + F;
            R = R + ", CreatedBy";
            I = I + ", CreatedBy=" + F;

            F = valNull(ToDateString(C.CreatedOn));
            V = V + MyCode.Utils.FCV + F;
            R = R + ", CreatedOn";
            I = I + ", CreatedOn=" + F;

            // ApprovedByFK, IsApproved and IsDeleted always start as 0, whatever C holds.
            F = "0";
            V = V + MyCode.Utils.FCV + F;
            R = R + ", ApprovedByFK";
            I = I + ", ApprovedByFK=" + F;

            F = "0";
            V = V + MyCode.Utils.FCV + F;
            R = R + ", IsApproved";
            I = I + ", IsApproved=" + F;

            F = "0";
            V = V + MyCode.Utils.FCV + F;
            R = R + ", IsDeleted";
            I = I + ", IsDeleted=" + F;

            // Substring(2) drops the leading ", " from R and I. PK.Substring(5) drops the leading
            // " and ", and the Replace makes the remaining joiners upper case. For example, " and
            // InspectionTypeFK=3 and StartDate=X" becomes "InspectionTypeFK=3 AND StartDate=X".
            return DTO.InspectionTypeFees(await GetRSAsync(MyCode.Utils.I("InspectionTypeFees", R.Substring(2), V.Substring(2), I.Substring(2), PK.Substring(5).Replace(" and ", " AND "))));
        }



        #endregion
    }
}
