/*
 * Queries WsElvedorAccountStmtTrans rows by default page, by caller condition and page, by
 * EntryID, by a validated set of field filters, by a named column, or by an extra search string.
 * Each query goes through Utils.V and is mapped by DTO.WsElvedorAccountStmtTrans. The file also
 * inserts, updates and deletes WsElvedorGetAccountInElvedor rows. Each of those starts with
 * BusinessLogic.ValidateBeforePost, and Update and Delete then take the stored row from
 * CheckRowAccess before calling Utils.K or Utils.M. Insert and Update build column, value and
 * condition text by concatenation with valNull and ToDateString, then trim the leading or trailing
 * separators at the end.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.UI.WebControls.WebParts;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsElvedorAccountStmtTrans>> WsElvedorAccountStmtTrans()
        {
            // Uses an empty condition with the shared default page number and page size.
            SqlDataReader DTOrdr = await Utils.V(ErpWeb.Services.Models.WsElvedorAccountStmtTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsElvedorAccountStmtTrans(DTOrdr);
        }
        public static async Task<List<WsElvedorAccountStmtTrans>> WsElvedorAccountStmtTrans(string conditionString = "", int page = 1, int searchRow=25)
        {
            // conditionString, page and searchRow go to ALL unchanged; the defaults are an empty
            // condition, page 1 and 25 rows.
            SqlDataReader DTOrdr = await Utils.V(ErpWeb.Services.Models.WsElvedorAccountStmtTrans.ALL(conditionString, page, searchRow));
            return DTO.WsElvedorAccountStmtTrans(DTOrdr);
        }
        public static async Task<List<WsElvedorAccountStmtTrans>> WsElvedorAccountStmtTrans(int EntryID)
        {
            // Invariant culture keeps EntryID as plain digits in the SQL text.
            SqlDataReader DTOrdr = await Utils.V("SELECT * FROM [dbo].[WsElvedorAccountStmtTrans] WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsElvedorAccountStmtTrans(DTOrdr);
        }
        public static async Task<List<WsElvedorAccountStmtTrans>> Filter(string Amount, string Sdate, string Tdate, string Account, string Currency, string Reference, string Narration, string TransactionID, string Type, string Balance)
        {
            // Any argument may be the text "null" in any letter case, which skips its check.
            // Otherwise Amount and TransactionID must parse as int, Sdate and Tdate must parse as
            // DateTime, Reference may have at most 50 characters and Narration at most 100.
            if (Amount.ToLower() != "null" && !int.TryParse(Amount, out int nOut))
            {
                throw new Exception("Amount(Amount) does not valid number!");
            }
            if (Sdate.ToLower() != "null" && !DateTime.TryParse(Sdate, out DateTime dOut))
            {
                throw new Exception("Start Date(Sdate) does not valid date!");
            }
            if (Tdate.ToLower() != "null" && !DateTime.TryParse(Tdate, out DateTime ddOut))
            {
                throw new Exception("End Date(Tdate) does not valid date!");
            }
            if (Reference.ToLower() != "null" && Reference.Length > 50)
            {
                throw new Exception("Reference length should <=50 chars!");
            }
            if (Narration.ToLower() != "null" && Narration.Length > 100)
            {
                throw new Exception("Narration length should <=100 chars!");
            }
            if (TransactionID.ToLower() != "null" && !int.TryParse(TransactionID, out int TransactionIDOut))
            {
                throw new Exception("Transaction ID should integer!");
            }
            // WHERE 1 = 1 lets every following clause begin with "and". Each argument is placed
            // directly after its column name. Account, Currency, Reference, Narration, Type and
            // Balance go through SingleQuotesExceptNull, while Amount, Sdate, Tdate and
            // TransactionID are inserted as given. Account, Currency, Type and Balance are not
            // checked above.
            SqlDataReader DTOrdr = await Utils.V("SELECT * FROM [dbo].[WsElvedorAccountStmtTrans] WHERE 1 = 1 and Amount " + Amount +
                " and AccountStmtDate " + Sdate + " and LastBalDate " + Tdate + " and AccountNumber " + SingleQuotesExceptNull(Account) +
                " and currency " + SingleQuotesExceptNull(Currency) + " and TransactionReference " + SingleQuotesExceptNull(Reference) +
                " and TransactionNarration " + SingleQuotesExceptNull(Narration) + " and TransactionID " + TransactionID + " and partTransactionType " + SingleQuotesExceptNull(Type) + " and Balance " + SingleQuotesExceptNull(Balance) + " ");
            return DTO.WsElvedorAccountStmtTrans(DTOrdr);
        }
        public static async Task<List<WsElvedorAccountStmtTrans>> FilterBy(string conditionString, string ColumnName, int Value, int page, int searchRow)
        {
            // ColumnName is written into the SQL unquoted, so it must pass IsColumnName first.
            // Value is an int written in invariant digits; for example, TransactionID and 9 append
            // " and TransactionID = 9".
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            SqlDataReader DTOrdr = await Utils.V(ErpWeb.Services.Models.WsElvedorAccountStmtTrans.ALL(conditionString, page, searchRow) + " and " + ColumnName + " = " + Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsElvedorAccountStmtTrans(DTOrdr);
        }
        public static async Task<List<WsElvedorAccountStmtTrans>> WsElvedorAccountStmtTrans(string conditionString, int page, int searchRow, string SearchKey)
        {
            // SearchKey is appended raw after the paged ALL text, so IsFilterCondition must accept
            // it first.
            if (!IsFilterCondition(SearchKey)) throw new Exception("Invalid filter");
            SqlDataReader DTOrdr = await Utils.V(ErpWeb.Services.Models.WsElvedorAccountStmtTrans.ALL(conditionString, page, searchRow) + SearchKey);
            return DTO.WsElvedorAccountStmtTrans(DTOrdr);
        }



        public static async Task<List<WsElvedorGetAccountInElvedor>> Insert(WsElvedorGetAccountInElvedor getAccountInElvedor)
        {
            await BusinessLogic.ValidateBeforePost(getAccountInElvedor, Utils.CrudAction.Create);
            // fc collects the condition over WsElvedorApiFK and AccountNumber, fv the values each
            // led by a comma, fd the bracketed column names each followed by a comma, and xname
            // the column = value pairs. The "\\n" literals add a backslash and the letter n as
            // text, not a line break.
            string fc = "";
            string fv = "";
            string fd = "";
            string xname = "", value = "";

            value = valNull(getAccountInElvedor.WsElvedorApiFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            fc += " and [WsElvedorApiFK] = " + value;
            fv += "," + value;
            fd += " [WsElvedorApiFK],";
            xname += "\\n,  [WsElvedorApiFK] = " + value;

            value = valNull(getAccountInElvedor.AccountNumber);
            fc += " and [AccountNumber] = " + value;
            fv += "," + value;
            fd += " [AccountNumber],";
            xname += "\\n,  [AccountNumber] = " + value;

            value = valNull(getAccountInElvedor.Hash);
            fv += "," + value;
            fd += " [Hash],";
            xname += "\\n,  [Hash] = " + value;

            value = valNull(getAccountInElvedor.Responsecode);
            fv += "," + value;
            fd += " [Responsecode],";
            xname += "\\n,  [Responsecode] = " + value;

            value = valNull(getAccountInElvedor.Responsedesc);
            fv += "," + value;
            fd += " [Responsedesc],";
            xname += "\\n,  [Responsedesc] = " + value;

            value = valNull(getAccountInElvedor.AccountName);
            fv += "," + value;
            fd += " [AccountName],";
            xname += "\\n,  [AccountName] = " + value;

            value = valNull(getAccountInElvedor.CreatedBy.ToString(), true);
            fv += "," + value;
            fd += " [CreatedBy],";
            xname += "\\n,  [CreatedBy] = " + value;

            value = valNull(ToDateString(getAccountInElvedor.CreatedOn));
            fv += "," + value;
            fd += " [CreatedOn],";
            xname += "\\n,  [CreatedOn] = " + value;

            // UpdatedBy and UpdatedOn are fixed to null and IsDeleted to False, whatever the model
            // holds.
            value = "null";
            fv += "," + value;
            fd += " [UpdatedBy],";
            xname += "\\n,  [UpdatedBy] = " + value;

            value = "null";
            fv += "," + value;
            fd += " [UpdatedOn],";
            xname += "\\n,  [UpdatedOn] = " + value;

            value = "False";
            fv += "," + value;
            fd += " [IsDeleted],";
            xname += "\\n,  [IsDeleted] = " + value;

            // fd.TrimEnd drops the final comma and spaces, so " [WsElvedorApiFK],
            // [AccountNumber]," becomes " [WsElvedorApiFK], [AccountNumber]". fv.Substring(1)
            // drops the leading comma, xname.Substring(2) the leading backslash and n, and
            // fc.Substring(5) the leading " and ". Any three-character sequence ^\^ in the
            // condition is then replaced by a single quote.
            SqlDataReader DTOrdr = await Utils.I("WsElvedorGetAccountInElvedor", fd.TrimEnd(',', ' '), fv.Substring(1), xname.Substring(2), fc.Substring(5).Replace("^\\^", "'"));
            return DTO.WsElvedorGetAccountInElvedor(DTOrdr);
        }
        public static async Task<List<WsElvedorGetAccountInElvedor>> Update(WsElvedorGetAccountInElvedor getAccountInElvedor)
        {
            await BusinessLogic.ValidateBeforePost(getAccountInElvedor, Utils.CrudAction.Edit);
            string fc = "";
            string fd = "";
            // CheckRowAccess supplies the stored row that the new values are compared with below.
            WsElvedorGetAccountInElvedor oldRow = await CheckRowAccess(getAccountInElvedor);
            WsElvedorGetAccountInElvedor oldData = oldRow;
            oldRow = null;
            string f = "", nf = "";

            // EntryID only forms the update condition; it is never compared or written.
            f = valNull(getAccountInElvedor.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            fc += ", EntryID = " + f;

            // Each column is formatted the same way for the model and for the stored row, and it
            // is added to fd only when the two strings differ. CreatedBy and CreatedOn are not
            // compared, so Update does not change them.
            f = valNull(getAccountInElvedor.WsElvedorApiFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            nf = valNull(oldData.WsElvedorApiFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (f != nf) fd += "\\n,  [WsElvedorApiFK] = " + f;

            f = valNull(getAccountInElvedor.AccountNumber);
            nf = valNull(oldData.AccountNumber);
            if (f != nf) fd += "\\n,  [AccountNumber] = " + f;

            f = valNull(getAccountInElvedor.Hash);
            nf = valNull(oldData.Hash);
            if (f != nf) fd += "\\n,  [Hash] = " + f;

            f = valNull(getAccountInElvedor.Responsecode);
            nf = valNull(oldData.Responsecode);
            if (f != nf) fd += "\\n,  [Responsecode] = " + f;

            f = valNull(getAccountInElvedor.Responsedesc);
            nf = valNull(oldData.Responsedesc);
            if (f != nf) fd += "\\n,  [Responsedesc] = " + f;

            f = valNull(getAccountInElvedor.AccountName);
            nf = valNull(oldData.AccountName);
            if (f != nf) fd += "\\n,  [AccountName] = " + f;

            f = valNull(getAccountInElvedor.UpdatedBy.ToString(), true);
            nf = valNull(oldData.UpdatedBy.ToString(), true);
            if (f != nf) fd += "\\n,  [UpdatedBy] = " + f;

            f = valNull(ToDateString(getAccountInElvedor.UpdatedOn));
            nf = valNull(ToDateString(oldData.UpdatedOn));
            if (f != nf) fd += "\\n,  [UpdatedOn] = " + f;

            f = valNull(getAccountInElvedor.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            nf = valNull(oldData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (f != nf) fd += "\\n,  [IsDeleted] = " + f;

            // When no column differs, no statement is sent and the result is null rather than an
            // empty list.
            if (fd == "")
            {
                return null;
            }
            // fc.Substring(2) drops the leading comma and space, so ", EntryID = 7" becomes
            // "EntryID = 7".
            SqlDataReader DTOrdr = await Utils.K("WsElvedorGetAccountInElvedor", fd.Substring(2), fc.Substring(2).Replace("^\\^", "'"));
            return DTO.WsElvedorGetAccountInElvedor(DTOrdr);
        }
        public static async Task<int> Delete(WsElvedorGetAccountInElvedor getAccountInElvedor)
        {
            await BusinessLogic.ValidateBeforePost(getAccountInElvedor, Utils.CrudAction.Delete);
            // The delete condition uses the EntryID of the row returned by CheckRowAccess, not the
            // one on the argument.
            WsElvedorGetAccountInElvedor oldData = await CheckRowAccess(getAccountInElvedor);
            return await Utils.M("WsElvedorGetAccountInElvedor", "EntryID = " + oldData.EntryID.ToString());
        }
    }
}
