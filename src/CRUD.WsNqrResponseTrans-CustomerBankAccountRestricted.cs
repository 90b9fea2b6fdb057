/*
 * Reads WsNqrResponseTrans pages and creates, updates and deletes CustomerBankAccountRestricted
 * rows. Parameters are passed as pipe-delimited text. Create validates and sends every field.
 * Update and Delete first call the private CustomerBankAccountRestricted(DATA) loader, which
 * throws on a missing row, a stale SysRowVersion or missing editing rights. Update sends only
 * fields whose normalised text differs from the stored row, and returns null when none do.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region WsNqrResponseTrans

        public static async Task<List<WsNqrResponseTrans>> WsNqrResponseTrans(string PARAMS, string pKey, int pValue, int pageNumber, int pageSize)
        {
            // pKey and pValue are joined to the paging query with "|" separators; pKey is used as
            // given.
            SqlDataReader dr = await V(ErpWeb.Services.Models.WsNqrResponseTrans.ALL(PARAMS, pageNumber, pageSize) + "|" + pKey + "|" + pValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsNqrResponseTrans(dr);
        }

        public static async Task<List<WsNqrResponseTrans>> WsNqrResponseTrans(string pKeys, int pageNumber, int pageSize, string pValues)
        {
            // pValues is appended as raw SQL, so it has to pass IsFilterCondition first.
            if (!IsFilterCondition(pValues)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(ErpWeb.Services.Models.WsNqrResponseTrans.ALL(pKeys, pageNumber, pageSize) + pValues);
            return DTO.WsNqrResponseTrans(dr);
        }

        #endregion

        #region CustomerBankAccountRestricted

        public static async Task<List<CustomerBankAccountRestricted>> Create(CustomerBankAccountRestricted DATA)
        {
            await BusinessLogic.ValidateBeforePost(DATA, Utils.CrudAction.Create);

            string INSERT_KEYS = "";    // CustomerBankAccountRestricted-create SP
            string INSERT_VALUES = "";  // CustomerBankAccountRestricted-create SP
            string INSERT_PAIRS = "";   // CustomerBankAccountRestricted-create SP
            // Only CustomerFK, RestrictionTypeFK, RestrictionStarted and RestrictionEnded are
            // added here; later fields add nothing to PARAMS.
            string PARAMS = "";         // spends of data to be posted
            string xy;

            // For example, CustomerFK 7 adds "@CustomerFK" to the keys, "7" to the values and
            // "CustomerFK=7" to the pairs.
            xy = Utils.valNull(DATA.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            INSERT_KEYS += "|@CustomerFK";
            INSERT_VALUES += "|" + xy;
            INSERT_PAIRS += "|CustomerFK=" + xy;
            PARAMS += "<br>" + xy;

            INSERT_KEYS += "|@RestrictionTypeFK";
            xy = Utils.valNull(DATA.RestrictionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            INSERT_VALUES += "|" + xy;
            INSERT_PAIRS += "|RestrictionTypeFK=" + xy;
            PARAMS += "<br>" + xy;

            xy = Utils.valNull(Utils.ToDateString(DATA.RestrictionStarted));
            INSERT_KEYS += "|@RestrictionStarted";
            INSERT_VALUES += "|" + xy;
            INSERT_PAIRS += "|RestrictionStarted=" + xy;
            PARAMS += "<br>" + xy;

            xy = Utils.valNull(Utils.ToDateString(DATA.RestrictionEnded));
            INSERT_KEYS += "|@RestrictionEnded";
            INSERT_VALUES += "|" + xy;
            INSERT_PAIRS += "|RestrictionEnded=" + xy;
            PARAMS += "<br>" +xy;

            xy = Utils.valNull(DATA.Notes);
            INSERT_KEYS += "|@Notes";
            INSERT_VALUES += "|" + xy;
            INSERT_PAIRS += "|Notes=" + xy;

            xy = Utils.valNull(DATA.CreatedBy.ToString(), true);
            INSERT_KEYS += "|@CreatedBy";
            INSERT_VALUES += "|" + xy;
            INSERT_PAIRS += "|CreatedBy=" + xy;

            xy = Utils.valNull(Utils.ToDateString(DATA.CreatedOn));
            INSERT_KEYS += "|@CreatedOn";
            INSERT_VALUES += "|" + xy;
            INSERT_PAIRS += "|CreatedOn=" + xy;

            // A new row always starts with no UpdatedBy and no UpdatedOn, and with IsDeleted set
            // to 0, whatever DATA holds.
            xy = "NULL";
            INSERT_KEYS += "|@UpdatedBy";
            INSERT_VALUES += "|" + xy;
            INSERT_PAIRS += "|UpdatedBy=" + xy;

            xy = "NULL";
            INSERT_KEYS += "|@UpdatedOn";
            INSERT_VALUES += "|" + xy;
            INSERT_PAIRS += "|UpdatedOn=" + xy;

            xy = "0";
            INSERT_KEYS += "|@IsDeleted";
            INSERT_VALUES += "|" + xy;
            INSERT_PAIRS += "|IsDeleted=" + xy;

            // Keys, values and pairs lose their leading pipe. PARAMS is trimmed, and every "NULL"
            // text in it is removed.
            SqlDataReader dr = await I("customer_bank_account_restricted", INSERT_KEYS.Substring(1), INSERT_VALUES.Substring(1), INSERT_PAIRS.Substring(1), PARAMS.Substring(5).Replace("NULL", ""));
            return DTO.CustomerBankAccountRestricted(dr);
        }

        public static async Task<List<CustomerBankAccountRestricted>> Update(CustomerBankAccountRestricted DATA)
        {
            // Update returns null when nothing changed, and otherwise the rows mapped from K's
            // reader.
            await BusinessLogic.ValidateBeforePost(DATA, Utils.CrudAction.Edit);

            string X = "";  // N-SP compare
            string Z = "";  // N-SP parameters
            string xx;      // AS-SP data from DATA parameter input
            string yy;      // AS-SP data from source database

            // Loads the stored row and runs the concurrency and rights checks before any
            // comparison.
            CustomerBankAccountRestricted src = await CustomerBankAccountRestricted(DATA);

            // EntryID goes only into Z, which identifies the row; it is never compared.
            xx = Utils.valNull(DATA.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Z = Z + "|EntryID=" + xx;

            xx = Utils.valNull(DATA.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            yy = Utils.valNull(src.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            // For example, if DATA.CustomerFK is 5 and the stored value is 5, the field is left
            // out; if DATA holds 6, "|CustomerFK=6" is added.
            if (xx != yy) X = X + "|CustomerFK=" + xx;

            xx = Utils.valNull(DATA.RestrictionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            yy = Utils.valNull(src.RestrictionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (xx != yy) X = X + "|RestrictionTypeFK=" + xx;

            xx = Utils.valNull(Utils.ToDateString(DATA.RestrictionStarted));
            yy = Utils.valNull(Utils.ToDateString(src.RestrictionStarted));
            if (xx != yy) X = X + "|RestrictionStarted=" + xx;

            xx = Utils.valNull(Utils.ToDateString(DATA.RestrictionEnded));
            yy = Utils.valNull(Utils.ToDateString(src.RestrictionEnded));
            if (xx != yy) X = X + "|RestrictionEnded=" + xx;

            xx = Utils.valNull(DATA.Notes);
            yy = Utils.valNull(src.Notes);
            if (xx != yy) X = X + "|Notes=" + xx;

            xx = Utils.valNull(DATA.UpdatedBy.ToString(), true);
            yy = Utils.valNull(src.UpdatedBy.ToString(), true);
            if (xx != yy) X = X + "|UpdatedBy=" + xx;

            xx = Utils.valNull(Utils.ToDateString(DATA.UpdatedOn));
            yy = Utils.valNull(Utils.ToDateString(src.UpdatedOn));
            if (xx != yy) X = X + "|UpdatedOn=" + xx;

            xx = Utils.valNull(DATA.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            yy = Utils.valNull(src.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (xx != yy) X = X + "|IsDeleted=" + xx;

            // Nothing changed, so the method returns before any database call.
            if (X == "") return null;   // no updates

            // X loses its leading pipe. Z is trimmed and has "NULL" text removed before it goes to
            // K.
            SqlDataReader dr = await K("customer_bank_account_restricted", X.Substring(1), Z.Substring(5).Replace("NULL", ""));
            return DTO.CustomerBankAccountRestricted(dr);
        }

        public static async Task<int> Delete(CustomerBankAccountRestricted DATA)
        {
            await BusinessLogic.ValidateBeforePost(DATA, Utils.CrudAction.Delete);

            string X = "";  // N-SP compare

            // The loaded row is not used afterwards. The call is made for its exceptions, so a
            // stale or unauthorised delete stops here.
            CustomerBankAccountRestricted src = await CustomerBankAccountRestricted(DATA);

            string EntryID = DATA.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";
            X = X + "|EntryID=" + EntryID;

            // Returns the count from M as it is.
            int i = await M("customer_bank_account_restricted", X.Substring(5).Replace("NULL", ""));
            return i;
        }

        private static async Task<CustomerBankAccountRestricted> CustomerBankAccountRestricted(CustomerBankAccountRestricted DATA)
        {
            // The by-id query has no IsDeleted filter, so a row marked deleted is still found
            // here.
            List<CustomerBankAccountRestricted> Records = await CustomerBankAccountRestricted(DATA.EntryID);

            if (Records == null || Records.Count != 1) throw new Exception("LLB-MCDE. Record not found.");
            CustomerBankAccountRestricted src = Records[0];

            // This is an optimistic concurrency check: any difference in SysRowVersion means the
            // row was saved after the caller read it.
            if (src.SysRowVersion != DATA.SysRowVersion) throw new Exception("Another user or screen has updated this record in the meantime. Please re-read and try again.");
            // Rights checks apply only when both ids are present and differ; a creator editing
            // their own row passes straight through.
            if (DATA.UpdatedBy.HasValue && src.CreatedBy.HasValue)
            {
                if (src.CreatedBy.Value != DATA.UpdatedBy.Value)
                {
                    // not self-edit
                    List<Config> config = await DTO.Config(Eclass.Common.ERP_EIGEN_COMPANY_ID + DATA.UpdatedBy.Value.ToString() + Eclass.Common.EIGEN_COMPANY_SQL_USER_BRANCH_COUNTRY);
                    // Only when no config rows come back must the editor pass both the rights
                    // lookup and the company check; a config row skips both.
                    if (config == null || config.Count == 0)
                    {
                        // official editor and not self-edit, must have edit right
                        List<UserData> rights = await DTO.UserData("RIGHTS" +
                            "|UserEntryID=" + GetSessionValue(Sessions.UserEntryID) +
                            "|SessionID=" + GetSessionValue(Sessions.SessionID) +
                            "|AddressedEntryID=" + src.CreatedBy.Value.ToString() +
                            "|IsActive=1" +
                            "|IsDeleted=0");
                        // Throws when the rights lookup is empty, or its first row is inactive or
                        // deleted.
                        if (rights == null || rights.Count == 0 || !rights[0].IsActive || rights[0].IsDeleted) throw new Exception("Editor does not have editing rights.");

                        // same company authorized editor (has right)
                        DataTable dt = await Utils.GetDTAsync(
                            "SELECT 1 FROM users " +
                            "JOIN [people] ON users.PersonID = people.EntryID " +
                            "WHERE users.EntryID = " + DATA.UpdatedBy.Value.ToString() +
                            " AND people.CompanyFK = " + src.CreatedBy.Value.ToString() +
                            " AND people.IsOfficialUser = 1");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Editor does not have editing rights.");
                        dt = null;
                    }
                }
            }
            return src;
        }

        #endregion

        public static async Task<List<CustomerBankAccountRestricted>> CustomerBankAccountRestricted(int EntryID)
        {
            // EntryID is bound as a SqlParameter, not concatenated into the SQL.
            return DTO.CustomerBankAccountRestricted(await Utils.V("SELECT * FROM [dbo].[tbCustomerBankAccountRestricted] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
