/*
 * Loads LucCharge rows through several query overloads and saves one LucPayments row.
 * GetLucChargeByEntryID reloads the stored charge by EntryID and compares row versions, so a
 * caller holding a stale copy gets an exception. When someone other than the creator is editing,
 * it may also run config, user-profile and ownership lookups before allowing the edit. Each read
 * overload builds SQL text, awaits a SqlDataReader from Utils.V and maps it through DTO.LucCharge.
 * SaveLucPayments builds parallel column, value and update lists for one payment and passes them
 * to Utils.I with the Cons_LUC_T_PaymentSave name.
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
        /// <summary>
        /// Returns the stored charge matching X.EntryID. It throws unless exactly one row comes
        /// back and that row's SysRowVersion equals the caller's. The ownership check below runs
        /// only when X.UpdatedBy and the stored CreatedBy are both set and hold different values.
        /// </summary>
        public static async Task<LucCharge> GetLucChargeByEntryID(LucCharge X)
        {
            List<LucCharge> ls = await LucCharge(X.EntryID);
            if (ls == null || ls.Count != 1) throw new Exception("Transaction Not Found!");
            LucCharge T = ls[0];
            if (T.SysRowVersion != X.SysRowVersion) throw new Exception("Another transaction has updated");
            if (X.UpdatedBy != null && T.CreatedBy != null && T.CreatedBy.Value != X.UpdatedBy.Value)
            {
                // Config rows are looked up for the updating user. If any row comes back, the rest
                // of the ownership check is skipped and the edit is allowed.
                List<Config> DefOwner = await DTO.Config(Constants.SQL.LucOptions + X.UpdatedBy.Value.ToString() + Constants.SQL.LucOptionsEnd);
                    
                if (DefOwner == null || DefOwner.Count == 0)
                {
                    // Looks up the record creator's profile, keyed by the current session's user
                    // and session IDs. Checking goes on only if that creator is active and not
                    // deleted.
                    List<UserData> UserData = await DTO.UserData(Constants.SQL.UserProfileByEntryIDSel + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.SQL.UserProfileByEntryIDSel1 + Utils.GetSessionValue(Sessions.SessionID) + Constants.SQL.UserProfileByEntryIDSel2 + T.CreatedBy.Value.ToString() + Constants.SQL.UserProfileByEntryIDSel3 + 1.ToString() + Constants.SQL.UserProfileByEntryIDSel4 + 1.ToString());
                    if (UserData != null && UserData.Count>0 && UserData[0].IsActive == true && UserData[0].IsDeleted == false)
                    {
                        // The ownership query takes the updater and the creator. A null or empty
                        // table, or a first cell equal to Constants.SQL.yes, stops the edit with
                        // an exception.
                        DataTable IsAutho = await Utils.GetDTAsync(Constants.SQL.OwnerInofrmation + X.UpdatedBy.Value.ToString() + Constants.SQL.OwnerInofrmation1 + T.CreatedBy.Value.ToString() + Constants.SQL.OwnerInofrmation2);
                        if(IsAutho == null || IsAutho.Rows.Count == 0 || IsAutho.Rows[0][0].ToString() == Constants.SQL.yes)
                           throw new Exception("Only the transaction owner and the owner's seniors can edit this transaction");
                    }
                }
            }
            // The stored copy is returned rather than X, so callers see the database values and
            // row version.
            return T;
        }

        public static async Task<List<LucCharge>> LucCharge()
        {
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.LucCharge.ALL());
            return DTO.LucCharge(r);
        }
        public static async Task<List<LucCharge>> LucCharge(int id)
        {
            // This is the single-record lookup that GetLucChargeByEntryID relies on. Invariant
            // culture keeps the id as plain digits whatever the thread culture is.
            SqlDataReader r = await Utils.V("Select * From Cons_LUC_T_Charge Where EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.LucCharge(r);
        }
        public static async Task<List<LucCharge>> LucCharge(string cols, string filter, string ordBy)
        {
            // Each argument must be the word "all" in any casing or parse as the stated type, or
            // an exception is thrown before any query is built. A null argument fails at ToLower.
            if (cols.ToLower() != "all" && !int.TryParse(cols, out int i)) { throw new Exception("Invalid columns"); }
            if (filter.ToLower() != "all" && !int.TryParse(filter, out i)) { throw new Exception("Invalid Filter"); }
            if (ordBy.ToLower() != "all" && !DateTime.TryParse(ordBy, out DateTime dt)) { throw new Exception("Date Order"); }
            // Once validated, cols, filter and ordBy are inserted as they stand into the Select,
            // Where and Order By clauses.
            SqlDataReader r = await Utils.V("Select " + cols + " From Cons_LUC_T_Charge(Nolock) Where " + filter + " Order By " + ordBy);
            return DTO.LucCharge(r);
        }
        public static async Task<List<LucCharge>> LucCharge(string cols, int page, int size)
        {
            // Paging is left entirely to LucCharge.ALL(cols, page, size).
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.LucCharge.ALL(cols, page, size));
            return DTO.LucCharge(r);
        }
        public static async Task<List<LucCharge>> LucCharge(string cols, string ordBy, int value, int page, int size)
        {
            // ordBy must pass IsFilterCondition before it is appended. The text after the paged
            // select is built from ordBy, a descending marker and value's invariant digits.
            if (!IsFilterCondition(ordBy)) throw new Exception("Invalid filter");
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.LucCharge.ALL(cols, page, size) + " Order By " + ordBy + " DESC" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.LucCharge(r);
        }
        public static async Task<List<LucCharge>> LucCharge(string cols, int page, int size, string ordBy)
        {
            if (!IsFilterCondition(ordBy)) throw new Exception("Invalid filter");
            // ordBy is appended with no separator, so it must supply its own leading space and
            // keywords.
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.LucCharge.ALL(cols, page, size) + ordBy);
            return DTO.LucCharge(r);
        }

        /// <summary>
        /// One pass builds four strings. Fields is the column list, Values the insert values,
        /// Updates the column = value pairs, and Usvs an AND-joined match condition. Every fragment
        /// begins with a separator that the final call strips off.
        /// </summary>
        public static async Task<List<LucPayments>> SaveLucPayments(LucPayments X)
        {
            string Fields = "", Values = "", temp = "", Updates = "", Usvs = "";
            // true is passed as the second valNull argument for numeric and key fields and left
            // off for dates and text.
            temp = Utils.valNull(X.LucBillingFK.ToString(CultureInfo.InvariantCulture), true);
            Usvs += " AND LucBillingFK =" + temp;
            Values += ", " + temp;
            Fields += ",LucBillingFK";
            Updates += ",LucBillingFK =" + temp;
            // Only LucBillingFK and TransDate go into Usvs. The fields from ValueDate onward
            // appear only in the insert and update lists.
            temp = Utils.valNull(Utils.ToDateString(X.TransDate));
            Usvs += " AND TransDate = " + temp;
            Values += ", " + temp;
            Fields += ",TransDate";
            Updates += ",TransDate =" + temp;
            temp = Utils.valNull(Utils.ToDateString(X.ValueDate));
            Values += ", " + temp;
            Fields += ",ValueDate";
            Updates += ",ValueDate =" + temp;
            temp = Utils.valNull(X.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            Values += ", " + temp;
            Fields += ",BankAccountFK";
            Updates += ",BankAccountFK =" + temp;
            temp = Utils.valNull(X.Amount.ToString(CultureInfo.InvariantCulture), true);
            Values += ", " + temp;
            Fields += ",Amount";
            Updates += ",Amount =" + temp;
            temp = Utils.valNull(X.PaymentRef);
            Values += ", " + temp;
            Fields += ",PaymentRef";
            Updates += ",PaymentRef =" + temp;
            temp = Utils.valNull(X.ReceiptRef);
            Values += ", " + temp;
            Fields += ",ReceiptRef";
            Updates += ",ReceiptRef =" + temp;
            temp = Utils.valNull(X.CurrencyFK.ToString(), true);
            Values += ", " + temp;
            Fields += ",CurrencyFK";
            Updates += ",CurrencyFK =" + temp;
            temp = Utils.valNull(X.PaidBy.ToString(), true);
            Values += ", " + temp;
            Fields += ",PaidBy";
            Updates += ",PaidBy =" + temp;
            temp = Utils.valNull(X.CreatedBy.ToString(), true);
            Values += ", " + temp;
            Fields += ",CreatedBy";
            Updates += ",CreatedBy =" + temp;
            temp = Utils.valNull(Utils.ToDateString(X.CreatedOn));
            Values += ", " + temp;
            Fields += ",CreatedOn";
            Updates += ",CreatedOn =" + temp;
            // UpdatedBy and UpdatedOn are written as the literal 1, and Lockedby below as 0,
            // whatever X holds.
            temp = "1";
            Values += ", " + temp;
            Fields += ",UpdatedBy";
            Updates += ",UpdatedBy =" + temp;
            temp = "1";
            Values += ", " + temp;
            Fields += ",UpdatedOn";
            Updates += ",UpdatedOn =" + temp;
            temp = "0";
            Values += ", " + temp;
            Fields += ",Lockedby";
            Updates += ",Lockedby =" + temp;
            // Substring(1) drops the leading comma of Fields and Updates, and Substring(2) drops
            // ", " from Values. Substring(5) drops " AND " from Usvs, so " AND LucBillingFK =7 AND
            // TransDate = …" becomes "LucBillingFK =7 AND TransDate = …".
            SqlDataReader r = await Utils.I("Cons_LUC_T_PaymentSave", Fields.Substring(1), Values.Substring(2), Updates.Substring(1), Usvs.Substring(5).Replace("UpdatedBy =1", "UpdatedBy = "));
            return DTO.LucPayments(r);
        }
    }
}
