/*
 * Creates, reads, edits and deletes TaxAuditPaymentsBeneficiaries rows by building SQL text from
 * the model. Create fills parallel column, value and SET lists plus a WHERE on TaxAuditPaymentsFK
 * and Beneficiary, and hands them all to Utils.I. Edit and Delete first call
 * TaxAuditPaymentsBeneficiariesCheck, which reloads the live row, compares SysRowVersion and
 * applies a creator and Admin-role rule. Edit then sends only the changed columns to Utils.K, and
 * Delete sends the EntryID condition to Utils.M. The readers that write their own SELECT skip rows
 * with IsDeleted set.
 */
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
        #region "Add"
        public static async Task<List<TaxAuditPaymentsBeneficiaries>> Create(TaxAuditPaymentsBeneficiaries oT)
        {
            // Each list entry starts with ", " or " and ", which Substring(2) or Substring(5)
            // removes at the end. For example, ", TaxAuditPaymentsFK, Beneficiary" becomes
            // "TaxAuditPaymentsFK, Beneficiary", and " and TaxAuditPaymentsFK = 5 and Beneficiary
            // = 9" becomes "TaxAuditPaymentsFK = 5 and Beneficiary = 9".
            string strFieldName = "";
            string strWhere = "";
            string strValue = "";
            string strData = "";
            string strUpdate = "";

            // Only TaxAuditPaymentsFK and Beneficiary go into strWhere. Amount and the audit
            // columns appear only in the column, value and SET lists.
            strValue = Utils.valNull(oT.TaxAuditPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            strWhere += " and TaxAuditPaymentsFK = " + strValue;
            strData += ", " + strValue;
            strFieldName += ", TaxAuditPaymentsFK";
            strUpdate += ", TaxAuditPaymentsFK = " + strValue;

            strValue = Utils.valNull(oT.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            strWhere += " and Beneficiary = " + strValue;
            strData += ", " + strValue;
            strFieldName += ", Beneficiary";
            strUpdate += ", Beneficiary = " + strValue;

            strValue = Utils.valNull(oT.Amount.ToString(CultureInfo.InvariantCulture), true);
            strData += ", " + strValue;
            strFieldName += ", Amount";
            strUpdate += ", Amount = " + strValue;

            strValue = Utils.valNull(oT.CreatedBy.ToString(), true);
            strData += ", " + strValue;
            strFieldName += ", CreatedBy";
            strUpdate += ", CreatedBy = " + strValue;

            strValue = Utils.valNull(Utils.ToDateString(oT.CreatedOn));
            strData += ", " + strValue;
            strFieldName += ", CreatedOn";
            strUpdate += ", CreatedOn = " + strValue;

            // A new row gets UpdatedBy and UpdatedOn as null and IsDeleted as 0, whatever oT
            // holds.
            strValue = "null";
            strData += ", " + strValue;
            strFieldName += ", UpdatedBy";
            strUpdate += ", UpdatedBy = " + strValue;

            strValue = "null";
            strData += ", " + strValue;
            strFieldName += ", UpdatedOn";
            strUpdate += ", UpdatedOn = " + strValue;

            strValue = "0";
            strData += ", " + strValue;
            strFieldName += ", IsDeleted";
            strUpdate += ", IsDeleted = " + strValue;

            // Replacing "= null" with "is null" turns a key whose value text is null into a test
            // that can match, since under standard SQL null rules a comparison with = null is not
            // true.
            return DTO.TaxAuditPaymentsBeneficiaries(await Utils.I("TaxAuditPaymentsBeneficiaries", strFieldName.Substring(2), strData.Substring(2), strUpdate.Substring(2), strWhere.Substring(5).Replace("= null", "is null")));
        }

        public static async Task<List<TaxAuditPaymentsBeneficiaries>> TaxAuditPaymentsBeneficiaries(int EntryID)
        {
            // Rows with IsDeleted set are skipped, and a null IsDeleted counts as 0. A
            // soft-deleted row therefore yields an empty list, and the check below throws.
            return DTO.TaxAuditPaymentsBeneficiaries(await Utils.V("SELECT * FROM TaxAuditPaymentsBeneficiaries WHERE isnull(IsDeleted, 0) = 0 and EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        #endregion "Add"

        #region "Edit"

        public static async Task<List<TaxAuditPaymentsBeneficiaries>> TaxAuditPaymentsBeneficiaries(string str, int iPageClick, int iTotalRows)
        {
            return DTO.TaxAuditPaymentsBeneficiaries(await Utils.V(Models.TaxAuditPaymentsBeneficiaries.ALL(str, iPageClick, iTotalRows)));
        }

        public static async Task<List<TaxAuditPaymentsBeneficiaries>> TaxAuditPaymentsBeneficiaries()
        {
            // Passes an empty first argument to ALL, along with the default page number and page
            // size.
            return DTO.TaxAuditPaymentsBeneficiaries(await Utils.V(Models.TaxAuditPaymentsBeneficiaries.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<TaxAuditPaymentsBeneficiaries>> TaxAuditPaymentsBeneficiaries(string str, string strPay)
        {
            // str must pass IsFilterCondition. It sits between the fixed conditions and the
            // TaxAuditPaymentsFK test, and isnull(IsActive, 1) treats a null IsActive as active.
            if (!IsFilterCondition(str)) throw new Exception("Invalid filter");
            return DTO.TaxAuditPaymentsBeneficiaries(await Utils.V("SELECT * FROM TaxAuditPaymentsBeneficiaries WHERE isnull(IsDeleted, 0) = 0 and isnull(IsActive, 1) = 1 and " + str + " and TaxAuditPaymentsFK=" + strPay));
        }

        private static async Task<TaxAuditPaymentsBeneficiaries> TaxAuditPaymentsBeneficiariesCheck(TaxAuditPaymentsBeneficiaries oT)
        {
            // Exactly one live row must exist for the EntryID; otherwise the check throws.
            List<TaxAuditPaymentsBeneficiaries> lstTaxAuditPaymentsBeneficiaries = await CRUD.TaxAuditPaymentsBeneficiaries(oT.EntryID);
            if (lstTaxAuditPaymentsBeneficiaries == null || lstTaxAuditPaymentsBeneficiaries.Count != 1) throw new Exception("TaxAuditPaymentsBeneficiaries is not exist");
            var obj = lstTaxAuditPaymentsBeneficiaries[0];

            // A differing SysRowVersion means another write happened after the caller read the
            // row.
            if (obj.SysRowVersion != oT.SysRowVersion) throw new Exception("TaxAuditPaymentsBeneficiaries Row Version changed, pl check!");

            // The creator rule applies only when UpdatedBy and CreatedBy are both set and differ.
            if ((oT.UpdatedBy != null) && (obj.CreatedBy != null) && !(obj.CreatedBy == oT.UpdatedBy))
            {
                // Sends one batch of four statements separated by CRLF: the session user matched
                // by EntryID, active flag and LoginGUID; the creator matched by EntryID; then two
                // Select 1. "0" is given as the fallback for each session value.
                List<UserData> lst = await DTO.UserData("Select EntryID, EmployeeFK, UserName, Password, IsActive, IsAdmin from SysUsers where IsDeleted = 0 and EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and isActive=1 and LoginGUID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                "\r\n" + "Select EntryID, EmployeeFK, UserName, Password, IsActive, IsAdmin from SysUsers where IsDeleted = 0 and EntryID = " + obj.CreatedBy.Value.ToString() + "\r\n" + "Select " + 1.ToString() + "\r\n" + "Select " + 1.ToString());
                if (lst != null && lst.Count > 0 && (lst[0].IsActive && !lst[0].IsDeleted))
                {
                    // Looks up the Admin role's RoleType mapped to either user, and isnull turns
                    // no match into an empty string. For UpdatedBy 7 and CreatedBy 3, the list
                    // reads UserFK in (7, 3).
                    DataTable dt = await MyCode.Utils.GetDTAsync("Select isnull((Select distinct RoleType from SysRolesMapping where SysRolesFK = (Select isnull(EntryID, 0) from SysRoles where roleName='Admin') and isnull(IsDeleted, 0) != 1 and UserFK in (" + oT.UpdatedBy.Value.ToString() + ", " + obj.CreatedBy.Value.ToString() + ")), '') RoleType");

                    // No table, no rows, or an empty RoleType refuses the change with an
                    // exception.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("TaxAuditPaymentsBeneficiaries Record created by other Admin/SuperAdmin User, only same Admin/SuperAdmin User can modify!");
                    }
                    dt = null;
                }
                lst = null;
            }

            return obj;
        }

        public static async Task<List<TaxAuditPaymentsBeneficiaries>> Edit(TaxAuditPaymentsBeneficiaries oT)
        {
            string strData = "";
            string strWhere = "";
            string strNewValue = "";
            string strOldValue = "";

            var objExistingT = await CRUD.TaxAuditPaymentsBeneficiariesCheck(oT);

            strNewValue = Utils.valNull(oT.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhere += " and EntryID = " + strNewValue;

            // Only columns whose formatted new value differs from the stored one join strData.
            // CreatedBy and CreatedOn are not compared.
            strNewValue = Utils.valNull(oT.TaxAuditPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(objExistingT.TaxAuditPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            if (strNewValue != strOldValue) strData += ", TaxAuditPaymentsFK = " + strNewValue;

            strNewValue = Utils.valNull(oT.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(objExistingT.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            if (strNewValue != strOldValue) strData += ", Beneficiary = " + strNewValue;

            strNewValue = Utils.valNull(oT.Amount.ToString(CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(objExistingT.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (strNewValue != strOldValue) strData += ", Amount = " + strNewValue;

            strNewValue = Utils.valNull(oT.UpdatedBy.ToString(), true);
            strOldValue = Utils.valNull(objExistingT.UpdatedBy.ToString(), true);
            if (strNewValue != strOldValue) strData += ", UpdatedBy = " + strNewValue;

            strNewValue = Utils.valNull(Utils.ToDateString(oT.UpdatedOn));
            strOldValue = Utils.valNull(Utils.ToDateString(objExistingT.UpdatedOn));
            if (strNewValue != strOldValue) strData += ", UpdatedOn = " + strNewValue;

            strNewValue = Utils.valNull(oT.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(objExistingT.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strNewValue != strOldValue) strData += ", IsDeleted = " + strNewValue;

            // When nothing changed, returns null rather than an empty list, and Utils.K is not
            // called.
            if (strData == "") return null;

            return DTO.TaxAuditPaymentsBeneficiaries(await Utils.K("TaxAuditPaymentsBeneficiaries", strData.Substring(2), strWhere.Substring(5).Replace("= null", "is null")));
        }

        public static async Task<int> Delete(TaxAuditPaymentsBeneficiaries oT)
        {
            string strWhere = "";
            string strNewValue = "";

            // The check runs first, so a missing or stale row, or a refused creator check, throws
            // before anything is deleted.
            var objExistingT = await CRUD.TaxAuditPaymentsBeneficiariesCheck(oT);

            strNewValue = oT.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strNewValue)) strNewValue = "NULL";

            strWhere += " and EntryID = " + strNewValue;

            return await Utils.M("TaxAuditPaymentsBeneficiaries", strWhere.Substring(5).Replace("= null", "is null"));
        }

        #endregion "Edit"
    }
}
