/*
 * Reads, filters, edits and deletes WsUbaAccountStmtTrans rows, converting each reader with
 * DTO.WsUbaAccountStmtTrans. CustomAPI checks the format of each filter argument before building
 * its request string. Edit and Delete both await ValidateBeforePost and then GetRecordBeforeEdit.
 * That method reloads the row by EntryID, throws on a missing row or a SysRowVersion mismatch, and
 * runs the cross-user permission check. Only then do they pass a changed-column list and an
 * EntryID condition to K, or only the condition to M. Utils members are imported with using
 * static, so V, K, M, valNull and ToDateString appear without a prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// EntryID is formatted with the invariant culture before it is appended.
        /// GetRecordBeforeEdit relies on this overload returning one element per existing row.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsUbaAccountStmtTrans>> WsUbaAccountStmtTrans(int EntryID)
        {
            var dr = await V("" + EntryID.ToString(CultureInfo.InvariantCulture));
            var data = DTO.WsUbaAccountStmtTrans(dr);
            return data;
        }
        /// <summary>
        /// Passes MyCode.Utils.PageNumberDefault and PageSizeDefault to ALL, the same defaults
        /// GetAllWsUbaAccountStmt uses.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsUbaAccountStmtTrans>> WsUbaAccountStmtTrans()
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.WsUbaAccountStmtTrans.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            List<WsUbaAccountStmtTrans> data = DTO.WsUbaAccountStmtTrans(dr);
            return data;
        }
        /// <summary>
        /// All ten arguments are strings. Each is format-checked, then all are concatenated into
        /// one request string. RefNumber, TransactionType and BankUniqueID pass through
        /// SingleQuotesExceptNull; the rest are embedded as given. A null argument throws
        /// NullReferenceException at ToLower.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsUbaAccountStmtTrans>> CustomAPI(string WsUbaAccountStmtFK, string RefNumber, string DatePosted, string DrAmount, string CrAmount, string TransactionType, string DrBalanceAfterTransaction, string CrBalanceAfterTransaction, string BankUniqueID, string TransPartyBankAccountFK)
        {
            int intValue;
            DateTime dateValue;
            decimal decimalValue;
            // The two foreign-key arguments must parse as int and DatePosted with the
            // culture-sensitive DateTime.TryParse. RefNumber, TransactionType and BankUniqueID are
            // capped at 50, 10 and 100 characters.
            if (WsUbaAccountStmtFK.ToLower() != "" && !int.TryParse(WsUbaAccountStmtFK, out intValue)) throw new Exception("");
            if (RefNumber.ToLower() != "" && RefNumber.Length > 50) throw new Exception("");
            if (DatePosted.ToLower() != "" && !DateTime.TryParse(DatePosted, out dateValue)) throw new Exception("");
            // Amounts and balances parse with NumberStyles.Float and the invariant culture. So
            // "1500.25" and "1.5E3" pass, while "1,500.25" fails, because Float allows no
            // thousands separator.
            if (DrAmount.ToLower() != "" && !decimal.TryParse(DrAmount, NumberStyles.Float, CultureInfo.InvariantCulture, out decimalValue)) throw new Exception("Invalid DrAmount");
            if (CrAmount.ToLower() != "" && !decimal.TryParse(CrAmount, NumberStyles.Float, CultureInfo.InvariantCulture, out decimalValue)) throw new Exception("Invalid CrAmount");
            if (TransactionType.ToLower() != "" && TransactionType.Length > 10) throw new Exception("");
            if (DrBalanceAfterTransaction.ToLower() != "" && !decimal.TryParse(DrBalanceAfterTransaction, NumberStyles.Float, CultureInfo.InvariantCulture, out decimalValue)) throw new Exception("Invalid DrBalanceAfterTransaction");
            if (CrBalanceAfterTransaction.ToLower() != "" && !decimal.TryParse(CrBalanceAfterTransaction, NumberStyles.Float, CultureInfo.InvariantCulture, out decimalValue)) throw new Exception("Invalid CrBalanceAfterTransaction");
            if (BankUniqueID.ToLower() != "" && BankUniqueID.Length > 100) throw new Exception("");
            if (TransPartyBankAccountFK.ToLower() != "" && !int.TryParse(TransPartyBankAccountFK, out intValue)) throw new Exception("");

            // The parsed values are discarded, and the original text is what gets embedded, so
            // "1.5E3" is sent exactly as written.
            SqlDataReader dr = await V("" + WsUbaAccountStmtFK + "" + SingleQuotesExceptNull(RefNumber) + "" + DatePosted + "" + DrAmount + "" + CrAmount + "" + SingleQuotesExceptNull(TransactionType) + "" + DrBalanceAfterTransaction + "" + CrBalanceAfterTransaction + "" + SingleQuotesExceptNull(BankUniqueID) + "" + TransPartyBankAccountFK + "");
            List<WsUbaAccountStmtTrans> data = DTO.WsUbaAccountStmtTrans(dr);
            return data;
        }
        /// <summary>
        /// Reloads the row by EntryID and throws unless exactly one comes back with the caller's
        /// SysRowVersion. When UpdatedBy and the stored CreatedBy are both set and differ, any
        /// config row for UpdatedBy ends the checks and returns the stored row. Otherwise an
        /// active, undeleted session user leads to a DataTable query, and a null table, no rows, or
        /// the first-cell test throws.
        /// </summary>
        private static async System.Threading.Tasks.Task<WsUbaAccountStmtTrans> GetRecordBeforeEdit(WsUbaAccountStmtTrans obj)
        {
            var records = await CRUD.WsUbaAccountStmtTrans(obj.EntryID);
            if (records == null || records.Count != 1) throw new Exception("");
            var record = records[0];
            if (record.SysRowVersion != obj.SysRowVersion) throw new Exception("");
            // Example: UpdatedBy 4 on a row with CreatedBy 4, or with either value missing,
            // returns the stored row without any lookup.
            if (obj.UpdatedBy.HasValue && record.CreatedBy.HasValue && record.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                var config = await DTO.Config("" + obj.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) return record;
                var users = await DTO.UserData("" + GetSessionValue(Sessions.UserEntryID, "") + "" + GetSessionValue(Sessions.SessionID, "") + "" + record.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("" + obj.UpdatedBy.Value.ToString() + "" + record.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }
            return record;
        }
        /// <summary>
        /// Builds a ", name=value" list of only the changed columns by comparing each property's
        /// valNull text with the row from GetRecordBeforeEdit. If nothing differs, it returns null
        /// without calling K.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsUbaAccountStmtTrans>> Edit(WsUbaAccountStmtTrans obj) {

            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Edit);
            string query = "";
            string wheres = "";
            var recordBeforeEdit = await GetRecordBeforeEdit(obj);
            string wsubaaccountstmtfk;
            string txtranswsubaaccountstmtfk;
            string refnumber;
            string txtransrefnumber;
            string dateposted;
            string txtransdateposted;
            string trandatetime;
            string txtranstrandatetime;
            string valuedate;
            string txtransvaluedate;
            string dramount;
            string txtransdramount;
            string cramount;
            string txtranscramount;
            string narration;
            string txtransnarration;
            string transactiontype;
            string txtranstransactiontype;
            string drbalanceaftertransaction;
            string txtransdrbalanceaftertransaction;
            string crbalanceaftertransaction;
            string txtranscrbalanceaftertransaction;
            string id;
            string txtransid;
            string parttrantype;
            string txtransparttrantype;
            string transnum;
            string txtranstransnum;
            string transubtype;
            string txtranstransubtype;
            string transpartybanksortcode;
            string txtranstransportybanksortcode;
            string transpartybankaccountnumber;
            string txtranstransportybankaccountnumber;
            string transpartyemailcsv;
            string txtranstransportyemailcsv;
            string transpartyphonecsv;
            string txtranstransportyphonecsv;
            string bankuniqueid;
            string txtransbankuniqueid;
            string transpartybankaccountfk;
            string txtranstransportybankaccountfk;
            string updatedby;
            string txtransupdatedby;
            string updatedon;
            string txtransupdatedon;
            string isdeleted;
            string txtransisdeleted;
            
            // wheres holds a single " AND EntryID = n" condition. Substring(5) later cuts the
            // leading " AND ", so EntryID 7 becomes "EntryID = 7".
            wheres = wheres + " AND EntryID = " + valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // Both sides go through the same valNull call, so equal text leaves the column out.
            // Example: with RefNumber unchanged and DrAmount changed from 10 to 12, query gains
            // only ", DrAmount=" followed by valNull's text for 12.
            wsubaaccountstmtfk = valNull(obj.WsUbaAccountStmtFK.ToString(CultureInfo.InvariantCulture), true);
            txtranswsubaaccountstmtfk = valNull(recordBeforeEdit.WsUbaAccountStmtFK.ToString(CultureInfo.InvariantCulture), true);
            if (wsubaaccountstmtfk != txtranswsubaaccountstmtfk) query = query + ", WsUbaAccountStmtFK=" + wsubaaccountstmtfk;
            
            refnumber = valNull(obj.RefNumber);
            txtransrefnumber = valNull(recordBeforeEdit.RefNumber);
            if (refnumber != txtransrefnumber) query = query + ", RefNumber=" + refnumber;
            
            dateposted = valNull(ToDateString(obj.DatePosted));
            txtransdateposted = valNull(ToDateString(recordBeforeEdit.DatePosted));
            if (dateposted != txtransdateposted) query = query + ", DatePosted=" + dateposted;
            
            trandatetime = valNull(ToDateString(obj.TranDateTime));
            txtranstrandatetime = valNull(ToDateString(recordBeforeEdit.TranDateTime));
            if (trandatetime != txtranstrandatetime) query = query + ", TranDateTime=" + trandatetime;
            
            valuedate = valNull(ToDateString(obj.ValueDate));
            txtransvaluedate = valNull(ToDateString(recordBeforeEdit.ValueDate));
            if (valuedate != txtransvaluedate) query = query + ", ValueDate=" + valuedate;
            
            // Nullable amounts become an empty string through ?. and ?? on both sides, so null
            // compared with null is seen as unchanged.
            dramount = valNull(obj.DrAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            txtransdramount = valNull(recordBeforeEdit.DrAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (dramount != txtransdramount) query = query + ", DrAmount=" + dramount;
            
            cramount = valNull(obj.CrAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            txtranscramount = valNull(recordBeforeEdit.CrAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (cramount != txtranscramount) query = query + ", CrAmount=" + cramount;
            
            narration = valNull(obj.Narration);
            txtransnarration = valNull(recordBeforeEdit.Narration);
            if (narration != txtransnarration) query = query + ", Narration=" + narration;
            
            transactiontype = valNull(obj.TransactionType);
            txtranstransactiontype = valNull(recordBeforeEdit.TransactionType);
            if (transactiontype != txtranstransactiontype) query = query + ", TransactionType=" + transactiontype;
            
            drbalanceaftertransaction = valNull(obj.DrBalanceAfterTransaction?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            txtransdrbalanceaftertransaction = valNull(recordBeforeEdit.DrBalanceAfterTransaction?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (drbalanceaftertransaction != txtransdrbalanceaftertransaction) query = query + ", DrBalanceAfterTransaction=" + drbalanceaftertransaction;
            
            crbalanceaftertransaction = valNull(obj.CrBalanceAfterTransaction?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            txtranscrbalanceaftertransaction = valNull(recordBeforeEdit.CrBalanceAfterTransaction?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (crbalanceaftertransaction != txtranscrbalanceaftertransaction) query = query + ", CrBalanceAfterTransaction=" + crbalanceaftertransaction;
            
            id = valNull(obj.Id.ToString(), true);
            txtransid = valNull(recordBeforeEdit.Id.ToString(), true);
            if (id != txtransid) query = query + ", Id=" + id;
            
            parttrantype = valNull(obj.PartTranType);
            txtransparttrantype = valNull(recordBeforeEdit.PartTranType);
            if (parttrantype != txtransparttrantype) query = query + ", PartTranType=" + parttrantype;
            
            transnum = valNull(obj.TranSnum.ToString(), true);
            txtranstransnum = valNull(recordBeforeEdit.TranSnum.ToString(), true);
            if (transnum != txtranstransnum) query = query + ", TranSnum=" + transnum;
            
            transubtype = valNull(obj.TranSubType);
            txtranstransubtype = valNull(recordBeforeEdit.TranSubType);
            if (transubtype != txtranstransubtype) query = query + ", TranSubType=" + transubtype;
            
            transpartybanksortcode = valNull(obj.TransPartyBankSortcode);
            txtranstransportybanksortcode = valNull(recordBeforeEdit.TransPartyBankSortcode);
            if (transpartybanksortcode != txtranstransportybanksortcode) query = query + ", TransPartyBankSortcode=" + transpartybanksortcode;
            
            transpartybankaccountnumber = valNull(obj.TransPartyBankAccountNumber);
            txtranstransportybankaccountnumber = valNull(recordBeforeEdit.TransPartyBankAccountNumber);
            if (transpartybankaccountnumber != txtranstransportybankaccountnumber) query = query + ", TransPartyBankAccountNumber=" + transpartybankaccountnumber;
            
            transpartyemailcsv = valNull(obj.TransPartyEmailCsv);
            txtranstransportyemailcsv = valNull(recordBeforeEdit.TransPartyEmailCsv);
            if (transpartyemailcsv != txtranstransportyemailcsv) query = query + ", TransPartyEmailCsv=" + transpartyemailcsv;
            
            transpartyphonecsv = valNull(obj.TransPartyPhoneCsv);
            txtranstransportyphonecsv = valNull(recordBeforeEdit.TransPartyPhoneCsv);
            if (transpartyphonecsv != txtranstransportyphonecsv) query = query + ", TransPartyPhoneCsv=" + transpartyphonecsv;
            
            bankuniqueid = valNull(obj.BankUniqueID);
            txtransbankuniqueid = valNull(recordBeforeEdit.BankUniqueID);
            if (bankuniqueid != txtransbankuniqueid) query = query + ", BankUniqueID=" + bankuniqueid;
            
            transpartybankaccountfk = valNull(obj.TransPartyBankAccountFK.ToString(), true);
            txtranstransportybankaccountfk = valNull(recordBeforeEdit.TransPartyBankAccountFK.ToString(), true);
            if (transpartybankaccountfk != txtranstransportybankaccountfk) query = query + ", TransPartyBankAccountFK=" + transpartybankaccountfk;
            
            // UpdatedBy, UpdatedOn and IsDeleted are compared like the data columns, while
            // CreatedBy and CreatedOn are never part of an edit.
            updatedby = valNull(obj.UpdatedBy.ToString(), true);
            txtransupdatedby = valNull(recordBeforeEdit.UpdatedBy.ToString(), true);
            if (updatedby != txtransupdatedby) query = query + ", UpdatedBy=" + updatedby;
            
            updatedon = valNull(ToDateString(obj.UpdatedOn));
            txtransupdatedon = valNull(ToDateString(recordBeforeEdit.UpdatedOn));
            if (updatedon != txtransupdatedon) query = query + ", UpdatedOn=" + updatedon;
            
            isdeleted = valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            txtransisdeleted = valNull(recordBeforeEdit.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (isdeleted != txtransisdeleted) query = query + ", IsDeleted=" + isdeleted;
            

            // Returns null rather than an empty list to signal that no update was sent.
            if (query == "") return null;
            // query.Substring(2) removes the leading ", " of the first changed column.
            // WsUbaAccountStmtTransUpdate goes to K as its first argument.
            var dr = await K("WsUbaAccountStmtTransUpdate", query.Substring(2), wheres.Substring(5).Replace("WHERE","AND"));
            var data = DTO.WsUbaAccountStmtTrans(dr);
            return data;
        }
        /// <summary>
        /// GetRecordBeforeEdit is awaited for its checks, which throw on a stale SysRowVersion or a
        /// refused permission before M runs. Returns the int from M.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> Delete(WsUbaAccountStmtTrans obj) {
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Delete);
            string query = "";
            string wheres = "";
            var recordBeforeEdit = await GetRecordBeforeEdit(obj);
            wheres = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(wheres)) wheres = "1";
            // As in Edit, " AND EntryID = n" is trimmed by five characters, leaving "EntryID = n"
            // for M.
            query = query + " AND EntryID = " + wheres;
            var dr = await M("WsUbaAccountStmtTransUpdate", query.Substring(5).Replace("WHERE","AND"));            
            return dr;
        }
    }
}
