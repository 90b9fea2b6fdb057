/*
 * Checks edit permission on AccountName records, reads AccountName lists in several shapes, and
 * builds insert and update text for AccountTax. AccountName_Update follows the pattern of
 * Absenteeism_Current without the Config lookup: it loads one row by EntryID, matches
 * SysRowVersion and, for a non-creator updater, runs a UserData lookup followed by a Department
 * manager query. The AccountTax methods validate first, then join each field as a column name and
 * a quoted value. The update also reloads the row and adds its SysRowVersion to the filter. Most
 * methods here are instance methods and need a CRUD object; AccountName(int) is static.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Net.Http;
using System.Data;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored record once the checks pass, and throws invalid_user, dirty or nopera
        /// otherwise.
        /// </summary>
        public async Task<AccountName> AccountName_Update(AccountName H)
        {

            // Q comes from the static AccountName(int) below; anything other than exactly one row
            // throws invalid_user.
            List<AccountName> Q = await AccountName(H.EntryID);
            if (Q == null || Q.Count != 1) throw new Exception("invalid_user");
            AccountName D = Q[0];
            // A SysRowVersion different from the caller's copy throws dirty.
            if (D.SysRowVersion != H.SysRowVersion) throw new Exception("dirty");

            // The further checks run only when both ids are set and differ.
            if (H.UpdatedBy != null && D.CreatedBy != null && D.CreatedBy.Value != H.UpdatedBy.Value)
            {
                // The query combines the session user EntryID, the quoted SessionID, D.CreatedBy,
                // and the fixed BrandFK and Branch_U_FK value 1.
                List<UserData> V = await DTO.UserData("SELECT     UserData.*   FROM         UserData WHERE     (UserData.EntryID = "
                                                     + Utils.GetSessionValue(Sessions.UserEntryID, "")
                                                     + ") AND (UserData.SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ") "
                                                     + "AND (UserData.sys_userfk = " + D.CreatedBy.Value.ToString() + ")"
                                                     + "AND (UserData.BrandFK = " + 1.ToString() + ")"
                                                     + "AND (UserData.Branch_U_FK = " + 1.ToString() + ")");

                if (V != null && V.Count > 0 && V[0].IsActive && !V[0].IsDeleted)
                {
                    // Joins Employee to Department for the updater's user id with the creator as
                    // manager.
                    DataTable DT = await Utils.GetDTAsync("SELECT     Department.Manager_U_FK "
                                                        + "FROM         Employee, Department WHERE      (Employee.Department_U_FK = Department.EntryID) "
                                                        + "AND (Employee.Sys_userFK = " + H.UpdatedBy.Value.ToString() + ")" + "AND (Department.Manager_U_FK = "
                                                        + D.CreatedBy.Value.ToString() + ")");
                    // A null table, no rows, or a first column equal to "1" throws nopera, so when
                    // this branch runs the change goes ahead only if a row with another value
                    // exists.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "1") throw new Exception("nopera");
                    DT = null;
                }
                V = null;
            }
            return D;
        }
        public async Task<List<AccountName>> AccountName_SEL()
        {
            // Uses an empty filter with the Utils default page number and size.
            SqlDataReader R = await MyCode.Utils.V(ErpWeb.Services.Models.AccountName.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AccountName(R);
        }
        public async Task<List<AccountName>> AccountName_SEL(int X)
        {
            SqlDataReader R = await MyCode.Utils.V(" WHERE facttype_u like '%" + X.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AccountName(R);
        }
        public async Task<List<AccountName>> AccountName_SEL(String Where, String Order)
        {
            // Where and Order are placed verbatim, separated by spaces, after SELECT * FROM
            // AccountName.
            SqlDataReader R = await MyCode.Utils.V("SELECT * FROM AccountName " + Where + " " + Order);
            return DTO.AccountName(R);
        }
        public async Task<List<AccountName>> AccountName_SEL(String Where, Int32 Ind, Int32 Proj)
        {
            SqlDataReader R = await MyCode.Utils.V(ErpWeb.Services.Models.AccountName.ALL(Where, Ind, Proj));
            return DTO.AccountName(R);
        }
        public async Task<List<AccountName>> AccountName_SEL(String Where, String Order, Int32 Count, Int32 Ind, Int32 Proj)
        {
            // Order and Count follow the ALL text with single spaces, and Count is formatted in
            // invariant form.
            SqlDataReader R = await MyCode.Utils.V(ErpWeb.Services.Models.AccountName.ALL(Where, Ind, Proj) + " " + Order + " " + Count.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AccountName(R);
        }
        public async Task<List<AccountName>> AccountName_SEL(String Where, Int32 Ind, Int32 Proj, String Order)
        {
            // Order is appended with no separator and must pass IsFilterCondition first.
            if (!IsFilterCondition(Order)) throw new Exception("Invalid filter");
            SqlDataReader R = await MyCode.Utils.V(ErpWeb.Services.Models.AccountName.ALL(Where, Ind, Proj) + Order);
            return DTO.AccountName(R);
        }



        //******************************************************************************************
        public async Task<List<AccountTax>> AccountTax_Insert(AccountTax H)
        {

            // Validation runs first, so invalid input throws before any text is built.
            await BusinessLogic.ValidateBeforePost(H, Utils.CrudAction.Create);

            // AQ collects column names, VQ quoted values, V name = 'value' pairs and V1 unquoted
            // values. Each entry starts with a two-character separator that Substring(2) later
            // removes from the first one.
            String AQ = "";
            String VQ = "";
            String VQP = "";
            String V1 = "";
            String V = "";

            VQP = MyCode.Utils.valNull(H.TaxTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            AQ += ", TaxTypeFK ";
            V1 += ", " + VQP;
            VQ += " ,'" + VQP;
            V += ", TaxTypeFK =  '" + VQP;

            // TaxAuthorityFK and CreatedBy use ToString without a culture, unlike the other
            // fields.
            VQP = MyCode.Utils.valNull(H.TaxAuthorityFK.ToString(), true);
            AQ += ", TaxAuthorityFK ";
            V1 += ", " + VQP;
            VQ += " ,'" + VQP;
            V += ", TaxAuthorityFK =  '" + VQP;

            VQP = MyCode.Utils.valNull(H.AccountChartFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            AQ += ", AccountChartFK ";
            V1 += ", " + VQP;
            VQ += " ,'" + VQP;
            V += ", AccountChartFK =  '" + VQP;

            // IsDebitTax and the fields after it go into AQ, VQ and V but not into V1.
            VQP = MyCode.Utils.valNull(H.IsDebitTax.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            AQ += ", IsDebitTax ";
            VQ += " ,'" + VQP;
            V += ", IsDebitTax =  '" + VQP;

            VQP = MyCode.Utils.valNull(H.IsCreditTax.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            AQ += ", IsCreditTax ";
            VQ += " ,'" + VQP;
            V += ", IsCreditTax =  '" + VQP;

            VQP = MyCode.Utils.valNull(H.CreatedBy.ToString(), true);
            AQ += ", CreatedBy ";
            VQ += " ,'" + VQP;
            V += ", CreatedBy =  '" + VQP;

            VQP = MyCode.Utils.valNull(MyCode.Utils.ToDateString(H.CreatedOn));
            AQ += ", CreatedOn ";
            VQ += " ,'" + VQP;
            V += ", CreatedOn =  '" + VQP;

            // UpdatedBy, UpdatedOn and IsDeleted take the fixed texts default_user, default_sname
            // and no instead of values from H.
            VQP = "default_user";
            AQ += ", UpdatedBy ";
            VQ += " ,'" + VQP;
            V += ", UpdatedBy =  '" + VQP;

            VQP = "default_sname";
            AQ += ", UpdatedOn ";
            VQ += " ,'" + VQP;
            V += ", UpdatedOn =  '" + VQP;

            VQP = "no";
            AQ += ", IsDeleted ";
            VQ += " ,'" + VQP;
            V += ", IsDeleted =  '" + VQP;

            // In V1, the text " GUID_W_FK , " is replaced with a single space before the call.
            SqlDataReader R = await MyCode.Utils.I("AccountTax", AQ.Substring(2), VQ.Substring(2), V.Substring(2), V1.Substring(2).Replace(" GUID_W_FK , ", " "));

            return DTO.AccountTax(R);
        }
        public async Task<List<AccountTax>> AccountTax_Update(AccountTax H)
        {

            // Passes CrudAction.Update, where the other edit paths pass CrudAction.Edit.
            await BusinessLogic.ValidateBeforePost(H, Utils.CrudAction.Update);


            String V = "";
            String VQP = "";

            // Every field is written, not only the changed ones, including CreatedBy, CreatedOn
            // and the fixed default texts.
            VQP = MyCode.Utils.valNull(H.TaxTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            V += ", TaxTypeFK =  '" + VQP;

            VQP = MyCode.Utils.valNull(H.TaxAuthorityFK.ToString(), true);
            V += ", TaxAuthorityFK =  '" + VQP;

            VQP = MyCode.Utils.valNull(H.AccountChartFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            V += ", AccountChartFK =  '" + VQP;

            VQP = MyCode.Utils.valNull(H.IsDebitTax.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            V += ", IsDebitTax =  '" + VQP;

            VQP = MyCode.Utils.valNull(H.IsCreditTax.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            V += ", IsCreditTax =  '" + VQP;

            VQP = MyCode.Utils.valNull(H.CreatedBy.ToString(), true);
            V += ", CreatedBy =  '" + VQP;

            VQP = MyCode.Utils.valNull(MyCode.Utils.ToDateString(H.CreatedOn));
            V += ", CreatedOn =  '" + VQP;

            VQP = "default_user";
            V += ", UpdatedBy =  '" + VQP;

            VQP = "default_sname";
            V += ", UpdatedOn =  '" + VQP;

            VQP = "no";
            V += ", IsDeleted =  '" + VQP;


            // The row is reloaded by EntryID, and a null result throws with the text from
            // Utils.LangValue("invalid").
            AccountTax DC = await AccountTax_SEL_BYPK(H.EntryID);

            if (DC == null) throw new Exception(ErpWeb.Services.MyCode.Utils.LangValue("invalid"));

            // The filter pairs Filter.ByEntryID with the reloaded SysRowVersion in quotes, so the
            // row is matched by the version just read rather than by the caller's copy.
            SqlDataReader R = await MyCode.Utils.K("AccountTax", V.Substring(2), Filter.ByEntryID(H.EntryID) + " AND SysRowVersion =  '" + DC.SysRowVersion + "'");
            return DTO.AccountTax(R);

        }


        public static async Task<List<AccountName>> AccountName(int EntryID)
        {
            // EntryID is bound through an SqlParameter named @EntryID instead of being joined into
            // the text, against [dbo].[tbAccountName].
            return DTO.AccountName(await Utils.V("SELECT * FROM [dbo].[tbAccountName] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }

}
