/*
 * Deletes, loads and lists ComplianceVisitAttachmentType records and inserts
 * ComplianceVisitingTeam records, building procedure or query text from Constants pieces and
 * caller values. PutComplianceVisitAttachmentType is the shared gate. It reloads the stored record
 * by EntryID, compares SysRowVersion and, when the editor is not the creator, runs the user
 * permission lookups; the delete here and Update both call it before writing. The list overloads
 * each turn the SqlDataReader from Utils.V into a list with DTO.ComplianceVisitAttachmentType.
 * Writes begin with BusinessLogic.ValidateBeforePost and trim the leading characters of their
 * built strings with Substring.
 */
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation and the check in PutComplianceVisitAttachmentType both run before the delete
        /// call, so a stale SysRowVersion or a failed permission check throws instead of deleting.
        /// Returns the int from Utils.M.
        /// </summary>
        public static async Task<int> DeleteComplianceVisitAttachmentType(ComplianceVisitAttachmentType c)
        {
            string sql = "";
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);

            #region setting parameters
            string x = "";
            ComplianceVisitAttachmentType r = await PutComplianceVisitAttachmentType(c);
            x = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(x)) x = Constants.DBNull;
            // The parameter text is Constants.ParamEntryID followed by the id in invariant
            // culture.
            sql = sql + Constants.ParamEntryID + x;
            #endregion
            // Substring(5) drops the first five characters of the parameter text. Each
            // Constants.ParamValueSeparator is then replaced with Constants.ParamListSeparator
            // before the text is passed with the delete procedure name.
            var z = await Utils.M(Constants.SPHRC50020DeleteComplianceVisitAttachmentType, sql.Substring(5).Replace(Constants.ParamValueSeparator, Constants.ParamListSeparator));
          
            return z;


        }

        /// <summary>
        /// Returns the stored record for EntryID after confirming it still has the caller's
        /// SysRowVersion and that an editor who is not the creator may change it. Callers rely on
        /// either the returned row or the thrown exception.
        /// </summary>
        public static async Task<ComplianceVisitAttachmentType> PutComplianceVisitAttachmentType(ComplianceVisitAttachmentType c)
        {
            List<ComplianceVisitAttachmentType> l = await ComplianceVisitAttachmentType(c.EntryID);

            // A null list, no match or several matches all abort with the generic message.
            if (l == null || l.Count != 1) throw new Exception("Something went wrong. Please contact Admin.");

            ComplianceVisitAttachmentType r = l[0];

            if (r.SysRowVersion != c.SysRowVersion) throw new Exception("Someone else has updated the record since you fetched it. Please refresh your page to get latest version of the records and try again.");
        
            // Permission checks are skipped when the editor is the creator or when either id is
            // absent.
            if (c.UpdatedBy.HasValue && r.CreatedBy.HasValue && c.UpdatedBy.Value != r.CreatedBy.Value)
            {
                List<Config> L = await DTO.Config(Constants.SPHRC10090GetConfig + c.UpdatedBy.Value.ToString() + Constants.SPHRC10090GetConfigParameters);
                // A non-empty config result for the editor ends the checks and allows the edit.
                if (L != null && L.Count > 0) return r;
                // Fetches the creator's user data for the current session with page number 1 and
                // page size 1; only UD[0] is checked.
                List<UserData> UD = await DTO.UserData(Constants.SPHRC10040GetUserData + Utils.GetSessionValue(Sessions.UserEntryID, Constants.DBNull) + Constants.ParamSessionID + Utils.GetSessionValue(Sessions.SessionID, Constants.DBNull) + Constants.ParamUserDataEntryID + r.CreatedBy.Value.ToString() + Constants.ParamPageNumber + 1.ToString() + Constants.ParamPageSize + 1.ToString());
                if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync(Constants.SQLUserAccessCheck + c.UpdatedBy.Value.ToString() + Constants.ParamSeparator + r.CreatedBy.Value.ToString() + Constants.SQLUserAccessCheckEnd, false, "", "");
                    // Rejects unless the first cell of the first row equals Constants.Y, whereas
                    // ValidateConcurrency rejects only on "0".
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() != Constants.Y) throw new Exception("You don't have Access permission, please contact Administrator.");
                }
            }
            return r;

        }

        public static async Task<List<ComplianceVisitAttachmentType>> ComplianceVisitAttachmentType(int x)
        {
            // Appends the id, formatted in invariant culture, to the by-ID constant.
            SqlDataReader dr = await Utils.V(Constants.SPHRC50018GetComplianceVisitAttachmentTypeByID + x.ToString(CultureInfo.InvariantCulture));
            List<ComplianceVisitAttachmentType> l = DTO.ComplianceVisitAttachmentType(dr);
            return l;
        }


        public static async Task<List<ComplianceVisitAttachmentType>> ComplianceVisitAttachmentType(string w)
        {
            // Rejects text longer than 150 characters unless its lower-cased form equals
            // Constants.DBNull. A null w throws NullReferenceException.
            if (w.ToLower() != Constants.DBNull && w.Length > 150) throw new Exception(Constants.ComplianceVisitAttachmentTypeFilterTooLong);
            SqlDataReader dr = await Utils.V(Constants.SPHRC50018GetComplianceVisitAttachmentTypeByCode + Utils.SingleQuotesExceptNull(w));
            List<ComplianceVisitAttachmentType> l = DTO.ComplianceVisitAttachmentType(dr);
            return l;
        }




        public static async Task<List<ComplianceVisitAttachmentType>> ComplianceVisitAttachmentType()
        {
            // Uses an empty filter with the default page number and page size.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ComplianceVisitAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<ComplianceVisitAttachmentType> l = DTO.ComplianceVisitAttachmentType(dr);
            return l;
        }


        public static async Task<List<ComplianceVisitAttachmentType>> ComplianceVisitAttachmentType(string w, int skip, int take)
        {
            // w, skip and take are passed straight to ALL.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ComplianceVisitAttachmentType.ALL(w, skip, take));
            List<ComplianceVisitAttachmentType> l = DTO.ComplianceVisitAttachmentType(dr);
            return l;
        }


        public static async Task<List<ComplianceVisitAttachmentType>> ComplianceVisitAttachmentType(string w, string orderBy, int userEntryID, int skip, int take)
        {
            // orderBy has its single quotes doubled, with null treated as empty, and is placed
            // after Constants.ParamOrderBy. userEntryID follows in invariant culture.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ComplianceVisitAttachmentType.ALL(w, skip, take) + Constants.ParamOrderBy + (orderBy ?? "").Replace("'", "''") + Constants.ParamUserEntryID + userEntryID.ToString(CultureInfo.InvariantCulture));
            List<ComplianceVisitAttachmentType> l = DTO.ComplianceVisitAttachmentType(dr);
            return l;
        }


        public static async Task<List<ComplianceVisitAttachmentType>> ComplianceVisitAttachmentType(string w, int skip, int take, string orderBy)
        {
            // orderBy is appended unchanged after the ALL text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ComplianceVisitAttachmentType.ALL(w, skip, take) + orderBy);
            List<ComplianceVisitAttachmentType> l = DTO.ComplianceVisitAttachmentType(dr);
            return l;
        }

        /// <summary>
        /// Each field adds one piece, in the same order, to l (values), m (column names) and ml
        /// (name-value pairs). sql holds only the ComplianceVisitFK and NoncorporateFK parameters.
        /// </summary>
        public static async Task<List<ComplianceVisitingTeam>> PostComplianceVisitingTeam(ComplianceVisitingTeam c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
            string sql = "", k = "", l = "", m = "", ml = "";
            #region setting parameters
            k = Utils.valNull(c.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true);
            sql = sql + Constants.ParamComplianceVisitFK + k;
            l = l + Constants.ParamSeparator + k;
            m += Constants.ComplianceVisitFK;
            ml = ml + Constants.ValComplianceVisitFK + k;

            k = Utils.valNull(c.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            sql = sql + Constants.ParamNoncorporateFK + k;
            l = l + Constants.ParamSeparator + k;
            m += Constants.NoncorporateFK;
            ml = ml + Constants.ValNoncorporateFK + k;

            k = Utils.valNull(c.EmailAddress);
            l = l + Constants.ParamSeparator + k;
            m += Constants.EmailAddress;
            ml = ml + Constants.ValEmailAddress + k;

            k = Utils.valNull(c.PhoneCountryCodeFK.ToString(), true);
            l = l + Constants.ParamSeparator + k;
            m += Constants.PhoneCountryCodeFK;
            ml = ml + Constants.ValPhoneCountryCodeFK + k;

            // A null PhoneNumber becomes an empty string before valNull is called.
            k = Utils.valNull(c.PhoneNumber?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            l = l + Constants.ParamSeparator + k;
            m += Constants.PhoneNumber;
            ml = ml + Constants.ValPhoneNumber + k;

            k = Utils.valNull(c.IsTeamLead.ToString(CultureInfo.InvariantCulture), true);
            l = l + Constants.ParamSeparator + k;
            m += Constants.IsTeamLead;
            ml = ml + Constants.ValIsTeamLead + k;

            k = Utils.valNull(c.CreatedBy.ToString(), true);
            l = l + Constants.ParamSeparator + k;
            // From CreatedBy onward the column names get an explicit ", " prefix; the earlier ones
            // are appended exactly as their Constants values stand.
            m += ", " + Constants.CreatedBy;
            ml = ml + Constants.ValCreatedBy + k;

            k = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            l = l + Constants.ParamSeparator + k;
            m += ", " + Constants.CreatedOn;
            ml = ml + Constants.ValCreatedOn + k;

            // On creation, UpdatedBy and UpdatedOn are always Constants.DBNull and IsActive is
            // always Constants.Y, whatever the incoming object holds.
            k = Constants.DBNull;
            l = l + Constants.ParamSeparator + k;
            m += ", " + Constants.UpdatedBy;
            ml = ml + Constants.ValUpdatedBy + k;

            k = Constants.DBNull;
            l = l + Constants.ParamSeparator + k;
            m += ", " + Constants.UpdatedOn;
            ml = ml + Constants.ValUpdatedOn + k;

            k = Constants.Y;
            l = l + Constants.ParamSeparator + k;
            m += Constants.IsActive;
            ml = ml + Constants.ValIsActive + k;

            #endregion
            // m, l and ml lose their first two characters and sql its first five, with the same
            // separator swap as the delete. They then go to Utils.I with the visiting-team
            // procedure name.
            SqlDataReader t = await Utils.I(Constants.SPHRC50010ProcessComplianceVisitingTeam, m.Substring(2), l.Substring(2), ml.Substring(2), sql.Substring(5).Replace(Constants.ParamValueSeparator, Constants.ParamListSeparator));
            List<ComplianceVisitingTeam> r = DTO.ComplianceVisitingTeam(t);
            return r;
        }


    }
}
