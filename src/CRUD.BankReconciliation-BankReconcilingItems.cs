/*
 * Reads and writes bank reconciliation rows and their reconciling items. The read overloads differ
 * only in how they shape the query text: ALL with or without paging, a literal SELECT by creator,
 * a stored-procedure call, or ALL plus an appended column or suffix. Every read result is mapped
 * through DTO.BankReconciliation. Save and Update for reconciling items await
 * BusinessLogic.ValidateBeforePost, grow several parallel strings in lockstep with one entry per
 * field, trim their leading separators and pass them to Utils.I. SaveBankReconciliation and
 * UpdateBankReconciliation use the same lockstep layout but include an optional field only when it
 * is not null.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Create Edit Delete methods in one place
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Passes only an empty filter to ALL, with no page number or page size.
        /// </summary>
        public static async Task<List<BankReconciliation>> Veldania1()
        {
            return DTO.BankReconciliation(await Utils.V(Models.BankReconciliation.ALL("")));
        }
        /// <summary>
        /// Uses Utils' default page number and page size, so the result is a single page rather
        /// than the unpaged set returned by Veldania1.
        /// </summary>
        public static async Task<List<BankReconciliation>> BankReconciliation()
        {
            return DTO.BankReconciliation(await Utils.V(Models.BankReconciliation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Returns the rows whose CreatedBy equals the given id. The id is formatted with the
        /// invariant culture so it reaches SQL as plain digits.
        /// </summary>
        public static async Task<List<BankReconciliation>> BankReconciliation(int userid)
        {
            return DTO.BankReconciliation(await Utils.V("select * from [BankReconciliation] where [CreatedBy] = " + userid.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<BankReconciliation>> BankReconciliationByUserOrDate(string userid,string fromdate)
        {
            // Each argument must be the word null in any letter case, or it must parse. "NULL"
            // passes because ToLower gives "null", "12" parses as an int, and "12a" throws.
            // fromdate follows the same pattern with DateTime.TryParse, which reads the text under
            // the current culture.
            if (userid.ToLower() != "null" && !int.TryParse(userid, out _))
            {
                throw new Exception("sorry UserID is not correct");
            }
            if (fromdate.ToLower() != "null" && !DateTime.TryParse(fromdate, out _))
            {
                throw new Exception("sorry FromDate is not correct"); ;
            }
            // userid is placed unquoted after the procedure name, while fromdate goes through
            // Utils.SingleQuotesExceptNull.
            return DTO.BankReconciliation(await Utils.V("EXEC [BankReconcilePageLoad] " + userid + "," + Utils.SingleQuotesExceptNull(fromdate)));
        }
        /// <summary>
        /// The filter, page and row count are handed to ALL unchanged.
        /// </summary>
        public static async Task<List<BankReconciliation>> BankReconciliation(string fk, int page,int rows)
        {
            return DTO.BankReconciliation(await Utils.V(Models.BankReconciliation.ALL(fk,page,rows)));
        }
        /// <summary>
        /// Fixes the page size at 25 rows.
        /// </summary>
        public static async Task<List<BankReconciliation>> BankReconciliation(string filetrs, int page)
        {
            return DTO.BankReconciliation(await Utils.V(Models.BankReconciliation.ALL(filetrs,page,25)));
        }
        public static async Task<List<BankReconciliation>> BankReconciliation(string filters, string field, int value, int page, int limit)
        {
            // field must pass IsColumnName, or ArgumentException is thrown with paramName "field"
            // before any query text is built.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            // value is formatted with the invariant culture and placed after the field name, with
            // A.OTWB.B(1493668) and A.OTWB.B(1493675) around the field.
            return DTO.BankReconciliation(await Utils.V(Models.BankReconciliation.ALL(filters, page, limit) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Inserts one reconciling item and returns what DTO.BankReconcilingItems maps from the
        /// response. Five strings grow in step. colms holds the bracketed column names, and pnames
        /// and pvalues each get one entry per field. Value collects only the reconciliation key and
        /// the two balance-after-resolution amounts. Adding or removing a field means touching each
        /// of these strings in the same block, or the lists fall out of alignment.
        /// </summary>
        public static async Task<List<BankReconcilingItems>> Save(BankReconcilingItems rec )
        {

            // Validation with the Create action is awaited before any string is built, so whatever
            // it raises stops the insert.
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Create);

            var Value = "";
            var p = "";
            var colms = "";
            var pnames = "";
            var pvalues = "";

            // Invariant formatting keeps a dot as the decimal separator. A value of 1234.5 becomes
            // "1234.5" even under a culture that would write "1234,5".
            p = Utils.valNull(rec.BankReconciliationFK.ToString(CultureInfo.InvariantCulture), true);
            Value = Value + global::A.OTWB.B(1611180) + p;
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [BankReconciliationFK]";
            pvalues = pvalues + global::A.OTWB.B(1611282) + p;
            
            p = Utils.valNull(rec.Amount.ToString(CultureInfo.InvariantCulture), true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [Amount]";
            pvalues = pvalues + global::A.OTWB.B(1501474) + p;
            
            p = Utils.valNull(rec.IsDebitItem.ToString(CultureInfo.InvariantCulture), true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [IsDebitItem]";
            pvalues = pvalues + global::A.OTWB.B(1611360) + p;
            
            p = Utils.valNull(rec.IsUnpresentedCheque.ToString(CultureInfo.InvariantCulture), true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [IsUnpresentedCheque]";
            pvalues = pvalues + global::A.OTWB.B(1611436) + p;
            
            p = Utils.valNull(rec.IsUnclearedItem.ToString(CultureInfo.InvariantCulture), true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [IsUnclearedItem]";
            pvalues = pvalues + global::A.OTWB.B(1611520) + p;
            
            p = Utils.valNull(rec.IsOurError.ToString(CultureInfo.InvariantCulture), true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [IsOurError]";
            pvalues = pvalues + global::A.OTWB.B(1611586) + p;
            
            p = Utils.valNull(rec.IsBankError.ToString(CultureInfo.InvariantCulture), true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [IsBankError]";
            pvalues = pvalues + global::A.OTWB.B(1611644) + p;

            p = Utils.valNull(Utils.ToDateString(rec.DateResolved));
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [DateResolved]";
            pvalues = pvalues + global::A.OTWB.B(1590524) + p;

            // The balance is nullable. When it is null, ?? turns it into an empty string before
            // Utils.valNull receives it, so a missing amount does not throw here.
            p = Utils.valNull(rec.DrBankBalanceAfterResolution?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Value = Value + global::A.OTWB.B(1611677) + p;
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [DrBankBalanceAfterResolution]";
            pvalues = pvalues + global::A.OTWB.B(1611811) + p;

            // Notes goes through Utils.valNull without the second argument that the numeric and
            // key fields pass.
            p = Utils.valNull((rec.Notes));
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [Notes]";
            pvalues = pvalues + global::A.OTWB.B(1493964) + p;

            p = Utils.valNull((rec.CreatedBy.ToString()),true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [CreatedBy]";
            pvalues = pvalues + global::A.OTWB.B(1492308) + p;

            p = Utils.valNull(Utils.ToDateString(rec.CreatedOn));
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [CreatedOn]";
            pvalues = pvalues + global::A.OTWB.B(1492360) + p;

            // ModifiedOn and RecStatus get the literal text null on insert, whatever the record
            // holds. ModifiedBy in the next block gets the fixed A.OTWB.B(1534) result rather than
            // a record field.
            p = "null";
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [ModifiedOn]";
            pvalues = pvalues + global::A.OTWB.B(1492412) + p;

            p = "null";
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [RecStatus]";
            pvalues = pvalues + global::A.OTWB.B(1492464) + p;

            p = global::A.OTWB.B(1534);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [ModifiedBy]";
            pvalues = pvalues + global::A.OTWB.B(1492516) + p;

            // From here on, the foreign keys and Eid use each value's default ToString, not the
            // invariant culture.
            p = Utils.valNull((rec.DebitBankAccountFK.ToString()),true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [DebitBankAccountFK]";
            pvalues = pvalues + global::A.OTWB.B(1611919) + p;

            p = Utils.valNull((rec.CreditBankAccountFK.ToString()), true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [CreditBankAccountFK]";
            pvalues = pvalues + global::A.OTWB.B(1612009) + p;

            p = Utils.valNull(rec.CrBankBalanceAfterResolution?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Value = Value + global::A.OTWB.B(1612058) + p;
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [CrBankBalanceAfterResolution]";
            pvalues = pvalues + global::A.OTWB.B(1612192) + p;

            p = Utils.valNull(Utils.ToDateString(rec.BankConfirmationDate));
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [BankConfirmationDate]";
            pvalues = pvalues + global::A.OTWB.B(1612304) + p;

            p = Utils.valNull((rec.ObjectsFK.ToString()), true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [ObjectsFK]";
            pvalues = pvalues + global::A.OTWB.B(1612378) + p;

            p = Utils.valNull((rec.Eid.ToString()), true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [Eid]";
            pvalues = pvalues + global::A.OTWB.B(1612418) + p;

            p = Utils.valNull((rec.IcePaymentFK.ToString()), true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [IcePaymentFK]";
            pvalues = pvalues + global::A.OTWB.B(1532790) + p;

            p = Utils.valNull((rec.IceCheckFK.ToString()), true);
            pnames = pnames + global::A.OTWB.B(2226) + p;
            colms = colms + ", [IceCheckFK]";
            pvalues = pvalues + global::A.OTWB.B(1547730) + p;

            // Substring(2) drops the leading ", " from colms, so ", [BankReconciliationFK],
            // [Amount]" becomes "[BankReconciliationFK], [Amount]". pnames and pvalues are cut by
            // two leading characters and Value by five. The Replace then runs on Value's
            // remainder.
            var response = await Utils.I(global::A.OTWB.B(1612435), colms.Substring(2), pnames.Substring(2), pvalues.Substring(2), Value.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return (DTO.BankReconcilingItems(response));

        }
        public static async Task<List<BankReconcilingItems>> Update(BankReconcilingItems rec)
        {

            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Update);

            var p = "";



            var colms = "";
            var pnames = "";
            var pvalues = "";




            p = Utils.valNull(rec.BankReconciliationFK.ToString(CultureInfo.InvariantCulture), true);
            colms = colms + ", [BankReconciliationFK]";
            pnames = pnames + ",<@BankReconciliationFK,decimal,>";
            pvalues = pvalues + ",<" + p + ">";
            p = Utils.valNull(rec.Amount.ToString(CultureInfo.InvariantCulture), true);
            pvalues = pvalues + ",<" + p + ">";
            colms = colms + ", [Amount]";
            pnames = pnames + ",<@Amount,decimal,>";

            p = Utils.valNull(rec.IsDebitItem.ToString(CultureInfo.InvariantCulture), true);
            pvalues = pvalues + ",<" + p + ">";
            colms = colms + ", [IsDebitItem]";
            pnames = pnames + ",<@IsDebitItem,bit,>";

            p = Utils.valNull(rec.IsUnpresentedCheque.ToString(CultureInfo.InvariantCulture), true);
            pvalues = pvalues + ",<" + p + ">";
            colms = colms + ", [IsUnpresentedCheque]";
            pnames = pnames + ",<@IsUnpresentedCheque,bit,>";

            p = Utils.valNull(rec.IsUnclearedItem.ToString(CultureInfo.InvariantCulture), true);
            pvalues = pvalues + ",<" + p + ">";
            colms = colms + ", [IsUnclearedItem]";
            pnames = pnames + ",<@IsUnclearedItem,bit,>";

            p = Utils.valNull(rec.IsOurError.ToString(CultureInfo.InvariantCulture), true);
            pvalues = pvalues + ",<" + p + ">";
            colms = colms + ", [IsOurError]";
            pnames = pnames + ",<@IsOurError,bit,>";

            p = Utils.valNull(rec.IsBankError.ToString(CultureInfo.InvariantCulture), true);
            pvalues = pvalues + ",<" + p + ">";
            colms = colms + ", [IsBankError]";
            pnames = pnames + ",<@IsBankError,bit,>";
            p = Utils.valNull(Utils.ToDateString(rec.DateResolved));
            pvalues = pvalues + ",<" + p + ">";
            colms = colms + ", [DateResolved]";
            pnames = pnames + ",<@DateResolved,nvarchar,50>";
            p = Utils.valNull(rec.DrBankBalanceAfterResolution?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            colms = colms + ", [DrBankBalanceAfterResolution]";
            pnames = pnames + ",<@DrBankBalanceAfterResolution,money,>";
            pvalues = pvalues + ",<" + p + ">";
            p = Utils.valNull((rec.Notes));
            colms = colms + ", [Notes]";
            pnames = pnames + ",<@Notes,nvarchar,max>";
            pvalues = pvalues + ",<" + p + ">";

           

            p = Utils.valNull((rec.CreatedBy.ToString()), true);
            colms = colms + ", [CreatedBy]";
            pnames = pnames + ",<@CreatedBy,decimal,>";
            pvalues = pvalues + ",<" + p + ">";


            p = Utils.valNull(Utils.ToDateString(rec.CreatedOn));
            colms = colms + ", [CreatedOn]";
            pnames = pnames + ",<@CreatedOn,DateTime,>";
            pvalues = pvalues + ",<" + p + ">";


            // These three entries take fixed A.OTWB.B results through Utils.valNull instead of
            // record fields.
            p = Utils.valNull((global::A.OTWB.B(1525)));
            colms = colms + ", [ModifiedOn]";
            pnames = pnames + ",<@ModifiedOn,DateTime,>";
            pvalues = pvalues + ",<" + p + ">";


            p = Utils.valNull((global::A.OTWB.B(1525)));
            colms = colms + ", [RecStatus]";
            pnames = pnames + ",<@RecStatus,decimal,>";
            pvalues = pvalues + ",<" + p + ">";


            p = Utils.valNull((global::A.OTWB.B(1534)));
            colms = colms + ", [ModifiedBy]";
            pnames = pnames + ",<@ModifiedBy,decimal,>";
            pvalues = pvalues + ",<" + p + ">";

            p = Utils.valNull((rec.DebitBankAccountFK.ToString()), true);
            colms = colms + ", [DebitBankAccountFK]";
            pnames = pnames + ",<@DebitBankAccountFK,decimal,>";
            pvalues = pvalues + ",<" + p + ">";

            p = Utils.valNull((rec.CreditBankAccountFK.ToString()), true);
            colms = colms + ", [CreditBankAccountFK]";
            pnames = pnames + ",<@CreditBankAccountFK,decimal,>";
            pvalues = pvalues + ",<" + p + ">";

            p = Utils.valNull(rec.CrBankBalanceAfterResolution?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            colms = colms + ", [CrBankBalanceAfterResolution]";
            pnames = pnames + ",<@CrBankBalanceAfterResolution,money,>";
            pvalues = pvalues + ",<" + p + ">";

            p = Utils.valNull(Utils.ToDateString(rec.BankConfirmationDate));
            colms = colms + ", [BankConfirmationDate]";
            pnames = pnames + ",<@BankConfirmationDate,DateTime,>";
            pvalues = pvalues + ",<" + p + ">";

            p = Utils.valNull((rec.ObjectsFK.ToString()), true);

            colms = colms + ", [ObjectsFK]";
            pnames = pnames + ",<@ObjectsFK,decimal,>";
            pvalues = pvalues + ",<" + p + ">";

            p = Utils.valNull((rec.Eid.ToString()), true);

            colms = colms + ", [Eid]";
            pnames = pnames + ",<@Eid,decimal,>";
            pvalues = pvalues + ",<" + p + ">";

            p = Utils.valNull((rec.IcePaymentFK.ToString()), true);

            colms = colms + ", [IcePaymentFK]";
            pnames = pnames + ",<@IcePaymentFK,decimal,>";
            pvalues = pvalues + ",<" + p + ">";

            p = Utils.valNull((rec.IceCheckFK.ToString()), true);

            colms = colms + ", [IceCheckFK]";
            pnames = pnames + ",<@IceCheckFK,decimal,>";
            pvalues = pvalues + ",<" + p + ">";


            // The first argument is A.OTWB.B(1490377) joined with rec.Oid. Substring(2) strips ",
            // " from colms, and Substring(1) strips the single leading comma from pnames and
            // pvalues. For example, ",<@Amount,decimal,>,<@IsDebitItem,bit,>" becomes
            // "<@Amount,decimal,>,<@IsDebitItem,bit,>".
            var response = await Utils.I(global::A.OTWB.B(1490377) + rec.Oid, colms.Substring(2), pnames.Substring(1), pvalues.Substring(1), pnames.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return (DTO.BankReconcilingItems(response));

        }
        public static async Task<List<BankReconciliation>> SaveBankReconciliation(BankReconciliation rec )
        {
            var p = "";
            var colmNames = "";
            var colmNamesParams = "";
            var colmParamValues = "";
            if (rec.Notes != null)
            {
                // Notes is the only value whose embedded apostrophes are doubled, so it's becomes
                // 'it''s' inside the quotes.
                p = ("'" + rec.Notes.Replace("'", "''") + "'");
                colmNames = colmNames + ", [Notes]";
                colmNamesParams = colmNamesParams + ",<@Notes,nvarchar,max>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            if ((rec.IsCompleted != null))
            {
                // The other optional values are joined in their default string form, which for
                // numbers and dates follows the current culture rather than the invariant one used
                // in Save. Under a comma-decimal culture, 1234.5 appears as '1234,5'.
                p = "'" + (rec.IsCompleted) + "'";
                colmNames = colmNames + ", [IsCompleted]";
                colmNamesParams = colmNamesParams + ",<@IsCompleted,BIT,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            if (rec.StartDate != null)
            {
                p = "'" + (rec.StartDate) + "'";
                colmNames = colmNames + ", [StartDate]";
                colmNamesParams = colmNamesParams + ",<@StartDate,DATETIME,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if (rec.CompletionDate != null)
            {
                p = "'" + (rec.CompletionDate) + "'";
                colmNames = colmNames + ", [CompletionDate]";
                colmNamesParams = colmNamesParams + ",<@CompletionDate,DATETIME,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            if (rec.CreatedBy != null)
            {
                p = "'" + (rec.CreatedBy) + "'";
                colmNames = colmNames + ", [CreatedBy]";
                colmNamesParams = colmNamesParams + ",<@CreatedBy,int,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            if ((rec.DateResolved != null))
            {
                p = "'" + (rec.DateResolved) + "'";
                colmNames = colmNames + ", [DateResolved]";
                colmNamesParams = colmNamesParams + ",<@DateResolved,DATETIME,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if (rec.BankAccountFK != null)
            {
                p = "'" + (rec.BankAccountFK) + "'";
                colmNames = colmNames + ", [BankAccountFK]";
                colmNamesParams = colmNamesParams + ",<@BankAccountFK,DECIMAL,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            if (rec.TotalDebitItems != null)
            {
                p = "'" + (rec.TotalDebitItems) + "'";
                colmNames = colmNames + ", [TotalDebitItems]";
                colmNamesParams = colmNamesParams + ",<@TotalDebitItems,MONEY,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if (rec.TotalCreditItems != null)
            {
                p = "'" + (rec.TotalCreditItems) + "'";
                colmNames = colmNames + ", [TotalCreditItems]";
                colmNamesParams = colmNamesParams + ",<@TotalCreditItems,MONEY,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if (rec.AccountsBalanceBefore != null)
            {
                p = "'" + (rec.AccountsBalanceBefore) + "'";
                colmNames = colmNames + ", [AccountsBalanceBefore]";
                colmNamesParams = colmNamesParams + ",<@AccountsBalanceBefore,MONEY,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            
            // AccountBalanceUnresolved is described as BIT, although it is quoted the same way as
            // the money fields above it.
            if (rec.AccountBalanceUnresolved != null)
            {
                p = "'" + (rec.AccountBalanceUnresolved) + "'";
                colmNames = colmNames + ", [AccountBalanceUnresolved]";
                colmNamesParams = colmNamesParams + ",<@AccountBalanceUnresolved,BIT,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if ((rec.RecStatus != null))
            {
                p = "'" + (rec.RecStatus) + "'";
                colmNames = colmNames + ", [RecStatus]";
                colmNamesParams = colmNamesParams + ",<@RecStatus,DECIMAL,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            // Unlike the optional fields, ModifiedOn passes through Utils.ToDateString and
            // Utils.valNull with no added quotes, and it is included even when null.
            p = Utils.valNull(Utils.ToDateString(rec.ModifiedOn));
            colmNames = colmNames + ", [ModifiedOn]";
            colmNamesParams = colmNamesParams + ",<@ModifiedOn,DateTime,>";
            colmParamValues = colmParamValues + ",<" + p + ">";

            p = Utils.valNull(Utils.ToDateString(rec.ModifiedOn));
            colmNames = colmNames + ", [ModifiedBy]";
            colmNamesParams = colmNamesParams + ",<@ModifiedBy,decimal,>";
            colmParamValues = colmParamValues + ",<" + p + ">";

            // StatementEndDate, StatementBalance, PrintedBy and EmailedBy are each described as
            // decimal in their descriptor entries.
            if ((rec.StatementEndDate != null))
            {
                p = "'" + (rec.StatementEndDate) + "'";
                colmNames = colmNames + ", [StatementEndDate]";
                colmNamesParams = colmNamesParams + ",<@StatementEndDate,decimal,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if ((rec.StatementBalance != null))
            {
                p = "'" + (rec.StatementBalance) + "'";
                colmNames = colmNames + ", [StatementBalance]";
                colmNamesParams = colmNamesParams + ",<@StatementBalance,decimal,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if ((rec.PrintedBy != null))
            {
                p = "'" + (rec.PrintedBy) + "'";
                colmNames = colmNames + ", [PrintedBy]";
                colmNamesParams = colmNamesParams + ",<@PrintedBy,decimal,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if ((rec.PrintedOn != null))
            {
                p = "'" + (rec.PrintedOn) + "'";
                colmNames = colmNames + ", [PrintedOn]";
                colmNamesParams = colmNamesParams + ",<@PrintedOn,DateTime,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if ((rec.EmailedBy != null))
            {
                p = "'" + (rec.EmailedBy) + "'";
                colmNames = colmNames + ", [EmailedBy]";
                colmNamesParams = colmNamesParams + ",<@EmailedBy,decimal,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }


            if ((rec.EmailedOn != null))
            {
                p = "'" + (rec.EmailedOn) + "'";
                colmNames = colmNames + ", [EmailedOn]";
                colmNamesParams = colmNamesParams + ",<@EmailedOn,DateTime,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            // The first argument is A.OTWB.B(1610948). Substring(2) removes the leading ", " from
            // the column list, and Substring(1) removes the leading comma from the descriptor and
            // value lists.
            var response = await Utils.I(global::A.OTWB.B(1610948), colmNames.Substring(2), colmNamesParams.Substring(1), colmParamValues.Substring(1), colmNamesParams.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return (DTO.BankReconciliation(response));

        }
        /// <summary>
        /// Builds its column, descriptor and value lists field by field under the same null checks
        /// as SaveBankReconciliation. The difference is the first argument to Utils.I, which is
        /// A.OTWB.B(1490013) joined with rec.Oid. Because the two methods build their lists
        /// separately, a field added to one is not picked up by the other.
        /// </summary>
        public static async Task<List<BankReconciliation>> UpdateBankReconciliation(BankReconciliation rec)
        {
            var p = "";
            var colmNames = "";
            var colmNamesParams = "";
            var colmParamValues = "";
            if (rec.Notes != null)
            {
                // Embedded apostrophes are doubled here exactly as in SaveBankReconciliation.
                p = ("'" + rec.Notes.Replace("'", "''") + "'");
                colmNames = colmNames + ", [Notes]";
                colmNamesParams = colmNamesParams + ",<@Notes,nvarchar,max>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            if ((rec.IsCompleted != null))
            {
                p = "'" + (rec.IsCompleted) + "'";
                colmNames = colmNames + ", [IsCompleted]";
                colmNamesParams = colmNamesParams + ",<@IsCompleted,BIT,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            if (rec.StartDate != null)
            {
                p = "'" + (rec.StartDate) + "'";
                colmNames = colmNames + ", [StartDate]";
                colmNamesParams = colmNamesParams + ",<@StartDate,DATETIME,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if (rec.CompletionDate != null)
            {
                p = "'" + (rec.CompletionDate) + "'";
                colmNames = colmNames + ", [CompletionDate]";
                colmNamesParams = colmNamesParams + ",<@CompletionDate,DATETIME,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            if (rec.CreatedBy != null)
            {
                p = "'" + (rec.CreatedBy) + "'";
                colmNames = colmNames + ", [CreatedBy]";
                colmNamesParams = colmNamesParams + ",<@CreatedBy,int,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            if ((rec.DateResolved != null))
            {
                p = "'" + (rec.DateResolved) + "'";
                colmNames = colmNames + ", [DateResolved]";
                colmNamesParams = colmNamesParams + ",<@DateResolved,DATETIME,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if (rec.BankAccountFK != null)
            {
                p = "'" + (rec.BankAccountFK) + "'";
                colmNames = colmNames + ", [BankAccountFK]";
                colmNamesParams = colmNamesParams + ",<@BankAccountFK,DECIMAL,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            if (rec.TotalDebitItems != null)
            {
                p = "'" + (rec.TotalDebitItems) + "'";
                colmNames = colmNames + ", [TotalDebitItems]";
                colmNamesParams = colmNamesParams + ",<@TotalDebitItems,MONEY,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if (rec.TotalCreditItems != null)
            {
                p = "'" + (rec.TotalCreditItems) + "'";
                colmNames = colmNames + ", [TotalCreditItems]";
                colmNamesParams = colmNamesParams + ",<@TotalCreditItems,MONEY,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if (rec.AccountsBalanceBefore != null)
            {
                p = "'" + (rec.AccountsBalanceBefore) + "'";
                colmNames = colmNames + ", [AccountsBalanceBefore]";
                colmNamesParams = colmNamesParams + ",<@AccountsBalanceBefore,MONEY,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            if (rec.AccountBalanceUnresolved != null)
            {
                p = "'" + (rec.AccountBalanceUnresolved) + "'";
                colmNames = colmNames + ", [AccountBalanceUnresolved]";
                colmNamesParams = colmNamesParams + ",<@AccountBalanceUnresolved,BIT,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if ((rec.RecStatus != null))
            {
                p = "'" + (rec.RecStatus) + "'";
                colmNames = colmNames + ", [RecStatus]";
                colmNamesParams = colmNamesParams + ",<@RecStatus,DECIMAL,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            // Added unconditionally, so even an update with every optional field null still yields
            // non-empty lists for the Substring calls below.
            p = Utils.valNull(Utils.ToDateString(rec.ModifiedOn));
            colmNames = colmNames + ", [ModifiedOn]";
            colmNamesParams = colmNamesParams + ",<@ModifiedOn,DateTime,>";
            colmParamValues = colmParamValues + ",<" + p + ">";

            p = Utils.valNull(Utils.ToDateString(rec.ModifiedOn));
            colmNames = colmNames + ", [ModifiedBy]";
            colmNamesParams = colmNamesParams + ",<@ModifiedBy,decimal,>";
            colmParamValues = colmParamValues + ",<" + p + ">";

            if ((rec.StatementEndDate != null))
            {
                p = "'" + (rec.StatementEndDate) + "'";
                colmNames = colmNames + ", [StatementEndDate]";
                colmNamesParams = colmNamesParams + ",<@StatementEndDate,decimal,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if ((rec.StatementBalance != null))
            {
                p = "'" + (rec.StatementBalance) + "'";
                colmNames = colmNames + ", [StatementBalance]";
                colmNamesParams = colmNamesParams + ",<@StatementBalance,decimal,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if ((rec.PrintedBy != null))
            {
                p = "'" + (rec.PrintedBy) + "'";
                colmNames = colmNames + ", [PrintedBy]";
                colmNamesParams = colmNamesParams + ",<@PrintedBy,decimal,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if ((rec.PrintedOn != null))
            {
                p = "'" + (rec.PrintedOn) + "'";
                colmNames = colmNames + ", [PrintedOn]";
                colmNamesParams = colmNamesParams + ",<@PrintedOn,DateTime,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }
            if ((rec.EmailedBy != null))
            {
                p = "'" + (rec.EmailedBy) + "'";
                colmNames = colmNames + ", [EmailedBy]";
                colmNamesParams = colmNamesParams + ",<@EmailedBy,decimal,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }


            if ((rec.EmailedOn != null))
            {
                p = "'" + (rec.EmailedOn) + "'";
                colmNames = colmNames + ", [EmailedOn]";
                colmNamesParams = colmNamesParams + ",<@EmailedOn,DateTime,>";
                colmParamValues = colmParamValues + ",<" + p + ">";
            }

            // The lists are trimmed the same way as in SaveBankReconciliation before the call to
            // Utils.I.
            var response = await Utils.I(global::A.OTWB.B(1490013) + rec.Oid, colmNames.Substring(2), colmNamesParams.Substring(1), colmParamValues.Substring(1), colmNamesParams.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return (DTO.BankReconciliation(response));

        }


        /// <summary>
        /// filetsDates is appended directly after the ALL text, which requests a page of 25 rows.
        /// </summary>
        public static async Task<List<BankReconciliation>> BankReconciliation(string filetrs1, int page, string filetsDates)
        {
            return DTO.BankReconciliation(await Utils.V(Models.BankReconciliation.ALL(filetrs1,page,25) + @"" + filetsDates));
        }
        /// <param name="filetsDates">you need to check if function decyear gets back a valid dateString to add this argument with a constructing refis like " and [CreatedOn]" </param>
        public static async Task<List<BankReconciliation>> BankReconciliation(string filters, int page, int limit, string filetsDates)
        {
            // filetsDates must pass IsFilterCondition, or "Invalid filter" is thrown before the
            // query is sent. It is then appended verbatim after ALL with the caller's page and
            // limit.
            if (!IsFilterCondition(filetsDates)) throw new Exception("Invalid filter");
            return DTO.BankReconciliation(await Utils.V(Models.BankReconciliation.ALL(filters, page, limit) + filetsDates));
        }
    }
}
