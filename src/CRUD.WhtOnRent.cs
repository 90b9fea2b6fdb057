/*
 * Reads WhtOnRent data, checks an entity before change and inserts remittance rows. Paged reads
 * come from WhtOnRent.ALL. Lookups by EntryID or by four key fields query
 * Account_WhtOnRentRemittances directly with an explicit column list. Both kinds of read convert
 * their result through DTO.WhtOnRent. WhtOnRent(WhtOnRent) reloads by EntryID, compares
 * SysRowVersion and applies an ownership chain. WhtOnRentRemittance builds parallel column, value,
 * assignment and match fragments and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Its defaults (empty where text, page 1, size 25) give the same query as the public
        /// parameterless overload.
        /// </summary>
        private static async Task<List<WhtOnRent>> WhtOnRent(string WhereClaus = "",int PagingIndex=1,int PageSize=25)
        {
            SqlDataReader SQLReader = await Utils.V(Models.WhtOnRent.ALL(WhereClaus, PagingIndex, PageSize));
            return DTO.WhtOnRent(SQLReader);
        }
        public static async Task<List<WhtOnRent>> WhtOnRent()
        {
            SqlDataReader SQLReader = await Utils.V(Models.WhtOnRent.ALL("",1,25));
            return DTO.WhtOnRent(SQLReader);
        }
        /// <summary>
        /// Adds " AND FieldName = value" after the ALL text. For example, FieldName "CurrencyFK"
        /// and FieldValue 3 give " AND CurrencyFK = 3". IsColumnName must accept FieldName first.
        /// </summary>
        public static async Task<List<WhtOnRent>> WhtOnRent(string WhereClaus, string FieldName, int FieldValue, int PagingIndex, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader SQLReader = await Utils.V(Models.WhtOnRent.ALL(WhereClaus, PagingIndex, PageSize) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtOnRent(SQLReader);
        }
        public static async Task<List<WhtOnRent>> WhtOnRent(string WhereClaus, int PagingIndex, int PageSize, string SQLSuffix)
        {
            // SQLSuffix is appended raw only after IsFilterCondition accepts it; otherwise
            // "Invalid filter" is thrown before any query.
            if (!IsFilterCondition(SQLSuffix)) throw new Exception("Invalid filter");
            SqlDataReader SQLReader = await Utils.V(Models.WhtOnRent.ALL(WhereClaus, PagingIndex, PageSize) + SQLSuffix);
            return DTO.WhtOnRent(SQLReader);
        }
        public static async Task<List<WhtOnRent>> WhtOnRent(int EntryID)
        {
            // Selects the fixed remittance column list for one EntryID, formatted with the
            // invariant culture. WhtOnRent(WhtOnRent) relies on this returning exactly one row.
            SqlDataReader SQLReader = await Utils.V(@"Select 
                                                            A.EntryID, A.WhtOnRentFK, A.AmountPaid, A.CurrencyFK, A.TransDate, A.ValueDate, A.CustomerBankAccountFK, 
                                                            A.PaidBy, A.PaymentRef, A.ReceiptRef,A.CreatedBy, A.CreatedOn 
                                                            From Account_WhtOnRentRemittances A
                                                            Where A.EntryID="+ EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtOnRent(SQLReader);
        }

        /// <summary>
        /// Each argument must be "null" in any case or parse, as an integer for the three keys and
        /// as a date for TransDate; otherwise the method throws before building SQL. IntValue and
        /// DateValue only receive the parse output.
        /// </summary>
        public static async Task<List<WhtOnRent>> WhtOnRent(string WhtOnRentFK, string CurrencyFK, string CustomerBankAccountFK, string TransDate)
        {
            int IntValue;
            DateTime DateValue;

            if (WhtOnRentFK.ToLower() != "null" && !int.TryParse(WhtOnRentFK, out IntValue))
            {
                throw new Exception("WhtOnRentFK must be a whole number or null");
            }
            if (CurrencyFK.ToLower() != "null" && !int.TryParse(CurrencyFK, out IntValue))
            {
                throw new Exception("CurrencyFK must be a whole number or null");
            }
            if (CustomerBankAccountFK.ToLower() != "null" && !int.TryParse(CustomerBankAccountFK, out IntValue))
            {
                throw new Exception("CustomerBankAccountFK must be a whole number or null");
            }
            if (TransDate.ToLower() != "null" && !DateTime.TryParse(TransDate, out DateValue))
            {
                throw new Exception("TransDate must be a valid date or null");
            }

            // All four conditions are joined with AND, so every argument narrows the result, and a
            // "null" argument becomes IS NULL. For example, WhtOnRentFK "4" and CurrencyFK "NULL"
            // give "A.WhtOnRentFK=4 AND A.CurrencyFK IS NULL". Only TransDate passes through
            // SingleQuotesExceptNull.
            SqlDataReader SQLReader = await Utils.V(@"Select 
                                                            A.EntryID, A.WhtOnRentFK, A.AmountPaid, A.CurrencyFK, A.TransDate, A.ValueDate, A.CustomerBankAccountFK, 
                                                            A.PaidBy, A.PaymentRef, A.ReceiptRef,A.CreatedBy, A.CreatedOn 
                                                            From Account_WhtOnRentRemittances A
                                                            Where A.WhtOnRentFK" + (WhtOnRentFK.ToLower() == "null" ? " IS NULL" : "=" + WhtOnRentFK) + " AND A.CurrencyFK" + (CurrencyFK.ToLower() == "null" ? " IS NULL" : "=" + CurrencyFK) + " AND A.CustomerBankAccountFK" + (CustomerBankAccountFK.ToLower() == "null" ? " IS NULL" : "=" + CustomerBankAccountFK) + " AND A.TransDate" + (TransDate.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(TransDate)));
            return DTO.WhtOnRent(SQLReader);
        }

        /// <summary>
        /// Returns the stored row or throws. Anything other than one row gives "Record not found",
        /// and a different SysRowVersion gives the "modified by another user" message.
        /// </summary>
        public static async Task<WhtOnRent> WhtOnRent(WhtOnRent Entity)
        {
            List<WhtOnRent> Existing = await WhtOnRent(Entity.EntryID);
            if (Existing == null || Existing.Count != 1)
            {
                throw new Exception("Record not found");
            }

            WhtOnRent Current = Existing[0];
            if (!(Current.SysRowVersion == Entity.SysRowVersion))
            {
                throw new Exception("Record has been modified by another user");
            }

            // The permission chain runs only when UpdatedBy and CreatedBy are both set and differ.
            if (Entity.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Entity.UpdatedBy.Value)
            {
                // Any Config row returned for the updater's id with IsActive = 1 returns the row
                // at once.
                List<Config> Configs = await DTO.Config(" Where EntryID = " + Entity.UpdatedBy.Value.ToString() + " AND IsActive = 1");
                if (Configs != null && Configs.Count > 0)
                {
                    return Current;
                }

                // Looks for a user matching the session's UserEntryID and SessionID, with
                // SupervisorFK equal to the creator and both IsActive and IsApproved set to 1.
                // Missing session values become the text null.
                List<UserData> Users = await DTO.UserData(" Where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                    "' AND SupervisorFK = " + Current.CreatedBy.Value.ToString() +
                    " AND IsActive = " + 1.ToString() +
                    " AND IsApproved = " + 1.ToString());

                // If that user is not found, or is inactive or deleted, the function check is
                // skipped and the row is returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Permission = await Utils.GetDTAsync("Select dbo.CanUpdateOnBehalfOf(" + Entity.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Only a missing result or a first cell of "0" throws; any other value allows
                    // the update.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not permitted to update this record");
                    }
                }
            }

            return Current;
        }

        /// <summary>
        /// After validation for Create, builds InFields (the column list), InFieldsValues (the
        /// values), ValuesToUpdate (the assignments) and SQLInsertString (a match condition). Only
        /// WhtOnRentFK, CurrencyFK and TransDate go into the match condition.
        /// </summary>
        public static async Task<List<WhtOnRentRemittance>> WhtOnRentRemittance(WhtOnRentRemittance Remittance)
        {
            await BusinessLogic.ValidateBeforePost(Remittance, Utils.CrudAction.Create);

            string InFields = "";
            string InFieldsValues = "";
            string ValuesToUpdate = "";
            string Val = "";
            string SQLInsertString = "";

            Val = Utils.valNull(Remittance.WhtOnRentFK.ToString(CultureInfo.InvariantCulture), true);
            SQLInsertString = SQLInsertString + " AND WhtOnRentFK = " + Val;
            InFields = InFields + @", WhtOnRentFK";
            ValuesToUpdate = ValuesToUpdate + ", WhtOnRentFK = " + Val;
            InFieldsValues = InFieldsValues + ", " + Val;

            // AmountPaid is formatted with the invariant culture and joins the columns, values and
            // assignments but not the match condition.
            Val = Utils.valNull(Remittance.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            ValuesToUpdate = ValuesToUpdate + ", AmountPaid = " + Val;
            InFields = InFields + @", AmountPaid";
            InFieldsValues = InFieldsValues + ", " + Val;

            Val = Utils.valNull(Remittance.CurrencyFK.ToString(), true);
            SQLInsertString = SQLInsertString + " AND CurrencyFK = " + Val;
            InFields = InFields + @", CurrencyFK";
            ValuesToUpdate = ValuesToUpdate + ", CurrencyFK = " + Val;
            InFieldsValues = InFieldsValues + ", " + Val;

            // TransDate and ValueDate are formatted by Utils.ToDateString and then passed to
            // Utils.valNull without the second argument that the numeric fields use.
            Val = Utils.valNull(Utils.ToDateString(Remittance.TransDate));
            SQLInsertString = SQLInsertString + " AND TransDate = " + Val;
            InFields = InFields + @", TransDate";
            ValuesToUpdate = ValuesToUpdate + ", TransDate = " + Val;
            InFieldsValues = InFieldsValues + ", " + Val;

            Val = Utils.valNull(Utils.ToDateString(Remittance.ValueDate));
            ValuesToUpdate = ValuesToUpdate + ", ValueDate = " + Val;
            InFields = InFields + @", ValueDate";
            InFieldsValues = InFieldsValues + ", " + Val;

            Val = Utils.valNull(Remittance.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            ValuesToUpdate = ValuesToUpdate + ", CustomerBankAccountFK = " + Val;
            InFields = InFields + @", CustomerBankAccountFK";
            InFieldsValues = InFieldsValues + ", " + Val;

            Val = Utils.valNull(Remittance.PaymentRef);
            ValuesToUpdate = ValuesToUpdate + ", PaymentRef = " + Val;
            InFields = InFields + @", PaymentRef";
            InFieldsValues = InFieldsValues + ", " + Val;

            Val = Utils.valNull(Remittance.ReceiptRef);
            ValuesToUpdate = ValuesToUpdate + ", ReceiptRef = " + Val;
            InFields = InFields + @", ReceiptRef";
            InFieldsValues = InFieldsValues + ", " + Val;

            Val = Utils.valNull(Remittance.PaidBy.ToString(),true);
            ValuesToUpdate = ValuesToUpdate + ", PaidBy = " + Val;
            InFields = InFields + @", PaidBy";
            InFieldsValues = InFieldsValues + ", " + Val;

            Val = Utils.valNull(Remittance.CreatedBy.ToString(),true);
            ValuesToUpdate = ValuesToUpdate + ", CreatedBy = " + Val;
            InFields = InFields + @", CreatedBy";
            InFieldsValues = InFieldsValues + ", " + Val;

            Val = Utils.valNull(Utils.ToDateString(Remittance.CreatedOn));
            ValuesToUpdate = ValuesToUpdate + ", CreatedOn = " + Val;
            InFields = InFields + @", CreatedOn";
            InFieldsValues = InFieldsValues + ", " + Val;

            // ModifiedBy and ModifiedOn are always inserted as null and LockOut as 0, whatever the
            // remittance object holds.
            Val = "null";
            ValuesToUpdate = ValuesToUpdate + ", ModifiedBy = " + Val;
            InFields = InFields + @", ModifiedBy";
            InFieldsValues = InFieldsValues + ", " + Val;

            Val = "null";
            ValuesToUpdate = ValuesToUpdate + ", ModifiedOn = " + Val;
            InFields = InFields + @", ModifiedOn";
            InFieldsValues = InFieldsValues + ", " + Val;

            Val = "0";
            ValuesToUpdate = ValuesToUpdate + ", LockOut = " + Val;
            InFields = InFields + @", LockOut";
            InFieldsValues = InFieldsValues + ", " + Val;

            // The first two characters (", ") are cut from the three lists and the leading " AND "
            // from the match condition. For example, " AND WhtOnRentFK = 4 AND CurrencyFK = 2 ..."
            // becomes "WhtOnRentFK = 4 AND CurrencyFK = 2 ...". Any "OUTPUT INSERTED.*" text is
            // then removed from the condition.
            SqlDataReader SQLDataReader = await Utils.I("Account_WhtOnRentRemittances",
                InFields.Substring(2),
                InFieldsValues.Substring(2),
                ValuesToUpdate.Substring(2),
                SQLInsertString.Substring(5).Replace("OUTPUT INSERTED.*",""));
            return DTO.WhtOnRentRemittance(SQLDataReader);
        }
    }
}
