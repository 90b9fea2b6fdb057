/*
 * Deletes TaxAgentCriteria records, decides whether a caller may change one, reads
 * TaxAgentCriteria lists with several filters and creates TaxAgentRating records. The delete path
 * runs validation, then CheckTaxAgentCriteria, then sends an EntryID condition to Utils.M.
 * TaxAgentCriteriaEditAsync and TaxAgentCriteriaDeleteAsync rely on the same check.
 * CheckTaxAgentCriteria loads the stored row through the TaxAgentCriteria(int) reader and refuses
 * it when it is missing or stale, or when another user created it and the clearance queries fail.
 * The readers build query text on PrdTaxAgent or on TaxAgentCriteria.ALL and map their results
 * through DTO.TaxAgentCriteria.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web.UI;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // TaxAgentCriteria
        public async static Task<int> TaxAgentCriteriaDelete(TaxAgentCriteria c)
        {
            // Validation with the Delete action comes before the lookup; if it throws, nothing is
            // read or deleted.
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);

            string CondStr = "";
            TaxAgentCriteria oldTaxAgentCriteria = null;

            // The returned record is not used here. The call matters for its exceptions, which
            // stop the delete on a missing row, a stale SysRowVersion or a refused ownership
            // check.
            oldTaxAgentCriteria = await CRUD.CheckTaxAgentCriteria(c);

            // The invariant culture keeps the condition in plain digits: EntryID 42 builds " AND
            // EntryID = 42", and Substring(5) hands "EntryID = 42" to Utils.M with the table name.
            string Seq = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(Seq))
            {
                Seq = "NULL";
            }
            CondStr = CondStr + " AND EntryID = " + Seq;

            return await Utils.M("TaxAgentCriteria", CondStr.Substring(5).Replace("EntryID", "EntryID"));
        }

        private async static Task<TaxAgentCriteria> CheckTaxAgentCriteria(TaxAgentCriteria c)
        {
            // Reads PrdTaxAgent by EntryID through the int overload below; anything other than
            // exactly one row is treated as not found.
            List<TaxAgentCriteria> TaxAgentList = await CRUD.TaxAgentCriteria(c.EntryID);

            if (TaxAgentList == null || TaxAgentList.Count != 1)
                throw new Exception("Record not found!");

            TaxAgentCriteria TaxAgent = TaxAgentList[0];

            // A caller holding an older SysRowVersion must reload before editing or deleting.
            if (TaxAgent.SysRowVersion != c.SysRowVersion)
                throw new Exception("Database have more updated information. Please check and do the update again!");

            // Only a caller whose UpdatedBy differs from the stored CreatedBy goes through the
            // clearance queries. The creator, a request without UpdatedBy and a record without
            // CreatedBy all pass straight through.
            if (c.UpdatedBy.HasValue && TaxAgent.CreatedBy.HasValue && TaxAgent.CreatedBy.Value != c.UpdatedBy.Value)
            {
                // Any row here means the updating user is linked, through AdmUser and HREmployee,
                // to an HRTaxAudit entry whose TaxAuditStart falls in the current year, and that
                // alone allows the change.
                List<Config> configList = await DTO.Config("SELECT IsClearTaxAgent FROM HRTaxAudit "
                             + "INNER JOIN (HREmployee INNER JOIN AdmUser ON AdmUser.EmployeeFK = HREmployee.EntryID) ON HREmployee.EntryID = HRTaxAudit.TaxAuditAgentFK "
                             + "WHERE AdmUser.EntryID = " + c.UpdatedBy.Value.ToString() + " AND Year(TaxAuditStart) = Year(GetDate())");

                if (configList == null || configList.Count == 0)
                {
                    // Otherwise the creator's details are loaded, limited to the session's login
                    // and session ID (with "0" as the fallback), the creator's EntryID, an active
                    // user and an active group. The inner joins also need an HRAssign row with a
                    // school, a work site and a unit, so a creator without one returns no row.
                    List<UserData> userDataList = await DTO.UserData("SELECT AdmUser.EntryID, AdmSchool.EntryID AS SchoolID, "
                        + "AdmSchool.SchoolName, HREmployee.EntryID AS EmployeeID, HREmployee.EmployeeName, HREmployee.EmployeeNo, AdmSchool.SchoolCode, AdmSchool.SchoolLogo, AdmSchool.SchoolAddr1, AdmSchool.SchoolAddr2, AdmSchool.SchoolAddr3, AdmSchool.SchoolAddr4, AdmSchool.SchoolTelNo, AdmSchool.SchoolFaxNo, AdmSchool.SchoolEmail, AdmSchool.BusinessRegNo, AdmSchool.BankAccNo, AdmSchool.BankAccName,"
                        + "AdmSchool.BankCode, AdmSchool.LA_Code, GbWorkSite.EntryID AS WorkSiteID, GbWorkSite.WorkSiteName,"
                        + "GbWorkSite.WorkSiteCode, GbStatePRS.StateName AS PRS_StateName, GbStatePRS.StateCode AS PRS_StateCode,"
                        + "GbCountryPRS.CountryName AS PRS_CountryName, GbCountryPRS.CountryCode PRS_CountryCode,"
                        + "GbStateWorkSite.StateName AS WS_StateName, GbStateWorkSite.StateCode AS WS_StateCode,"
                        + "GbCountryWorkSite.CountryName AS WS_CountryName, GbCountryWorkSite.CountryCode AS WS_CountryCode, "
                        + "GbWorkSite.WorkSiteAddr1, GbWorkSite.WorkSiteAddr2, GbWorkSite.WorkSiteAddr3, GbWorkSite.WorkSiteAddr4,"
                        + "GbWorkSite.WorkSiteTelNo, GbWorkSite.WorkSiteFaxNo, GbWorkSite.WorkSitePostalCode FROM AdmUser "
                        + "INNER JOIN HREmployee ON AdmUser.EmployeeFK = HREmployee.EntryID "
                        + "INNER JOIN AdmGroup ON AdmUser.GroupFK = AdmGroup.EntryID "
                        + "INNER JOIN HRLevel ON AdmGroup.LevelFK = HRLevel.EntryID "
                        + "INNER JOIN ( "
                        + "    ( "
                        + "        ( "
                        + "         HRAssign INNER JOIN AdmSchool ON HRAssign.SchoolFK = AdmSchool.EntryID "
                        + "         LEFT OUTER JOIN GbStatePRS ON AdmSchool.StatePostalFK = GbStatePRS.EntryID "
                        + "         LEFT OUTER JOIN GbCountryPRS ON GbStatePRS.CountryFK = GbCountryPRS.EntryID "
                        + "        )"
                        + "        INNER JOIN GbWorkSite ON HRAssign.WorkSiteFK = GbWorkSite.EntryID "
                        + "        LEFT OUTER JOIN GbStateWorkSite ON GbWorkSite.StateFK = GbStateWorkSite.EntryID "
                        + "        LEFT OUTER JOIN GbCountryWorkSite ON GbStateWorkSite.CountryFK = GbCountryWorkSite.EntryID "
                        + "    ) "
                        + "    INNER JOIN HRUnit ON HRAssign.UnitFK = HRUnit.EntryID"
                        + ") ON HREmployee.EntryID = HRAssign.EmployeeFK "
                        + "WHERE AdmUser.LoginID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "' AND AdmUser.UserSessionID = " + Utils.GetSessionValue(Sessions.SessionID, "0") + " AND AdmUser.EntryID = " + TaxAgent.CreatedBy.Value.ToString() + " AND AdmGroup.IsActive = " + 1.ToString() + " AND AdmUser.IsActive = " + 1.ToString());

                    // If the creator is not returned, or is inactive or deleted, the check ends
                    // without refusal and the record is returned.
                    if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted )
                    {
                        // The IN list names both the updater and the creator, so the table can
                        // hold a row for each. Only the first row's first column is tested, and a
                        // missing row or a value of "0" refuses the change.
                        DataTable isClearTaxAgentDT = await Utils.GetDTAsync("SELECT Hrlevel.IsClearTaxAgent FROM AdmUser "
                            + "INNER JOIN AdmGroup ON AdmUser.GroupFK = AdmGroup.EntryID "
                            + "INNER JOIN HrLevel ON AdmGroup.LevelFK = HrLevel.EntryID "
                            + "WHERE AdmUser.EntryID IN (" + c.UpdatedBy.Value.ToString() + ", " + TaxAgent.CreatedBy.Value.ToString() + ")", false, "", "");

                        if (isClearTaxAgentDT == null || isClearTaxAgentDT.Rows.Count == 0 || isClearTaxAgentDT.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("This TaxAgent is created by another user. So you cannot Delete it!");
                        }
                        isClearTaxAgentDT = null;
                    }

                    userDataList = null;
                }
                configList = null;
            }

            // Edit and delete callers use this stored record as the old values, for example for
            // comparison or for its UpdatedOn.
            return TaxAgent;
        }

        public static async Task<List<TaxAgentCriteria>> TaxAgentCriteria()
        {
            SqlDataReader dr = await Utils.V(
                ErpWeb.Services.Models.TaxAgentCriteria.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
            );

            return DTO.TaxAgentCriteria(dr);
        }

        public static async Task<List<TaxAgentCriteria>> TaxAgentCriteria(int EntryID)
        {
            // The invariant culture keeps the test in plain digits, such as EntryID=42.
            SqlDataReader dr = await Utils.V(
                "SELECT * FROM PrdTaxAgent WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)
            );

            return DTO.TaxAgentCriteria(dr);
        }

        public static async Task<List<TaxAgentCriteria>> TaxAgentCriteria(string CostCentreCode)
        {
            // The literal "null", in any letter case, selects rows whose CostCentreCode IS NULL.
            // Any other value over 150 characters is refused, and shorter values are compared with
            // the text from Utils.SingleQuotesExceptNull. A null argument throws on ToLower.
            if (CostCentreCode.ToLower() != "null" && CostCentreCode.Length > 150)
            {
                throw new Exception("Cost Centre Code text is too long!");
            }

            SqlDataReader dr = await Utils.V(
                "SELECT * FROM PrdTaxAgent WHERE CostCentreCode" + (CostCentreCode.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(CostCentreCode))
            );

            return DTO.TaxAgentCriteria(dr);
        }

        public static async Task<List<TaxAgentCriteria>> TaxAgentCriteria(string q, int Page, int PageSize)
        {
            SqlDataReader dr = await Utils.V(
                ErpWeb.Services.Models.TaxAgentCriteria.ALL(q, Page, PageSize)
            );

            return DTO.TaxAgentCriteria(dr);
        }

        public static async Task<List<TaxAgentCriteria>> TaxAgentCriteria(string q, string requestSource, int year, int Page, int PageSize)
        {
            // requestSource must pass IsFilterCondition before it is spliced in. The query then
            // joins ALL's text, " AND ", the filter and a year test, where a year of n gives
            // "year(PrdTaxAgent.TaxAgentDate) =n" in invariant digits.
            if (!IsFilterCondition(requestSource)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(
                ErpWeb.Services.Models.TaxAgentCriteria.ALL(q, Page, PageSize) + " AND " + requestSource + " AND year(PrdTaxAgent.TaxAgentDate) =" + year.ToString(CultureInfo.InvariantCulture)
            );

            return DTO.TaxAgentCriteria(dr);
        }

        public static async Task<List<TaxAgentCriteria>> TaxAgentCriteria(string q, int Page, int PageSize, string requestSource)
        {
            // requestSource is concatenated right after ALL's text with nothing in between, so it
            // must carry its own leading connector.
            SqlDataReader dr = await Utils.V(
                ErpWeb.Services.Models.TaxAgentCriteria.ALL(q, Page, PageSize) + requestSource
            );

            return DTO.TaxAgentCriteria(dr);
        }

        public async static Task<List<TaxAgentRating>> TaxAgentRating(TaxAgentRating c)
        {
            // Creation validates with the Create action; no existing record is looked up first.
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);

            // Fld and Val collect the column and value lists, ColumnsWithValChk collects
            // "column|value" pairs and CondStr collects " AND column = value" terms. Each list
            // entry starts with ", " and each term with " AND ", which Substring(2) and
            // Substring(5) remove at the call.
            string Fld = "", CondStr = "", t = "", Val = "", ColumnsWithValChk = "";

            t = Utils.valNull(c.TaxAuditTeamAgentFK.ToString(CultureInfo.InvariantCulture), true);
            // Only TaxAuditTeamAgentFK, RatedBy and CriteriaFK enter CondStr. The final condition
            // therefore reads "TaxAuditTeamAgentFK = x AND RatedBy = y AND CriteriaFK = z", with
            // x, y and z being the valNull text of each.
            CondStr = CondStr + " AND TaxAuditTeamAgentFK = " + t;
            Fld = Fld + ", TaxAuditTeamAgentFK";
            Val = Val + ", " + t;
            ColumnsWithValChk = ColumnsWithValChk + ", TaxAuditTeamAgentFK|" + t;

            t = Utils.valNull(c.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            CondStr = CondStr + " AND RatedBy = " + t;
            Fld = Fld + ", RatedBy";
            Val = Val + ", " + t;
            ColumnsWithValChk = ColumnsWithValChk + ", RatedBy|" + t;

            t = Utils.valNull(c.CriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            CondStr = CondStr + " AND CriteriaFK = " + t;
            Fld = Fld + ", CriteriaFK";
            Val = Val + ", " + t;
            ColumnsWithValChk = ColumnsWithValChk + ", CriteriaFK|" + t;

            // Score and Notes are stored but are not part of the condition.
            t = Utils.valNull(c.Score.ToString(CultureInfo.InvariantCulture), true);
            Fld = Fld + ", Score";
            Val = Val + ", " + t;
            ColumnsWithValChk = ColumnsWithValChk + ", Score|" + t;

            t = Utils.valNull(c.Notes);
            Fld = Fld + ", Notes";
            Val = Val + ", " + t;
            ColumnsWithValChk = ColumnsWithValChk + ", Notes|" + t;

            t = Utils.valNull(c.CreatedBy.ToString(), true);
            Fld = Fld + ", CreatedBy";
            Val = Val + ", " + t;
            ColumnsWithValChk = ColumnsWithValChk + ", CreatedBy|" + t;

            t = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            Fld = Fld + ", CreatedOn";
            Val = Val + ", " + t;
            ColumnsWithValChk = ColumnsWithValChk + ", CreatedOn|" + t;

            // UpdatedBy and UpdatedOn start as the literal NULL and IsDeleted as 0, regardless of
            // what c carries.
            t = "NULL";
            Fld = Fld + ", UpdatedBy";
            Val = Val + ", " + t;
            ColumnsWithValChk = ColumnsWithValChk + ", UpdatedBy|" + t;

            t = "NULL";
            Fld = Fld + ", UpdatedOn";
            Val = Val + ", " + t;
            ColumnsWithValChk = ColumnsWithValChk + ", UpdatedOn|" + t;

            t = "0";
            Fld = Fld + ", IsDeleted";
            Val = Val + ", " + t;
            ColumnsWithValChk = ColumnsWithValChk + ", IsDeleted|" + t;

            SqlDataReader dr = await Utils.I("PrdTaxAgentRating", Fld.Substring(2), Val.Substring(2), ColumnsWithValChk.Substring(2), CondStr.Substring(5).Replace("EntryID", "EntryID"));

            return DTO.TaxAgentRating(dr);
        }
    }
}
