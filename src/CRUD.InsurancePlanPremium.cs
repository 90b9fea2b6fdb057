/*
 * Reads and changes InsurancePlanPremium rows. Reads build SQL or stored-procedure text for
 * Utils.V and map the reader through DTO.InsurancePlanPremium. Save and delete first validate,
 * then call InsurancePlanPremiumPrevious, which reloads the row by EntryID and enforces the
 * row-version and ownership rules before anything is written. Save sends only the fields whose
 * formatted value differs from the stored one, as name=value pairs joined by "; ".
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<InsurancePlanPremium>> InsurancePlanPremium()
        {
            var data = await Utils.V(ErpWeb.Services.Models.InsurancePlanPremium.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InsurancePlanPremium(data);
        }

        /// <summary>
        /// Single-row lookup through sp_InsurancePlanPremiumSelect; InsurancePlanPremiumPrevious
        /// depends on it returning exactly one row.
        /// </summary>
        public static async Task<List<InsurancePlanPremium>> InsurancePlanPremium(int p_EntryId)
        {
            var data = await Utils.V("sp_InsurancePlanPremiumSelect @EntryId = " + p_EntryId.ToString(CultureInfo.InvariantCulture));
            return DTO.InsurancePlanPremium(data);
        }
        /// <summary>
        /// BeginPage and EndPage are passed to ALL unchanged, as its second and third arguments.
        /// </summary>
        public static async Task<List<InsurancePlanPremium>> InsurancePlanPremium(string p_Filter, int BeginPage, int EndPage)
        {
            var data = await Utils.V(ErpWeb.Services.Models.InsurancePlanPremium.ALL(p_Filter, BeginPage, EndPage));
            return DTO.InsurancePlanPremium(data);
        }

        public static async Task<List<InsurancePlanPremium>> InsurancePlanPremiumByField(string p_Filter, string p_Field, int p_Value, int BeginPage, int EndPage)
        {
            // p_Field is spliced into the SQL as a bare identifier, so it is refused unless
            // IsColumnName accepts it; p_Value is an int and needs no quoting.
            if (!IsColumnName(p_Field)) throw new ArgumentException("Invalid column name.", nameof(p_Field));
            var data = await Utils.V(ErpWeb.Services.Models.InsurancePlanPremium.ALL(p_Filter, BeginPage, EndPage) + " AND " + p_Field + " = " + p_Value.ToString(CultureInfo.InvariantCulture));
            return DTO.InsurancePlanPremium(data);
        }

        public static async Task<List<InsurancePlanPremium>> InsurancePlanPremiumForGrid(string EntityID, string BeginPage, string EndPage, string UserEntryID)
        {
            if (EntityID.ToLower() != "null" && !int.TryParse(EntityID, out _))
                throw new Exception("Invalid numeric value: EntityID");

            if (BeginPage.ToLower() != "null" && !int.TryParse(BeginPage, out _))
                throw new Exception("Invalid numeric value: BeginPage");

            if (EndPage.ToLower() != "null" && !int.TryParse(EndPage, out _))
                throw new Exception("Invalid numeric value: EndPage");

            if (UserEntryID.ToLower() != "null" && !int.TryParse(UserEntryID, out _))
                throw new Exception("Invalid numeric value: UserEntryID");

            var data = await Utils.V("EXEC dbo.sp_InsurancePlanPremiumForGrid @EntityID=" + EntityID + ", @BeginPage=" + BeginPage + ", @EndPage=" + EndPage + ", @UserEntryID=" + UserEntryID);
            return DTO.InsurancePlanPremium(data);
        }
        public static async Task<List<InsurancePlanPremium>> InsurancePlanPremiumSave(InsurancePlanPremium c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);

            string vUPD = "";
            string vLogValueNew = "";
            string vV, vV1;
            vV = ""; vV1 = "";
            // This call throws before any comparison when the row is missing, has changed since
            // the client read it, or may not be edited by this user.
            InsurancePlanPremium p_prev = await InsurancePlanPremiumPrevious(c);

            // EntryID only identifies the row, so it goes to vLogValueNew rather than into the
            // list of changed fields.
            vV = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
            vLogValueNew += "; EntryID=" + vV;
            // Old and new values are formatted the same way, with the invariant culture for
            // numbers, so equal values compare equal. CreatedBy and CreatedOn are not compared and
            // never change here. Example: if only PremiumAmount differs, vUPD holds a single ";
            // PremiumAmount=" entry, and Substring(2) later drops its leading "; ".
            vV = Utils.valNull(c.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true); vV1 = Utils.valNull(p_prev.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true); if (vV != vV1) vUPD += "; InsuranceCompanyFK=" + vV;
            vV = Utils.valNull(c.InsurancePlanFK.ToString(CultureInfo.InvariantCulture), true); vV1 = Utils.valNull(p_prev.InsurancePlanFK.ToString(CultureInfo.InvariantCulture), true); if (vV != vV1) vUPD += "; InsurancePlanFK=" + vV;
            vV = Utils.valNull(c.FrequencyFK.ToString(CultureInfo.InvariantCulture), true); vV1 = Utils.valNull(p_prev.FrequencyFK.ToString(CultureInfo.InvariantCulture), true); if (vV != vV1) vUPD += "; FrequencyFK=" + vV;
            vV = Utils.valNull(c.FamilySize.ToString(CultureInfo.InvariantCulture), true); vV1 = Utils.valNull(p_prev.FamilySize.ToString(CultureInfo.InvariantCulture), true); if (vV != vV1) vUPD += "; FamilySize=" + vV;
            vV = Utils.valNull(c.PremiumAmount.ToString(CultureInfo.InvariantCulture), true); vV1 = Utils.valNull(p_prev.PremiumAmount.ToString(CultureInfo.InvariantCulture), true); if (vV != vV1) vUPD += "; PremiumAmount=" + vV;
            vV = Utils.valNull(c.UpdatedBy.ToString(), true); vV1 = Utils.valNull(p_prev.UpdatedBy.ToString(), true); if (vV != vV1) vUPD += "; UpdatedBy=" + vV;
            vV = Utils.valNull(Utils.ToDateString(c.UpdatedOn)); vV1 = Utils.valNull(Utils.ToDateString(p_prev.UpdatedOn)); if (vV != vV1) vUPD += "; UpdatedOn=" + vV;
            vV = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true); vV1 = Utils.valNull(p_prev.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (vV != vV1) vUPD += "; IsDeleted=" + vV;
            vV = Utils.valNull(c.BrandName); vV1 = Utils.valNull(p_prev.BrandName); if (vV != vV1) vUPD += "; BrandName=" + vV;

            // When nothing differs, nothing is sent and null is returned instead of a list.
            if (vUPD == "")
                return null;

            var data = await Utils.K("sp_InsurancePlanPremiumUpdate", vUPD.Substring(2), vLogValueNew.Substring(5).Replace(",", "~1`1~"));

            return DTO.InsurancePlanPremium(data);
        }

        /// <summary>
        /// Delete goes through the same previous-row checks as save, so a mismatched SysRowVersion
        /// or a refused permission throws before Utils.M runs.
        /// </summary>
        public static async Task<int> InsurancePlanPremiumDelete(InsurancePlanPremium p_tbl)
        {
            await BusinessLogic.ValidateBeforePost(p_tbl, Utils.CrudAction.Delete);

            string vUPD = "";
            string vV1;
            vV1 = "";
            InsurancePlanPremium p_prev = await InsurancePlanPremiumPrevious(p_tbl);

            vV1 = p_tbl.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vV1)) vV1 = "null";
            vUPD = vUPD + "; EntryID=" + vV1;

            int result = await Utils.M("sp_InsurancePlanPremiumUpdate", vUPD.Substring(5).Replace(",", "~1`1~"));
            return result;
        }

        /// <summary>
        /// The rule is the same as for rating items. An updater who is not the creator passes if
        /// Config returns a row for them, if the creator is not found active and undeleted, or if
        /// fn_CanEditUserRecord returns something other than 0.
        /// </summary>
        private static async Task<InsurancePlanPremium> InsurancePlanPremiumPrevious(InsurancePlanPremium c)
        {
            List<InsurancePlanPremium> p_list = await InsurancePlanPremium(c.EntryID);
            if (p_list == null || p_list.Count != 1)
                throw new Exception("The record was not found.");

            InsurancePlanPremium p_prev = p_list[0];
            // Comparing SysRowVersion with the version the client read makes a concurrent edit
            // fail instead of silently overwriting the other user's change.
            if (p_prev.SysRowVersion != c.SysRowVersion)
                throw new Exception("The record was changed by another user.");

            if (c.UpdatedBy.HasValue && p_prev.CreatedBy.HasValue && p_prev.CreatedBy.Value != c.UpdatedBy.Value)
            {
                List<Config> p_config = await DTO.Config(" UserFK = " + c.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (p_config != null && p_config.Count > 0)
                    return p_prev;

                List<UserData> p_owner = await DTO.UserData("EXEC sp_UserDataSelect @CurrentUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + p_prev.CreatedBy.Value.ToString() + ", @BeginPage=" + 1.ToString() + ", @EndPage=" + 1.ToString());
                if (p_owner != null && p_owner.Count > 0 && p_owner[0].IsActive && !p_owner[0].IsDeleted)
                {
                    DataTable p_dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditUserRecord(" + c.UpdatedBy.Value.ToString() + ", " + p_prev.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result counts as a refusal, just like a returned 0.
                    if (p_dt == null || p_dt.Rows.Count == 0 || p_dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return p_prev;
        }

    }


}
