/*
 * Reads payment records of tax audit processing through stored procedures or the ALL query, checks
 * a stored record against the caller's copy, and writes beneficiary rows for those payments. Every
 * reader maps its SqlDataReader through DTO. The overload taking an item reloads it by EntryID and
 * compares SysRowVersion. When updater and creator differ, it also applies user and procedure
 * checks, throwing DR_29 or DR_31. C and U build column, value, SET and WHERE fragments and pass
 * them with a stored procedure name to Utils.I or Utils.K; U compares against the record CRUD.READ
 * returns.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        //######################################
        public static async Task<TaxAuditProcessingPayments> TaxAuditProcessingPayments(TaxAuditProcessingPayments Item)
        {
            List<TaxAuditProcessingPayments> TaxAuditProcessingPaymentsList = await TaxAuditProcessingPayments(Item.EntryID);

            // Exactly one record must come back. The same DR_29 code is thrown later for a refused
            // access check, so the code alone does not tell the two cases apart.
            if (TaxAuditProcessingPaymentsList == null || TaxAuditProcessingPaymentsList.Count != 1) throw new Exception("DR_29");
            TaxAuditProcessingPayments TaxAuditProcessingPayment = TaxAuditProcessingPaymentsList[0];
            // DR_31 means the record's SysRowVersion differs from the one the caller holds.
            if (TaxAuditProcessingPayment.SysRowVersion != Item.SysRowVersion) throw new Exception("DR_31");
            // The extra checks run only when both ids are set and differ, so an updater who is
            // also the creator passes straight through.
            if (Item.UpdatedBy.HasValue && TaxAuditProcessingPayment.CreatedBy.HasValue && TaxAuditProcessingPayment.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                // The argument is a string of key=value pairs joined by &, with empty strings
                // given as session fallbacks and 1 for MessageOnError and CheckProcessingFK. For
                // user 5, no session value and creator 3 it reads
                // UserEntryID=5&SessionID=&UserFilter=3&MessageOnError=1&CheckProcessingFK=1.
                List<UserData> userData = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + "&UserFilter=" + TaxAuditProcessingPayment.CreatedBy.Value.ToString() + "&MessageOnError=" + 1 + "&CheckProcessingFK=" + 1);

                // The procedure check runs only when the first user found is active and not
                // deleted; otherwise the record is returned.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    #region Analytic Transactions
                    // The procedure receives the updater's and creator's ids separated by a comma.
                    // For UpdatedBy 7 and CreatedBy 3 the text ends with 7,3.
                    DataTable dt = await Utils.GetDTAsync("EXEC sp_AnalyticTransactions_SeBeneficiarioPodeConsultarDados " + Item.UpdatedBy.Value + "," + TaxAuditProcessingPayment.CreatedBy.Value + "");
                    // No table, no rows, or a first cell of 0 refuses access with DR_29.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("DR_29");
                    dt = null;
                    #endregion Analytic Transactions
                }
                userData = null;
            }
            return TaxAuditProcessingPayment;
        }

        //######################################
        public static async Task<List<TaxAuditProcessingPayments>> TaxAuditProcessingPaymentsSearch(string Search, string Fields, string Order)
        {
            // Search, Fields and Order are joined with ", " as the procedure's three arguments and
            // inserted as they are. Each must therefore already be valid SQL argument text, quotes
            // included.
            SqlDataReader dr = await Utils.V("[sp_TaxAuditProcessingPayments_Search] " + Search + ", " + Fields + ", " + Order);
            return DTO.TaxAuditProcessingPayments(dr);
        }

        //######################################
        public static async Task<List<TaxAuditProcessingPayments>> TaxAuditProcessingPayments(int EntryID)
        {
            // Invariant formatting keeps the id as plain digits, with a leading minus only when it
            // is negative.
            SqlDataReader dr = await Utils.V("[sp_TaxAuditProcessingPayments_ID] " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TaxAuditProcessingPayments(dr);
        }

        //######################################
        public static async Task<List<TaxAuditProcessingPayments>> TaxAuditProcessingPaymentsPage(string Where, int Page, int Records)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxAuditProcessingPayments.ALL(Where, Page, Records));
            return DTO.TaxAuditProcessingPayments(dr);
        }

        //######################################
        public static async Task<List<TaxAuditProcessingPayments>> TaxAuditProcessingPaymentsPage(string Where, string Field, int Value, int Page, int Records)
        {
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            // Field is spliced into the text, so it must pass IsColumnName first. With Field
            // EntryID and Value 12, the ALL text gains " WHERE
            // tbTaxAuditProcessingPayments.EntryID=12".
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxAuditProcessingPayments.ALL(Where, Page, Records) + " WHERE tbTaxAuditProcessingPayments." + Field + "=" + Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TaxAuditProcessingPayments(dr);
        }

        //######################################
        public static async Task<List<TaxAuditProcessingPayments>> TaxAuditProcessingPaymentsFilter(string Where, int Page, int Records, string Filter)
        {
            // Filter is appended right after the ALL text, so it must pass IsFilterCondition;
            // otherwise a plain Exception is thrown.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxAuditProcessingPayments.ALL(Where, Page, Records) + Filter);
            return DTO.TaxAuditProcessingPayments(dr);
        }

        //######################################
        public static async Task<List<TaxAuditProcessingPayments>> TaxAuditProcessingPayments() 
        {
            // Uses an empty Where with the default page number and page size.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxAuditProcessingPayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxAuditProcessingPayments(dr);
        }

        //######################################
        public static async Task<List<TaxAuditProcessingPaymentsBeneficiaries>> C(TaxAuditProcessingPaymentsBeneficiaries TaxAuditProcessingPaymentsBeneficiaries)
        {
            string Columns = string.Empty;
            string Columns2 = string.Empty;
            string AuxCol = string.Empty;
            string SET = string.Empty;
            string Where = string.Empty;
            // C builds four lists per column, but only TaxAuditProcessingPaymentsFK and
            // Beneficiary enter Where. With FK 4 and Beneficiary 9, Where is " AND
            // TaxAuditProcessingPaymentsFK=4 AND Beneficiary=9", and Substring(5) drops the
            // leading " AND ".
            AuxCol = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries.TaxAuditProcessingPaymentsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where += " AND TaxAuditProcessingPaymentsFK=" + AuxCol;
            Columns += ", TaxAuditProcessingPaymentsFK";
            Columns2 += ", " + AuxCol;
            SET += ", TaxAuditProcessingPaymentsFK=" + AuxCol;
            AuxCol = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries.Beneficiary.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where += " AND Beneficiary=" + AuxCol;
            Columns += ", Beneficiary";
            Columns2 += ", " + AuxCol;
            SET += ", Beneficiary=" + AuxCol;
            AuxCol = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Columns += ", Amount";
            Columns2 += ", " + AuxCol;
            SET += ", Amount=" + AuxCol;
            AuxCol = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries.CreatedBy.ToString(), true);
            Columns += ", CreatedBy";
            Columns2 += ", " + AuxCol;
            SET += ", CreatedBy=" + AuxCol;
            AuxCol = Utils.valNull(Utils.ToDateString(TaxAuditProcessingPaymentsBeneficiaries.CreatedOn));
            Columns += ", CreatedOn";
            Columns2 += ", " + AuxCol;
            SET += ", CreatedOn=" + AuxCol;
            // For every new row, UpdatedBy and UpdatedOn are null and IsDeleted is 0.
            AuxCol = "null";
            Columns += ", UpdatedBy";
            Columns2 += ", " + AuxCol;
            SET += ", UpdatedBy=" + AuxCol;
            AuxCol = "null";
            Columns += ", UpdatedOn";
            Columns2 += ", " + AuxCol;
            SET += ", UpdatedOn=" + AuxCol;
            AuxCol = "0";
            Columns += ", IsDeleted";
            Columns2 += ", " + AuxCol;
            SET += ", IsDeleted=" + AuxCol;
            // Columns, values and SET lose their leading ", ". After trimming, Where has any " OR
            // " turned into " AND ".
            SqlDataReader dr = await Utils.I("[sp_TaxAuditProcessingPaymentsBeneficiaries_C]", Columns.Substring(2), Columns2.Substring(2), SET.Substring(2), Where.Substring(5).Replace(" OR ", " AND "));
            return DTO.TaxAuditProcessingPaymentsBeneficiaries(dr);
        }

        //######################################
        public static async Task<List<TaxAuditProcessingPaymentsBeneficiaries>> U(TaxAuditProcessingPaymentsBeneficiaries TaxAuditProcessingPaymentsBeneficiaries)
        {
            string SET = string.Empty;
            string Where = string.Empty;
            string ValueOld = string.Empty;
            string ValueNew = string.Empty;
            // The stored record from CRUD.READ is the baseline, and each column below is sent only
            // if its formatted value differs. CreatedBy and CreatedOn are not compared.
            TaxAuditProcessingPaymentsBeneficiaries TaxAuditProcessingPaymentsBeneficiaries_old = await CRUD.READ(TaxAuditProcessingPaymentsBeneficiaries);
            ValueNew = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The row is addressed by EntryID alone.
            Where += " AND EntryID=" + ValueNew;
            ValueNew = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries.TaxAuditProcessingPaymentsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ValueOld = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries_old.TaxAuditProcessingPaymentsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ValueOld != ValueNew) SET += ", TaxAuditProcessingPaymentsFK=" + ValueNew;
            ValueNew = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries.Beneficiary.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ValueOld = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries_old.Beneficiary.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ValueOld != ValueNew) SET += ", Beneficiary=" + ValueNew;
            ValueNew = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ValueOld = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries_old.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ValueOld != ValueNew) SET += ", Amount=" + ValueNew;
            ValueNew = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries.UpdatedBy.ToString(), true);
            ValueOld = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries_old.UpdatedBy.ToString(), true);
            if (ValueOld != ValueNew) SET += ", UpdatedBy=" + ValueNew;
            ValueNew = Utils.valNull(Utils.ToDateString(TaxAuditProcessingPaymentsBeneficiaries.UpdatedOn));
            ValueOld = Utils.valNull(Utils.ToDateString(TaxAuditProcessingPaymentsBeneficiaries_old.UpdatedOn));
            if (ValueOld != ValueNew) SET += ", UpdatedOn=" + ValueNew;
            ValueNew = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ValueOld = Utils.valNull(TaxAuditProcessingPaymentsBeneficiaries_old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ValueOld != ValueNew) SET += ", IsDeleted=" + ValueNew;
            // When no column changed, returns null rather than an empty list, and Utils.K is not
            // called.
            if (SET == "") return null;
            // SET loses its leading ", " and Where its leading " AND " before both go to Utils.K
            // with the procedure name.
            SqlDataReader dr = await Utils.K("[sp_TaxAuditProcessingPaymentsBeneficiaries_U]", SET.Substring(2), Where.Substring(5).Replace(" OR ", " AND "));
            return DTO.TaxAuditProcessingPaymentsBeneficiaries(dr);
        }

        //######################################


    }
}
