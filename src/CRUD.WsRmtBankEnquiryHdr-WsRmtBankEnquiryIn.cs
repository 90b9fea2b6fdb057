/*
 * Reads enquiry header rows and writes enquiry detail rows by building SQL text. Header reads
 * either execute GetWsRmtBankEnquiryHdr with passport and branch filters or extend the paged query
 * from WsRmtBankEnquiryHdr.ALL, and every header result set goes through DTO.WsRmtBankEnquiryHdr.
 * Writes first pass BusinessLogic.ValidateBeforePost. Update and delete then call Validate, which
 * reloads the stored row and throws on a SysRowVersion mismatch before any SQL is built, so a
 * stale input never reaches the Utils calls.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each argument must be non-null, because ToLower is called on it. The text "null", in any
        /// case, skips that argument's check and is spliced in unquoted, so the procedure receives
        /// SQL NULL. Otherwise both ids must parse as int and the passport may be at most 500
        /// characters.
        /// </summary>
        public async static Task<List<WsRmtBankEnquiryHdr>> GetByPassport(string MasterCatId, string PassportNumber, string BranchCode)
        {

            if (MasterCatId.ToLower() != "null" && !int.TryParse(MasterCatId, out _))
            {
                throw new Exception("Invalid Query Master Category: ");
            }

            if (PassportNumber.ToLower() != "null" && PassportNumber.Length > 500)
            {
                throw new Exception("Invalid Passport Number");
            }

            if (BranchCode.ToLower() != "null" && !int.TryParse(BranchCode, out _))
            {
                throw new Exception("Invalid Talent Branch Code: ");
            }

            // Single quotes in the passport are doubled before SingleQuotesExceptNull, so a value
            // A'B travels as A''B. The three values are joined by commas in the order the
            // procedure takes them.
            SqlDataReader dR = await MyCode.Utils.GetDataReaderAsync("Exec GetWsRmtBankEnquiryHdr  " + MasterCatId + "," + MyCode.Utils.SingleQuotesExceptNull(PassportNumber.Replace("'", "''")) + "," + BranchCode);
            return DTO.WsRmtBankEnquiryHdr(dR);
        }

        /// <summary>
        /// QuoteIdentifier bracket-wraps the column name and doubles any closing bracket, so Status
        /// becomes [Status]. The integer is written with the invariant culture and appended as "
        /// And [col]=value" after the paged query.
        /// </summary>
        public async static Task<List<WsRmtBankEnquiryHdr>> GetWsRmtBankEnquiryHdr(string MasterCatId, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            string ColumnName = new SqlCommandBuilder().QuoteIdentifier(FieldName);
            return DTO.WsRmtBankEnquiryHdr(await MyCode.Utils.GetDataReaderAsync(Models.WsRmtBankEnquiryHdr.ALL(MasterCatId, PageNo, PageSize) + " And " + ColumnName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<WsRmtBankEnquiryHdr>> GetWsRmtBankEnquiryHdr(string MasterCatId, int PageNo, int PageSize)
        {
            return DTO.WsRmtBankEnquiryHdr(await MyCode.Utils.GetDataReaderAsync(Models.WsRmtBankEnquiryHdr.ALL(MasterCatId, PageNo, PageSize)));
        }

        /// <summary>
        /// WhereString is appended verbatim after the paged query, so it must pass
        /// IsFilterCondition first; a rejected string throws before any database call.
        /// </summary>
        public async static Task<List<WsRmtBankEnquiryHdr>> GetWsRmtBankEnquiryHdr(string MasterCatId, int PageNo, int PageSize, string WhereString)
        {
            if (!IsFilterCondition(WhereString)) throw new Exception("Invalid filter");
            return DTO.WsRmtBankEnquiryHdr(await MyCode.Utils.GetDataReaderAsync(Models.WsRmtBankEnquiryHdr.ALL(MasterCatId, PageNo, PageSize) + WhereString));
        }

        /// <summary>
        /// Builds five parallel strings with one entry per column in the same order, so the field
        /// list, value list and SET list stay aligned. Only WsRmtBankEnquiryHdrFK and DatePosted go
        /// into KeyString. UpdatedBy and UpdatedOn are forced to NULL and IsDeleted to 0 whatever
        /// the input holds.
        /// </summary>
        public async static Task<List<WsRmtBankEnquiryIn>> InsertWsRmtBankEnquiryIn(WsRmtBankEnquiryIn input)
        {
            await BusinessLogic.ValidateBeforePost(input, MyCode.Utils.CrudAction.Create);

            string DbFields = "";
            string DbValues = "";
            string FieldValue = "";
            string KeyString = "";
            string UpadteString = "";


            FieldValue = MyCode.Utils.valNull(input.WsRmtBankEnquiryHdrFK.ToString(CultureInfo.InvariantCulture), true);
            DbValues = DbValues + ",(" + FieldValue;
            KeyString = KeyString + " And WsRmtBankEnquiryHdrFK=" + FieldValue + "";
            DbFields = DbFields + ",WsRmtBankEnquiryHdrFK";
            UpadteString = UpadteString + ",WsRmtBankEnquiryHdrFK=" + FieldValue + "";

            FieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(input.DatePosted));
            DbValues = DbValues + ",(" + FieldValue;
            KeyString = KeyString + " And DatePosted=" + FieldValue + "";
            DbFields = DbFields + ",DatePosted";
            UpadteString = UpadteString + ",DatePosted=" + FieldValue + "";

            FieldValue = MyCode.Utils.valNull(input.CreatedBy.ToString(), true);
            DbValues = DbValues + ",(" + FieldValue;
            DbFields = DbFields + ",CreatedBy";
            UpadteString = UpadteString + ",CreatedBy=" + FieldValue + "";

            FieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(input.CreatedOn));
            DbValues = DbValues + ",(" + FieldValue;
            DbFields = DbFields + ",CreatedOn";
            UpadteString = UpadteString + ",CreatedOn=" + FieldValue + "";

            FieldValue = "NULL";
            DbValues = DbValues + ",(" + FieldValue;
            DbFields = DbFields + ",UpdatedBy";
            UpadteString = UpadteString + ",UpdatedBy=" + FieldValue + "";

            FieldValue = "NULL";
            DbValues = DbValues + ",(" + FieldValue;
            DbFields = DbFields + ",UpdatedOn";
            UpadteString = UpadteString + ",UpdatedOn=" + FieldValue + "";

            FieldValue = "0";
            DbValues = DbValues + ",(" + FieldValue;
            DbFields = DbFields + ",IsDeleted";
            UpadteString = UpadteString + ",IsDeleted=" + FieldValue + "";

            FieldValue = MyCode.Utils.valNull(input.TransactionId);
            DbValues = DbValues + ",(" + FieldValue;
            DbFields = DbFields + ",TransactionId";
            UpadteString = UpadteString + ",TransactionId=" + FieldValue + "";

            // Substring(1) drops the leading comma of the field and SET lists, and Substring(2)
            // drops the leading ",(" of the value list. Substring(5) drops the leading " And " of
            // the key string, so " And WsRmtBankEnquiryHdrFK=7 And DatePosted=..." starts at
            // WsRmtBankEnquiryHdrFK.
            return DTO.WsRmtBankEnquiryIn(await MyCode.Utils.I("[WsRmtBankEnquiryIn]", DbFields.Substring(1), DbValues.Substring(2), UpadteString.Substring(1), KeyString.Substring(5).Replace("([WsRmtBankEnquiryIn])", "WsRmtBankEnquiryIn")));
        }

        /// <summary>
        /// Validate runs before any comparison: it throws when the row is missing or its
        /// SysRowVersion differs, and it returns the stored row used as the old value. Each column
        /// is formatted the same way for old and new, and only differing columns join the SET list.
        /// EntryID only forms the key.
        /// </summary>
        public async static Task<List<WsRmtBankEnquiryIn>> UpdateWsRmtBankEnquiryIn(WsRmtBankEnquiryIn input)
        {
            await BusinessLogic.ValidateBeforePost(input, MyCode.Utils.CrudAction.Edit);
            string UpadteString = "";
            string KeyString = "";
            string NewValue = "";
            WsRmtBankEnquiryIn ol = await Validate(input);

            NewValue = MyCode.Utils.valNull(input.EntryID.ToString(CultureInfo.InvariantCulture), true);
            KeyString = KeyString + " And EntryID=" + NewValue + "";
            NewValue = MyCode.Utils.valNull(input.WsRmtBankEnquiryHdrFK.ToString(CultureInfo.InvariantCulture), true);


            if (NewValue != MyCode.Utils.valNull(ol.WsRmtBankEnquiryHdrFK.ToString(CultureInfo.InvariantCulture), true))
                UpadteString = UpadteString + ",WsRmtBankEnquiryHdrFK=" + NewValue + "";

            NewValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(input.DatePosted));
            if (NewValue != MyCode.Utils.valNull(MyCode.Utils.ToDateString(ol.DatePosted)))
                UpadteString = UpadteString + ",DatePosted=" + NewValue + "";

            NewValue = MyCode.Utils.valNull(input.UpdatedBy.ToString(), true);
            if (NewValue != MyCode.Utils.valNull(ol.UpdatedBy.ToString(), true))
                UpadteString = UpadteString + ",UpdatedBy=" + NewValue + "";

            NewValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(input.UpdatedOn));
            if (NewValue != MyCode.Utils.valNull(MyCode.Utils.ToDateString(ol.UpdatedOn)))
                UpadteString = UpadteString + ",UpdatedOn=" + NewValue + "";

            NewValue = MyCode.Utils.valNull(input.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != MyCode.Utils.valNull(ol.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
                UpadteString = UpadteString + ",IsDeleted=" + NewValue + "";

            NewValue = MyCode.Utils.valNull(input.TransactionId);
            if (NewValue != MyCode.Utils.valNull(ol.TransactionId))
                UpadteString = UpadteString + ",TransactionId=" + NewValue + "";

            // When no column differs, the method returns null without touching the database, so
            // callers must handle a null list as well as an empty one.
            if (UpadteString == "")
            {
                return null;
            }
            else
            {
                return DTO.WsRmtBankEnquiryIn(await MyCode.Utils.K("[WsRmtBankEnquiryIn]", UpadteString.Substring(1), KeyString.Substring(5).Replace("([WsRmtBankEnquiryIn])", "WsRmtBankEnquiryIn")));
            }
        }

        /// <summary>
        /// The record is identified by EntryID alone. Validate still runs first, so a stale
        /// SysRowVersion or an expired edit window throws before the key is sent to Utils.M, whose
        /// int result is returned as is.
        /// </summary>
        public async static Task<int> Delete(WsRmtBankEnquiryIn input)
        {
            await BusinessLogic.ValidateBeforePost(input, MyCode.Utils.CrudAction.Delete);
            string KeyString = "";

            WsRmtBankEnquiryIn ol = await Validate(input);
            string NewValue = input.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(NewValue))
                NewValue = "NULL";
            KeyString = KeyString + " And EntryID=" + NewValue + "";

            return await MyCode.Utils.M("[WsRmtBankEnquiryIn]", KeyString.Substring(5).Replace("([WsRmtBankEnquiryIn])", "WsRmtBankEnquiryIn"));
        }
    }
}
