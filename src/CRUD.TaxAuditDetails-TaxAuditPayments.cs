/*
 * Reads TaxAudit rows by EntryID, by a filtered call to dbo.TaxAudit_Get or by paged query, and
 * deletes a TaxAudit row after a row-version and access check. Every reader maps its SqlDataReader
 * through DTO.TaxAuditDetails. Delete runs business validation, then CheckRowIntegrity, then
 * passes an EntryID condition to Utils.M. InsertTaxAuditPayments assembles the column, value,
 * assignment and match lists for one payment, hands them to Utils.I and maps the result through
 * DTO.TaxAuditPayments.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data; using System.Data.SqlClient;using System.Data.SqlTypes;
using System.Linq; using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Globalization;using System.Web.SessionState;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
       #region TaxAudit

        public async static Task<List<TaxAuditDetails>> TaxAuditDetails() {

            // Uses an empty search with the default page number and page size from Utils.
            SqlDataReader myReader = await Utils.V(ErpWeb.Services.Models.TaxAuditDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxAuditDetails(myReader);
        }






        public async static Task<List<TaxAuditDetails>> TaxAuditDetails(int id)
        {
            // Reads table TaxAudit directly; CheckRowIntegrity relies on this returning exactly
            // one row for a valid EntryID.
            SqlDataReader myReader = await Utils.V("SELECT * FROM TaxAudit WHERE EntryID=" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditDetails(myReader);
        }



        /// <summary>
        /// Each argument must be "-1" or parse as an int, otherwise its "Provide a valid ..."
        /// exception is thrown before any query; the checks run in parameter order, so the first
        /// bad argument decides the message.
        /// </summary>
        public async static Task<List<TaxAuditDetails>> TaxAuditDetailsWT(string SysOrgCompanyFK, string SysOrgOperatingUnitFK, string SysOrgBranchFK, string SysOrgEntityFK, string SchemeTypeFK)
        {
            int parsed;
            if (SysOrgCompanyFK.ToLower() != "-1" && !int.TryParse(SysOrgCompanyFK, out parsed)) throw new Exception("Provide a valid SysOrgCompanyFK");
            if (SysOrgOperatingUnitFK.ToLower() != "-1" && !int.TryParse(SysOrgOperatingUnitFK, out parsed)) throw new Exception("Provide a valid SysOrgOperatingUnitFK");
            if (SysOrgBranchFK.ToLower() != "-1" && !int.TryParse(SysOrgBranchFK, out parsed)) throw new Exception("Provide a valid SysOrgBranchFK");
            if (SysOrgEntityFK.ToLower() != "-1" && !int.TryParse(SysOrgEntityFK, out parsed)) throw new Exception("Provide a valid SysOrgEntityFK");
            if (SchemeTypeFK.ToLower() != "-1" && !int.TryParse(SchemeTypeFK, out parsed)) throw new Exception("Provide a valid SchemeTypeFK");

            // The values go into the procedure call unquoted, e.g. ("3","-1","-1","-1","2") gives
            // "EXEC [dbo].[TaxAudit_Get] @SysOrgCompanyFK=3, @SysOrgOperatingUnitFK=-1,
            // @SysOrgBranchFK=-1, @SysOrgEntityFK=-1, @SchemeTypeFK=2;".
            string query = "EXEC [dbo].[TaxAudit_Get] @SysOrgCompanyFK=" + SysOrgCompanyFK + ", @SysOrgOperatingUnitFK=" + SysOrgOperatingUnitFK + ", @SysOrgBranchFK=" + SysOrgBranchFK + ", @SysOrgEntityFK=" + SysOrgEntityFK + ", @SchemeTypeFK=" + SchemeTypeFK + ";";
          
                SqlDataReader myReader = await Utils.V(query);
                return DTO.TaxAuditDetails(myReader);
            
        }



        public async static Task<List<TaxAuditDetails>> TaxAuditDetails(string search, int page, int pageSize)
        {
            // Search, page and page size are all passed through to TaxAuditDetails.ALL, which
            // builds the query text.
            SqlDataReader myReader = await Utils.V(ErpWeb.Services.Models.TaxAuditDetails.ALL(search, page, pageSize));
            return DTO.TaxAuditDetails(myReader);
        }



        public async static Task<List<TaxAuditDetails>> TaxAuditDetails(string search, string field, int value, int page, int pageSize)
        {
            // field must pass IsColumnName before it is placed in the SQL text; a rejected name
            // throws ArgumentException naming the parameter.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            // e.g. field "SchemeTypeFK" and value 2 append " AND SchemeTypeFK=2" to the ALL text.
            SqlDataReader myReader = await Utils.V(ErpWeb.Services.Models.TaxAuditDetails.ALL(search, page, pageSize) + " AND " + field + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditDetails(myReader);
        }



        public async static Task<List<TaxAuditDetails>> TaxAuditDetails(string search, int page, int pageSize, string filter)
        {
            // filter is appended with no separator, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader myReader = await Utils.V(ErpWeb.Services.Models.TaxAuditDetails.ALL(search, page, pageSize) + filter);
            return DTO.TaxAuditDetails(myReader);
        }



        /// <summary>
        /// Returns the stored row when exactly one row matches C.EntryID, its SysRowVersion equals
        /// C's and the access checks allow the change; each failed check throws.
        /// </summary>
        private async static Task<TaxAuditDetails> CheckRowIntegrity(TaxAuditDetails C)
        {
            #region Row Version integrity Check 

            List<TaxAuditDetails> rowItems = await (CRUD.TaxAuditDetails(C.EntryID));

            // Zero rows and several rows both raise the row-conflict error.
            if (rowItems == null || rowItems.Count != 1) throw new Exception("Data error. Row conflict!");
            TaxAuditDetails originalRow = rowItems[0];

            if (originalRow.SysRowVersion != C.SysRowVersion) throw new Exception("Attempted update on a stale record.");

            #endregion Row Version integrity Check 
            #region Ownership / access checks


             


            // Access checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (C.UpdatedBy != null && originalRow.CreatedBy != null && (originalRow.CreatedBy.Value != C.UpdatedBy.Value))
              {
                 
                 List<Config> WFIVals = await (DTO.Config("	AND val='" + C.UpdatedBy.Value.ToString() + "' )"));

                 // Any returned Config row skips the user and access lookups.
                 if (WFIVals == null || WFIVals.Count == 0)
                 { 

                     List<UserData> us = await DTO.UserData("SELECT " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + " AS UserID," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + " AS SessionID," + originalRow.CreatedBy.Value.ToString() + " AS W," + 1.ToString() + " AS W12,"+ 1.ToString());
                     // The access lookup runs only for a user row that is active and not deleted.
                     if (us != null && us.Count>0 && us[0].IsActive  && !us[0].IsDeleted ) { 
                       
                        DataTable dt  = await Utils.GetDTAsync("	AND val='" + C.UpdatedBy.Value.ToString() + "' AND val !='" + originalRow.CreatedBy.Value.ToString() + "'", false, "", "");
                        // No table, no rows or a first cell of "1" throws the configuration
                        // message; any other first value allows the change.
                        if (dt == null || (dt.Rows.Count==0) || (dt.Rows[0][0].ToString() == "1")) throw new Exception("Assignment of HSP must be allowed by your Organization setup configuration... Contact administrator"); 
                        dt = null;

                     }
 
                 }
                 WFIVals= null;
             }



            

              

            #endregion Ownership / access checks

           return originalRow;
        }


        /// <summary>
        /// Validation runs first and CheckRowIntegrity second, so a stale SysRowVersion or failed
        /// access check throws before Utils.M is called; returns the count from Utils.M.
        /// </summary>
        public async static Task<int> Delete(TaxAuditDetails C)
        {
            // All business Validation go here. It throws Excetion if fails
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);



            string query = String.Empty, EntryID = String.Empty;
            TaxAuditDetails originalRow = await CheckRowIntegrity(C);
            string TableName = "TaxAudit";
            EntryID = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "-1";
            // The condition starts with " AND ", which Substring(5) removes, so EntryID 12 gives
            // "EntryID=12"; "=NULL" would become " IS NULL".
            query += " AND EntryID=" + EntryID;
            return await Utils.M(TableName, query.Substring(5).Replace("=NULL", " IS NULL"));

        }

        #endregion 










        #region TaxAuditPayments


    /// <summary>
    /// Builds five parallel strings for one payment: column names, values, column=value
    /// assignments, a match condition, and FieldValue for the current field.
    /// </summary>
    public async static Task<List<TaxAuditPayments>> InsertTaxAuditPayments(TaxAuditPayments C)
        {
            
            string InsertFields = "", WhereFields = "", FieldValue = "", InsertValues = "", UpdateFields = "";

            // TaxAuditFK, CurrencyFK and TransDate are the only fields added to WhereFields, so
            // they alone form the match condition passed to Utils.I.
            FieldValue = Utils.valNull(C.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true); WhereFields += " AND [TaxAuditFK]=" + FieldValue; InsertFields += ", [TaxAuditFK]"; InsertValues += ", " + FieldValue; UpdateFields += ", [TaxAuditFK]=" + FieldValue;
            FieldValue = Utils.valNull(C.AmountPaid.ToString(CultureInfo.InvariantCulture), true); InsertFields += ", [AmountPaid]"; InsertValues += ", " + FieldValue; UpdateFields += ", [AmountPaid]=" + FieldValue;
            FieldValue = Utils.valNull(C.CurrencyFK.ToString(), true); WhereFields += " AND [CurrencyFK]=" + FieldValue; InsertFields += ", [CurrencyFK]"; InsertValues += ", " + FieldValue; UpdateFields += ", [CurrencyFK]=" + FieldValue;
            FieldValue = Utils.valNull(Utils.ToDateString(C.TransDate)); WhereFields += " AND [TransDate]=" + FieldValue; InsertFields += ", [TransDate]"; InsertValues += ", " + FieldValue; UpdateFields += ", [TransDate]=" + FieldValue;
            FieldValue = Utils.valNull(Utils.ToDateString(C.ValueDate)); InsertFields += ", [ValueDate]"; InsertValues += ", " + FieldValue; UpdateFields += ", [ValueDate]=" + FieldValue;
            FieldValue = Utils.valNull(C.BankAccountFK.ToString(CultureInfo.InvariantCulture), true); InsertFields += ", [BankAccountFK]"; InsertValues += ", " + FieldValue; UpdateFields += ", [BankAccountFK]=" + FieldValue;
            FieldValue = Utils.valNull(C.PaymentRef); InsertFields += ", [PaymentRef]"; InsertValues += ", " + FieldValue; UpdateFields += ", [PaymentRef]=" + FieldValue;
            FieldValue = Utils.valNull(C.ReceiptRef); InsertFields += ", [ReceiptRef]"; InsertValues += ", " + FieldValue; UpdateFields += ", [ReceiptRef]=" + FieldValue;
            FieldValue = Utils.valNull(C.PaidBy.ToString(), true); InsertFields += ", [PaidBy]"; InsertValues += ", " + FieldValue; UpdateFields += ", [PaidBy]=" + FieldValue;

            FieldValue = Utils.valNull(C.CreatedBy.ToString(), true); InsertFields += ", [CreatedBy]"; InsertValues += ", " + FieldValue; UpdateFields += ", [CreatedBy]=" + FieldValue;
            FieldValue = Utils.valNull(Utils.ToDateString(C.CreatedOn)); InsertFields += ", [CreatedOn]"; InsertValues += ", " + FieldValue; UpdateFields += ", [CreatedOn]=" + FieldValue;
            // UpdatedBy, IsDeleted and DeletedBy are always written as 0, whatever C holds.
            FieldValue = "0"; InsertFields += ", [UpdatedBy]"; InsertValues += ", " + FieldValue; UpdateFields += ", [UpdatedBy]=" + FieldValue;
            FieldValue = "0"; InsertFields += ", [IsDeleted]"; InsertValues += ", " + FieldValue; UpdateFields += ", [IsDeleted]=" + FieldValue;
            FieldValue = "0"; InsertFields += ", [DeletedBy]"; InsertValues += ", " + FieldValue; UpdateFields += ", [DeletedBy]=" + FieldValue;


            // Substring(2) drops the leading ", " from the three lists and Substring(5) the
            // leading " AND " from the condition; a value rendered as NULL turns "=NULL" into " IS
            // NULL".
            SqlDataReader myReader = await Utils.I("TaxAuditPayments", InsertFields.Substring(2), InsertValues.Substring(2), UpdateFields.Substring(2), WhereFields.Substring(5).Replace("=NULL", " IS NULL"));

            return DTO.TaxAuditPayments(myReader);
        }
        #endregion TaxAuditPayments


    }
}
