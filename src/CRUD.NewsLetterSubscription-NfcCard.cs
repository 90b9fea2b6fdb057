/*
 * Reads newsletter subscription rows through several overloads and inserts an NFC card record.
 * Every read builds a query string, runs it with Utils.V and maps the result with
 * DTO.NewsLetterSubscription. The overloads differ only in how filter, paging, ordering and offset
 * text are joined onto that query. Overloads that take an order clause from the caller first pass
 * it to EnsureSafeOrder, which throws before any query runs if the text does not match
 * OrderClausePattern. PostNfcCard validates the card, fills four parallel strings field by field
 * and hands them to Utils.I, then maps the returned rows with DTO.NfcCard.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// method to get all newsletter subscription record(s)
        /// </summary>
        /// <returns>newsletter subscription record(s)</returns>
       public async static Task<List<NewsLetterSubscription>>NewsLetterSubscription()
        {

            // Passes an empty filter together with Utils.PageNumberDefault and
            // Utils.PageSizeDefault. How many rows come back therefore depends on how
            // Models.NewsLetterSubscription.ALL applies those defaults.
            return DTO.NewsLetterSubscription(await Utils.V(Models.NewsLetterSubscription.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public async static Task<List<NewsLetterSubscription>>NewsLetterSubscription(int id)
        {
            // The id is formatted with the invariant culture, so the appended digits never take
            // culture-specific formatting; for id 42 the suffix is exactly "42".
            return DTO.NewsLetterSubscription(await Utils.V(OTWB.B(2760936) + id.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Both arguments must be non-null, because ToLower is called on each. When the lower-cased
        /// argument equals OTWB.B(1525), its check is skipped and the text goes into the query
        /// unchanged.
        /// </summary>
        public async static Task<List<NewsLetterSubscription>> NewsLetterSubscription(string q, string pageNumber)
        {
            
                ////validation 
                if (q.ToLower() != OTWB.B(1525) && q.Length > 150)
                {
                    // Only a q longer than 150 characters is rejected; a 150-character or empty q
                    // passes.
                    throw new Exception(OTWB.B(2590442));
                }
                
                // TryParse serves only as a format check. The query receives the original
                // pageNumber string, not the parsed value: "3" passes and "3a" throws, and " 3"
                // passes with its space kept.
                int sql_row_number;
                if (pageNumber.ToLower() != OTWB.B(1525) && !int.TryParse(pageNumber, out sql_row_number))
                {
                    throw new Exception(OTWB.B(1518864));
                }

                //execution
                return DTO.NewsLetterSubscription(
                    await Utils.V(OTWB.B(2761068) + Utils.SingleQuotesExceptNull(q) + OTWB.B(1518483) + pageNumber));
            
        }

        public async static Task<List<NewsLetterSubscription>> NewsLetterSubscription(string q, int pageNumber, int pageSize)
        {
            ///execution
            return DTO.NewsLetterSubscription(await Utils.V(
               //actual query
               Models.NewsLetterSubscription.ALL(q, pageNumber, pageSize)));
        }

        /// <summary>
        /// The order clause is validated first, so a rejected clause throws before any query is
        /// sent. The final text is ALL(...) + OTWB.B(1493668) + order + OTWB.B(1493675) + offset in
        /// invariant digits. A null order passes EnsureSafeOrder and is concatenated as an empty
        /// string.
        /// </summary>
        public async static Task<List<NewsLetterSubscription>> NewsLetterSubscription(string q, string order, int offset, int pageNumber, int pageSize)
        {
            EnsureSafeOrder(order);

            ///execution
            return DTO.NewsLetterSubscription(await Utils.V(
               //actual query
               Models.NewsLetterSubscription.ALL(q, pageNumber, pageSize)
               //ordering logic
               + OTWB.B(1493668) + order
               + OTWB.B(1493675) + offset.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Here order follows the ALL query with no separator fragment, so any keyword it needs
        /// must be in the order text itself. The pattern allows an optional ORDER BY prefix for
        /// this.
        /// </summary>
        public async static Task<List<NewsLetterSubscription>> NewsLetterSubscription(string q, int pageNumber, int pageSize, string order)
        {
            EnsureSafeOrder(order);

            ///execution
            return DTO.NewsLetterSubscription(await Utils.V(
               //actual query
               Models.NewsLetterSubscription.ALL(q, pageNumber, pageSize)
               //ordering logic
               + order));
        }

        /// <summary>
        /// Accepts an optional ORDER BY prefix, followed by one or more comma-separated column
        /// references, case-insensitively. Each reference is made of dot-separated parts; a part is
        /// either plain word characters or a bracketed name that may contain spaces. Each reference
        /// may end in ASC or DESC. The whole body is optional, so an empty or whitespace-only
        /// string matches. "ORDER BY a.[Created On] desc, EntryID" matches, while "EntryID;" fails
        /// because a semicolon is outside every allowed class.
        /// </summary>
        private static readonly Regex OrderClausePattern = new Regex(
            @"^\s*(?:(?:ORDER\s+BY\s+)?"
            + @"(?:\[[A-Za-z0-9_ ]+\]|[A-Za-z0-9_]+)(?:\.(?:\[[A-Za-z0-9_ ]+\]|[A-Za-z0-9_]+))*(?:\s+(?:ASC|DESC))?"
            + @"(?:\s*,\s*(?:\[[A-Za-z0-9_ ]+\]|[A-Za-z0-9_]+)(?:\.(?:\[[A-Za-z0-9_ ]+\]|[A-Za-z0-9_]+))*(?:\s+(?:ASC|DESC))?)*"
            + @"\s*)?$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// A null order skips the check entirely. Any other text that does not match throws a plain
        /// Exception, which the overloads let propagate to their caller.
        /// </summary>
        private static void EnsureSafeOrder(string order)
        {
            if (order != null && !OrderClausePattern.IsMatch(order))
            {
                throw new Exception("Invalid order clause.");
            }
        }

        /// <summary>
        /// Every field is appended to columnsTemplate, columnValues and values. Only TagId,
        /// CurrencyFK, DateUsageStopped and CustomerPhoneFK are also appended to columns. The four
        /// strings reach Utils.I in the positions where the NewsLetterUnsubscribe Insert passes
        /// Columns, Values, ColumnsNValues and Conditions, so columns serves as the condition list.
        /// </summary>
        public async static Task<List<NfcCard>> PostNfcCard(NfcCard nfcRegister)
        {
            // Each field adds a prefix fragment ahead of its value, and the final call strips a
            // fixed number of leading characters from each string. The first field's prefix must
            // therefore be at least that long.
            string columns = "";
            string columnsTemplate = "";
            string columnValues = "";
            string values = "";
            string val = "";


            // Validation runs before any string is built, so an invalid card throws without
            // reaching Utils.I.
            await BusinessLogic.ValidateBeforePost(nfcRegister, Utils.CrudAction.Create);

            // Text fields call valNull with one argument, while the key, amount and flag fields
            // below pass true as a second argument. Utils.valNull decides how the two forms are
            // formatted.
            val = Utils.valNull(nfcRegister.TagId);
            columns = columns + OTWB.B(2537608) + val;
            columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(2158594);
            values = values + OTWB.B(2158609) + val;

          
            val = Utils.valNull(nfcRegister.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
                                                              columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(1498183);
            values = values + OTWB.B(1498208) + val;

            // Balance is nullable. When it has no value, ?? supplies "", so valNull always
            // receives a string; PerdailyLimit below works the same way.
            val = Utils.valNull(nfcRegister.Balance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
          columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(2110454);
            values = values + OTWB.B(2110473) + val;

            val = Utils.valNull(nfcRegister.CurrencyFK.ToString(CultureInfo.InvariantCulture), true);
           columns = columns + OTWB.B(1852210) + val;
            columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(1506533);
            values = values + OTWB.B(1506558) + val;

            val = Utils.valNull(nfcRegister.EncryptedCardPIN);
            columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(2183586);
            values = values + OTWB.B(2183623) + val;

            val = Utils.valNull(nfcRegister.UserDeviceFK.ToString(), true);
            columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(1616323);
            values = values + OTWB.B(1616352) + val;

            val = Utils.valNull(nfcRegister.IsVendorRestricted.ToString(CultureInfo.InvariantCulture), true);
               columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(2761195);
             values = values + OTWB.B(2761236) + val;


            val = Utils.valNull(nfcRegister.PerTransactionLimit.ToString(CultureInfo.InvariantCulture), true);
                columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(2761283);
            values = values + OTWB.B(2761326) + val;

            val = Utils.valNull(nfcRegister.PerdailyLimit?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(2761375);
             values = values + OTWB.B(2761406) + val;

            val = Utils.valNull(nfcRegister.IsSuspended.ToString(CultureInfo.InvariantCulture), true);
                columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(1628845);
             values = values + OTWB.B(1628872) + val;


            val = Utils.valNull(nfcRegister.sysNfcCardName);
                columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(2761443);
            values = values + OTWB.B(2761476) + val;

            // The date is turned into text by Utils.ToDateString and then formatted by valNull.
            // DateUsageStopped is the only date added to columns.
            val = Utils.valNull(Utils.ToDateString(nfcRegister.DateUsageStopped));
             columns = columns + OTWB.B(2761515) + val;
                columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(1628765);
            values = values + OTWB.B(1628802) + val;
           

               


            val = Utils.valNull(nfcRegister.CreatedBy.ToString(), true);
                columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(1492285);
            values = values + OTWB.B(1492308) + val;

            val = Utils.valNull(Utils.ToDateString(nfcRegister.CreatedOn));
                 columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(1492337);
            values = values + OTWB.B(1492360) + val;




            // These three fields take fixed OTWB fragments rather than anything on nfcRegister.
            // Every inserted card gets the same values for them, whatever the caller set.
            val = OTWB.B(1525);
                columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(1492389);
            values = values + OTWB.B(1492412) + val;

            val = OTWB.B(1525);
                columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(1492441);
            values = values + OTWB.B(1492464) + val;

            val = OTWB.B(1534);
                              columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(1492493);
            values = values + OTWB.B(1492516) + val;

            val = Utils.valNull(nfcRegister.CustomerPhoneFK.ToString(), true);
            columns = columns + OTWB.B(2132616) + val;
                columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(2132663);
            values = values + OTWB.B(2132698) + val;

            val = Utils.valNull(nfcRegister.QrCode);
                columnValues = columnValues + OTWB.B(2226) + val;
            columnsTemplate += OTWB.B(1532661);
            values = values + OTWB.B(1532678) + val;

            // Substring(2) drops the leading prefix from the other three strings. Substring(5)
            // drops the one from columns, and then every OTWB.B(1492606) in columns is replaced by
            // OTWB.B(1492621).
            return DTO.NfcCard(await Utils.I(OTWB.B(2761564), columnsTemplate.Substring(2),
                columnValues.Substring(2),
                values.Substring(2),
                columns.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
  
        }

    }
}
