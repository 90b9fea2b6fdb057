/*
 * Verifies, reads and filters CorporateFinancialDetails rows, and creates CorporateIdentification
 * rows. CorporateFinancialDetailsCheck is called by the update and delete methods for details. It
 * reloads the stored row by EntryID, enforces an equal SysRowVersion, and applies a role check and
 * a maker-checker stored procedure when the editor is not the creator. Read overloads build SQL
 * text, either raw or from CorporateFinancialDetails.ALL, and guard caller-supplied pieces with
 * IsColumnName, IsFilterCondition or integer parsing. CreateCorporateIdentification builds the
 * same four parallel lists used by the other create methods and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<CorporateFinancialDetails> CorporateFinancialDetailsCheck(CorporateFinancialDetails PT)
        {
            // get old data
            var oldCorporateFinancialDetails = await CRUD.CorporateFinancialDetails(PT.EntryID);
            // Exactly one stored row must be found; null or any other count throws.
            if (oldCorporateFinancialDetails == null || oldCorporateFinancialDetails.Count != 1) { throw new Exception("CorporateFinancialDetails Not Found"); }
            var CorporateFinancialDetails = oldCorporateFinancialDetails[0];
            // A SysRowVersion different from the stored one means the caller's copy is stale, so
            // the save is refused.
            if (CorporateFinancialDetails.SysRowVersion != PT.SysRowVersion) { throw new Exception("The record you are editing has already been modified by another user. Changes cannot be saved."); }
            // Test if the person authorizing Edit is same that created the record
            if (PT.UpdatedBy != null & CorporateFinancialDetails.CreatedBy != null && (CorporateFinancialDetails.CreatedBy.Value != PT.UpdatedBy.Value))
            {
                // get roles of the person trying to authorize
                var _UserRoles = await DTO.Config("SELECT [ERP].[tblERPUserRoles].[RoleFK], [ERP].[tblERPUserRoles].[UserFK] FROM [ERP].[tblERPUserRoles] Inner Join [ERP].[tblERPRole] ON [ERP].[tblERPUserRoles].[RoleFK] = [ERP].[tblERPRole].[EntryID] WHERE [ERP].[tblERPUserRoles].[UserFK] = " + PT.UpdatedBy.Value.ToString() + " Order By [ERP].[tblERPRole].[Sequence]");
                // Any role row for the editor returns the stored row at once, skipping the creator
                // lookup and the maker-checker call.
                if (_UserRoles != null && _UserRoles.Count > 0) { return CorporateFinancialDetails; }

                // get the creator of the record
                var _CreatorData = await DTO.UserData("EXEC [ERP].[stp_ERPUserData] @LoginUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @UserFK=" + CorporateFinancialDetails.CreatedBy.Value.ToString() + ", @IsActive=" + 1.ToString() + ", @IsApproved=" + 1.ToString());

                // The maker-checker procedure is consulted only when the creator is found, active
                // and not deleted. Otherwise the stored row is returned without it.
                if (_CreatorData != null && _CreatorData.Count > 0 && _CreatorData[0].IsActive && !_CreatorData[0].IsDeleted)
                {
                    DataTable dtloginUser = await Utils.GetDTAsync("EXEC [ERP].[stp_ERPCheckMakerChecker] " + PT.UpdatedBy.Value.ToString() + ", " + CorporateFinancialDetails.CreatedBy.Value.ToString() + ", 'CorporateFinancialDetails'", false, "", "");

                    // Here the refusal value is "1", unlike the "0" tested by CanEditRecordOf for
                    // CorporateFinancial. A missing table or no rows also throws.
                    if (dtloginUser == null || dtloginUser.Rows.Count == 0 || dtloginUser.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("This entry was not created by you; hence can not be similarly checked/verified by you.");
                    }
                }
            }
            return CorporateFinancialDetails;
        }

        public static async Task<List<CorporateFinancialDetails>> CorporateFinancialDetails()
        {
            // An empty filter with the default page number and size returns the default first
            // page.
            var reader = await Utils.V(ErpWeb.Services.Models.CorporateFinancialDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CorporateFinancialDetails(reader);
        }

        public static async Task<List<CorporateFinancialDetails>> CorporateFinancialDetails(int CorporateFinancialDetailsId)
        {
            // The EntryID int is formatted with the invariant culture and placed after the stored
            // procedure name in the same command text.
            var reader = await Utils.V("EXEC ERP.stp_BackEndProcessCallOnly Select * From [ERP].[tblERPCorporateFinancialDetails] Where [EntryID]=" + CorporateFinancialDetailsId.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateFinancialDetails(reader);
        }

        public static async Task<List<CorporateFinancialDetails>> CorporateFinancialDetails(string FilterType, string FilterValue)
        {
            // Each argument must be "0" or parse as int. For example, "0" and "0" build "Where
            // 0=0", which places no condition on the rows.
            if (FilterType.ToLower() != "0" && !int.TryParse(FilterType, out _)) { throw new Exception("Invalid Filter1 value passed"); }
            if (FilterValue.ToLower() != "0" && !int.TryParse(FilterValue, out _)) { throw new Exception("Invalid Filter2 value passed"); }

            var reader = await Utils.V(@"EXEC ERP.stp_BackEndProcessCallOnly Select * From [ERP].[tblERPCorporateFinancialDetails] Where " + FilterType + "=" + FilterValue);
            return DTO.CorporateFinancialDetails(reader);
        }


        public static async Task<List<CorporateFinancialDetails>> CorporateFinancialDetails(string FilterType, int FilterValue, int FilterValue2)
        {

            // The filter values go straight to CorporateFinancialDetails.ALL without any check in
            // this method.
            var reader = await Utils.V(ErpWeb.Services.Models.CorporateFinancialDetails.ALL(FilterType, FilterValue, FilterValue2));
            return DTO.CorporateFinancialDetails(reader);
        }

        public static async Task<List<CorporateFinancialDetails>> CorporateFinancialDetails(string FilterType, string QueryField, int QueryValue, int FilterValue, int FilterValue2)
        {
            // QueryField is placed in the SQL as a column name, so it must pass IsColumnName. For
            // example, "Amount" and 100 append " And Amount=100".
            if (!IsColumnName(QueryField)) throw new ArgumentException("Invalid column name.", nameof(QueryField));
            var reader = await Utils.V(ErpWeb.Services.Models.CorporateFinancialDetails.ALL(FilterType, FilterValue, FilterValue2) + " And " + QueryField + "=" + QueryValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateFinancialDetails(reader);
        }

        public static async Task<List<CorporateFinancialDetails>> CorporateFinancialDetails(string FilterType, int FilterValue, int FilterValue2, string QueryString)
        {
            // QueryString is appended raw after the ALL output, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(QueryString)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.CorporateFinancialDetails.ALL(FilterType, FilterValue, FilterValue2) + QueryString);
            return DTO.CorporateFinancialDetails(reader);
        }

        public static async Task<List<CorporateIdentification>> CreateCorporateIdentification(CorporateIdentification Identification)
        {
            await BusinessLogic.ValidateBeforePost(Identification, Utils.CrudAction.Create);

            // Fields, Values and FieldValues grow in the same column order. Filter holds only the
            // match condition.
            string Fields = "";
            string Filter = "";
            string Value = "";
            string Values = "";
            string FieldValues = "";

            Value = Utils.valNull(Identification.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // Filter gets four columns: CorporateFK, IdentificationTypeFK, IssuedDate and
            // StateOfIssue.
            Filter = Filter + " AND [CorporateFK]=" + Value;
            Values = Values + ", " + Value;
            Fields += ", [CorporateFK]";
            FieldValues = FieldValues + ", [CorporateFK]=" + Value;

            Value = Utils.valNull(Identification.IdentificationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            Filter = Filter + " AND [IdentificationTypeFK]=" + Value;
            Values = Values + ", " + Value;
            Fields += ", [IdentificationTypeFK]";
            FieldValues = FieldValues + ", [IdentificationTypeFK]=" + Value;

            Value = Utils.valNull(Identification.IssuedBy.ToString(), true);
            Values = Values + ", " + Value;
            Fields += ", [IssuedBy]";
            FieldValues = FieldValues + ", [IssuedBy]=" + Value;

            Value = Utils.valNull(Identification.RefCode);
            Values = Values + ", " + Value;
            Fields += ", [RefCode]";
            FieldValues = FieldValues + ", [RefCode]=" + Value;

            Value = Utils.valNull(Utils.ToDateString(Identification.IssuedDate));
            Filter = Filter + " AND [IssuedDate]=" + Value;
            Values = Values + ", " + Value;
            Fields += ", [IssuedDate]";
            FieldValues = FieldValues + ", [IssuedDate]=" + Value;

            Value = Utils.valNull(Utils.ToDateString(Identification.ExpiryDate));
            Values = Values + ", " + Value;
            Fields += ", [ExpiryDate]";
            FieldValues = FieldValues + ", [ExpiryDate]=" + Value;

            Value = Utils.valNull(Identification.StateOfIssue.ToString(), true);
            Filter = Filter + " AND [StateOfIssue]=" + Value;
            Values = Values + ", " + Value;
            Fields += ", [StateOfIssue]";
            FieldValues = FieldValues + ", [StateOfIssue]=" + Value;

            Value = Utils.valNull(Identification.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Fields += ", [CreatedBy]";
            FieldValues = FieldValues + ", [CreatedBy]=" + Value;

            Value = Utils.valNull(Utils.ToDateString(Identification.CreatedOn));
            Values = Values + ", " + Value;
            Fields += ", [CreatedOn]";
            FieldValues = FieldValues + ", [CreatedOn]=" + Value;

            // A new identification always starts with IsDeleted 0, IsActive 0 and SysRowVersion 1.
            Value = "0";
            Values = Values + ", " + Value;
            Fields += ", [IsDeleted]";
            FieldValues = FieldValues + ", [IsDeleted]=" + Value;

            Value = "0";
            Values = Values + ", " + Value;
            Fields += ", [IsActive]";
            FieldValues = FieldValues + ", [IsActive]=" + Value;

            Value = "1";
            Values = Values + ", " + Value;
            Fields += ", [SysRowVersion]";
            FieldValues = FieldValues + ", [SysRowVersion]=" + Value;

            // Substring(2) removes the leading ", " from the lists, and Substring(5) removes " AND
            // " from Filter. Any "=NULL" becomes an IS NULL test.
            var reader = await Utils.I("[ERP].[tblERPCorporateIdentification]", Fields.Substring(2), Values.Substring(2), FieldValues.Substring(2), Filter.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.CorporateIdentification(reader);
        }
    }
}
