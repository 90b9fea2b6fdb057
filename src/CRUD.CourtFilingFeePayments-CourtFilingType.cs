/*
 * Reads CourtFilingFeePayments rows and creates CourtFilingType rows.
 * CreateAsync(CourtFilingFeePayments) writes nothing. It reloads the stored payment by EntryID,
 * requires a matching SysRowVersion, runs session and office lookups that can throw when the
 * updater is not the creator, and then returns the stored copy. The read overloads combine a Utils
 * query prefix or CourtFilingFeePayments.ALL with extra conditions and map the reader through DTO.
 * CreateAsync(CourtFilingType) validates the entry, builds four parallel text lists from Utils
 * column and value fragments, and hands them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not the argument, so callers see database values. Failures are
        /// thrown as short code strings such as data_not_found and rowversion_not_match.
        /// </summary>
        public static async Task<CourtFilingFeePayments> CreateAsync(CourtFilingFeePayments U)
        {
            var u = await CourtFilingFeePayments(U.EntryID);
            if (u == null || u.Count != 1) throw new Exception("data_not_found");
            var U2 = u[0];
            if (U2.SysRowVersion != U.SysRowVersion) throw new Exception("rowversion_not_match");
            // Example: UpdatedBy 5 with CreatedBy 5 skips the lookups, while 5 with 8 runs them.
            if (U.UpdatedBy.HasValue && U2.CreatedBy.HasValue && U2.CreatedBy.Value != U.UpdatedBy.Value)
            {
                var Login = await DTO.UserData("A1.UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND A1.SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                " AND A1.CreatedBy=" + U2.CreatedBy.Value + " AND UserEntryID1=" + 1 + " AND OfficeEntryID1=" + 1);
                // The office check runs only when an active, non-deleted login record comes back;
                // otherwise the stored row is returned.
                if (Login != null && Login.Count > 0 && Login[0].IsActive && !Login[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("SELECT IsDemo FROM Office where CreatedBy IN (" + U.UpdatedBy.Value + ", " + U2.CreatedBy.Value + ") ", false, "", "");
                    // Looks up IsDemo for offices created by either user. No rows, or a first row
                    // whose value prints as 1, throws invalid_login. Only the first returned row
                    // is inspected.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") { throw new Exception("invalid_login"); }
                    dt = null;
                }
                Login = null;
            }
            return U2;
        }
        public static async Task<List<CourtFilingFeePayments>> CourtFilingFeePayments()
        {
            var r = await Utils.V(ErpWeb.Services.Models.CourtFilingFeePayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourtFilingFeePayments(r);
        }
        public static async Task<List<CourtFilingFeePayments>> CourtFilingFeePayments(int EID)
        {
            // The id is appended to the Utils.A_CourtFilingFeePayments prefix as invariant digits.
            var r = await Utils.V(Utils.A_CourtFilingFeePayments + EID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CourtFilingFeePayments(r);
        }
        public static async Task<List<CourtFilingFeePayments>> CourtFilingFeePayments(string UserEntryID, string OfficeEntryID)
        {
            // Both ids are spliced into the text as given, with the office condition joined by
            // AND.
            var r = await Utils.V(Utils.A_CourtFilingFeePayments + UserEntryID + " AND A1.OfficeEntryID=" + OfficeEntryID);
            return DTO.CourtFilingFeePayments(r);
        }
        public static async Task<List<CourtFilingFeePayments>> CourtFilingFeePayments(string UserEntryID, int FromTableRow, int PageSize)
        {
            var r = await Utils.V(ErpWeb.Services.Models.CourtFilingFeePayments.ALL(UserEntryID, FromTableRow, PageSize));
            return DTO.CourtFilingFeePayments(r);
        }

        public static async Task<List<CourtFilingFeePayments>> CourtFilingFeePayments(string UserEntryID, string FieldName, int FieldValue, int FromTableRow, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // FieldName must pass IsColumnName. The equality is joined with AND onto the ALL text,
            // with FieldValue as invariant digits.
            var r = await Utils.V(ErpWeb.Services.Models.CourtFilingFeePayments.ALL(UserEntryID, FromTableRow, PageSize) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CourtFilingFeePayments(r);
        }
        public static async Task<List<CourtFilingFeePayments>> CourtFilingFeePayments(string UserEntryID, int FromTableRow, int PageSize, string Search)
        {
            // Search is appended verbatim after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(Search)) throw new Exception("Invalid filter");
            var r = await Utils.V(ErpWeb.Services.Models.CourtFilingFeePayments.ALL(UserEntryID, FromTableRow, PageSize) + Search);
            return DTO.CourtFilingFeePayments(r);
        }
        /// <summary>
        /// Runs Create validation first. Step1 gathers column fragments, Step5 the values, Step6
        /// the column-value pairs, and Step3 the match condition, which uses only FilingTypeFK and
        /// StartDate.
        /// </summary>
        public static async Task<List<CourtFilingType>> CreateAsync(CourtFilingType U)
        {
            await BusinessLogic.ValidateBeforePost(U, Utils.CrudAction.Create);

            string CreateCourtFilingTypeStep1 = "";
            string CreateCourtFilingTypeStep3 = "";
            string CreateCourtFilingTypeStep5 = "";
            string CreateCourtFilingTypeStep6 = "";
            string Value;

            Value = Utils.valNull(U.FilingTypeFK.ToString(CultureInfo.InvariantCulture), true);
            CreateCourtFilingTypeStep3 = CreateCourtFilingTypeStep3 + Utils.A_FilingTypeFK + Value;
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_FilingTypeFK;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_FilingTypeFK + Value;

            Value = Utils.valNull(U.FilingFee.ToString(CultureInfo.InvariantCulture), true);
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_FilingFee;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_FilingFee + Value;

            Value = Utils.valNull(U.CurrencyFK.ToString(), true);
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_CurrencyFK;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_CurrencyFK + Value;

            Value = Utils.valNull(U.FeeFrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_FeeFrequencyFK;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_FeeFrequencyFK + Value;
            
            // StartDate is the second and last part of the match condition, alongside
            // FilingTypeFK.
            Value = Utils.valNull(Utils.ToDateString(U.StartDate));
            CreateCourtFilingTypeStep3 = CreateCourtFilingTypeStep3 + Utils.A_StartDate + Value;
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_StartDate;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_StartDate + Value;

            Value = Utils.valNull(Utils.ToDateString(U.EndDate));
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_EndDate;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_EndDate + Value;

            Value = Utils.valNull(U.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_RevenueFK;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_RevenueFK + Value;

            Value = Utils.valNull(U.PostingChartFK.ToString(), true);
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_PostingChartFK;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_PostingChartFK + Value;

            Value = Utils.valNull(U.IsRestrictedToLawyers.ToString(CultureInfo.InvariantCulture), true);
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_IsRestrictedToLawyers;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_IsRestrictedToLawyers + Value;

            Value = Utils.valNull(U.CreatedBy.ToString(), true);
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_CreatedBy;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_CreatedBy + Value;

            Value = Utils.valNull(Utils.ToDateString(U.CreatedOn));
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_CreatedOn;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_CreatedOn + Value;

            // CreatedFromMachine and CreatedFromRemoteLocation are always written as NULL, and
            // IsActive as 1, whatever the object holds.
            Value = "NULL";
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_CreatedFromMachine;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_CreatedFromMachine + Value;

            Value = "NULL";
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_CreatedFromRemoteLocation;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_CreatedFromRemoteLocation + Value;

            Value = "1";
            CreateCourtFilingTypeStep5 = CreateCourtFilingTypeStep5 + ", " + Value;
            CreateCourtFilingTypeStep1 += Utils.A_IsActive;
            CreateCourtFilingTypeStep6 = CreateCourtFilingTypeStep6 + Utils.V_IsActive + Value;


            // Leading separators are trimmed from each list with Substring, and the A_EntryID
            // fragment in the match condition is replaced by V_EntryID before the call. The
            // returned reader is mapped through DTO.CourtFilingType.
            var r = await Utils.I(Utils.I_CourtFilingType, CreateCourtFilingTypeStep1.Substring(2), CreateCourtFilingTypeStep5.Substring(2), CreateCourtFilingTypeStep6.Substring(2), CreateCourtFilingTypeStep3.Substring(5).Replace(Utils.A_EntryID, Utils.V_EntryID));
            return DTO.CourtFilingType(r);
        }

        
    }
}
