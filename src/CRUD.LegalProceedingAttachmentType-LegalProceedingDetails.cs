/*
 * Reads attachment types in several ways: all of them, by ID, by name, and by page with search and
 * sort text. It also guards changes to a type and inserts proceeding detail rows. Each read builds
 * SQL text, runs it through Utils.V and converts the reader with a DTO method. The guard method
 * loads the non-deleted row by ID, checks its version, and runs cross-user checks against config,
 * login and report-permission data. Free sort text passes through SafeSortString, which strips all
 * but a small set of characters before joining.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns the first page of all types, using an empty search and the Utils default page
        /// number and size.
        /// </summary>
        public static async Task<List<LegalProceedingAttachmentType>> LegalProceedingAttachmentType()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LegalProceedingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LegalProceedingAttachmentType(dr);
        }


        public static async Task<List<LegalProceedingAttachmentType>> LegalProceedingAttachmentType(int EntryID)
        {
            // Only rows with IsDeleted=0 are returned, so a soft-deleted type gives an empty list;
            // the ID is formatted with invariant culture.
            SqlDataReader dr = await Utils.V($"SELECT * FROM LegalProceedingAttachmentType WHERE IsDeleted=0 AND EntryID = {EntryID.ToString(CultureInfo.InvariantCulture)}");
            return DTO.LegalProceedingAttachmentType(dr);
        }


        public static async Task<List<LegalProceedingAttachmentType>> LegalProceedingAttachmentType(string EntNo)
        {
            // EntNo longer than 150 characters is rejected unless it is the null marker; a null
            // argument fails at ToLower.
            if (EntNo.ToLower() != "null" && EntNo.Length > 150)
            {
                throw new Exception("Invalid input.");
            }
            // The literal "null" in any letter case becomes "EntryName IS NULL", because "= NULL"
            // never matches in SQL. Any other text is compared after Utils.SingleQuotesExceptNull.
            SqlDataReader dr = await Utils.V($"SELECT * FROM LegalProceedingAttachmentType WHERE IsDeleted=0 AND EntryName{(EntNo.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(EntNo))}");
            return DTO.LegalProceedingAttachmentType(dr);
        }


        public static async Task<List<LegalProceedingAttachmentType>> LegalProceedingAttachmentTypeV(string searchStringParameters, int PageNoParameter, int RowsPerPageParameter)
        {
            // Passes the search text and paging values unchanged to
            // LegalProceedingAttachmentType.ALL.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LegalProceedingAttachmentType.ALL(searchStringParameters, PageNoParameter, RowsPerPageParameter));
            return DTO.LegalProceedingAttachmentType(dr);
        }


        public static async Task<List<LegalProceedingAttachmentType>> LegalProceedingAttachmentTypeW(string Search, string SortString, int LanguageFK, int PageNoParameter, int RowsPerPageParameter)
        {
            // Adds " ORDER BY ", the filtered sort text, a comma and LanguageFK as a number, which
            // SQL reads as a column position. SortString "Name DESC" with LanguageFK 3 sorts by
            // Name descending, then by the third selected column.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LegalProceedingAttachmentType.ALL(Search, PageNoParameter, RowsPerPageParameter) + " ORDER BY " + SafeSortString(SortString) + ", " + LanguageFK.ToString(CultureInfo.InvariantCulture));
            return DTO.LegalProceedingAttachmentType(dr);
        }


        public static async Task<List<LegalProceedingAttachmentType>> LegalProceedingAttachmentTypeX(string search, int PageNoParameter, int RowsPerPageParameter, string SortString)
        {
            // Appends the filtered sort text with no keyword, so SortString must carry its own
            // clause; " ORDER BY Name" passes the filter intact.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LegalProceedingAttachmentType.ALL(search, PageNoParameter, RowsPerPageParameter) + SafeSortString(SortString));
            return DTO.LegalProceedingAttachmentType(dr);
        }




        /// <summary>
        /// Run before a change: the type must appear once among non-deleted rows, carry the
        /// caller's SysRowVersion and pass the cross-user checks below; the stored row is returned.
        /// </summary>
        public static async Task<LegalProceedingAttachmentType> LegalProceedingAttachmentType(LegalProceedingAttachmentType C)
        {
            List<LegalProceedingAttachmentType> ExistingLegalProceedingAttachmentType = await LegalProceedingAttachmentType(C.EntryID);
            if (ExistingLegalProceedingAttachmentType == null || ExistingLegalProceedingAttachmentType.Count != 1) throw new Exception("Cannot proceed as this LegalProceedingAttachmentType is not available in the system.");
            var existing = ExistingLegalProceedingAttachmentType[0];
            // A version mismatch means the row changed after the caller read it, so the operation
            // stops instead of overwriting it.
            if (existing.SysRowVersion != C.SysRowVersion) throw new Exception("Cannot proceed as this LegalProceedingAttachmentType details have been changed by someone. Please refresh the page and then make necessary changes.");
            // The cross-user checks run only when UpdatedBy and CreatedBy both have values and
            // differ.
            if (C.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // The updater's config row counts only if that user is neither deleted nor
                // inactive; any row found ends the check with success.
                var config = await DTO.Config("SELECT * FROM config where userentryid=" + C.UpdatedBy.Value.ToString() + " AND UserEntryID NOT IN (SELECT EntryID FROM userdata WHERE isdeleted = 1 OR isactive=0)");
                if (config == null || config.Count == 0)
                {
                    // rptLogin is called with the session's user entry ID and session ID, each
                    // "NULL" when absent, plus the creator's ID, to load the creator's user data.
                    var userdata = await DTO.UserData($"exec rptLogin @CompanyEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "NULL")}, @Username={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))}, @UserEntryID={existing.CreatedBy.Value.ToString()}, @sql=0, @admin={1.ToString()}, @renew={1.ToString()}");
                    // When the creator is missing, inactive or deleted, the change is allowed
                    // without the report check.
                    if (userdata != null && userdata.Count > 0 && userdata[0].IsActive == true && userdata[0].IsDeleted == false)
                    {
                        var rpt = await Utils.GetDTAsync("SELECT distinct rpttablename from reportsviewpermission where userentryid in (" + C.UpdatedBy.Value.ToString() + "," + existing.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Throws when neither user has a reportsviewpermission row, or when the
                        // first distinct rpttablename returned is "table object".
                        if (rpt == null || rpt.Rows.Count == 0 || rpt.Rows[0][0].ToString() == "table object")
                        {
                            throw new Exception("Cannot proceed as you are not allowed to change the records created by others.");
                        }
                    }
                }
            }
            return existing;
        }


        public static async Task<List<LegalProceedingDetails>> Add(LegalProceedingDetails C)
        {
            // Validation with the Create action runs before any text is built.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string Columns = "";
            string Conditions = "";
            string Value = "";
            string Values = "";
            string SetValues = "";
            Value = Utils.valNull(C.LegalProceedingFK.ToString(CultureInfo.InvariantCulture), true);
            // Only LegalProceedingFK and HearingDate enter Conditions, so the condition given to
            // Utils.I matches rows on that pair.
            Conditions = Conditions + " AND LegalProceedingFK = " + Value;
            Values = Values + ", " + Value;
            Columns += ", LegalProceedingFK";
            SetValues = SetValues + ", LegalProceedingFK = " + Value;
            Value = Utils.valNull(Utils.ToDateString(C.HearingDate));
            Conditions = Conditions + " AND HearingDate = " + Value;
            Values = Values + ", " + Value;
            Columns += ", HearingDate";
            SetValues = SetValues + ", HearingDate = " + Value;
            Value = Utils.valNull(Utils.ToDateString(C.NextAdjournedDate));
            Values = Values + ", " + Value;
            Columns += ", NextAdjournedDate";
            SetValues = SetValues + ", NextAdjournedDate = " + Value;
            Value = Utils.valNull(C.IsConcluded.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + Value;
            Columns += ", IsConcluded";
            SetValues = SetValues + ", IsConcluded = " + Value;
            Value = Utils.valNull(C.Notes);
            Values = Values + ", " + Value;
            Columns += ", Notes";
            SetValues = SetValues + ", Notes = " + Value;
            Value = Utils.valNull(C.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Columns += ", CreatedBy";
            SetValues = SetValues + ", CreatedBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            Values = Values + ", " + Value;
            Columns += ", CreatedOn";
            SetValues = SetValues + ", CreatedOn = " + Value;
            // New detail rows always start with UpdatedBy and UpdatedOn NULL and IsDeleted 0.
            Value = "NULL";
            Values = Values + ", " + Value;
            Columns += ", UpdatedBy";
            SetValues = SetValues + ", UpdatedBy = " + Value;
            Value = "NULL";
            Values = Values + ", " + Value;
            Columns += ", UpdatedOn";
            SetValues = SetValues + ", UpdatedOn = " + Value;
            Value = "0";
            Values = Values + ", " + Value;
            Columns += ", IsDeleted";
            SetValues = SetValues + ", IsDeleted = " + Value;
            // Substring(2) strips the leading ", " from the column, value and set lists, and
            // Substring(5) strips the leading " AND ". Replacing "= NULL" with "IS NULL" lets a
            // null key compare correctly, so "HearingDate = NULL" becomes "HearingDate IS NULL".
            // The table is named with the legalservices schema.
            SqlDataReader dr = await Utils.I("legalservices.LegalProceedingDetails", Columns.Substring(2), Values.Substring(2), SetValues.Substring(2), Conditions.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.LegalProceedingDetails(dr);
        }


        private static string SafeSortString(string SortString)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(SortString)) return SortString;
            // Keeps only word characters, whitespace, commas, dots and square brackets, so "[Name]
            // DESC, Id (x)" becomes "[Name] DESC, Id x".
            return Regex.Replace(SortString, @"[^\w\s,\.\[\]]", "");
        }
    }
}
