/*
 * Provides the WsSterlingRequery read overloads and the SmsPayment insert for the partial CRUD
 * class. Each read composes text from WsSterlingRequery.ALL or a Constants prefix and passes it to
 * Utils.V. The reader is then mapped through DTO.WsSterlingRequery. SmsPayment runs
 * BusinessLogic.ValidateBeforePost with CrudAction.Create, grows four strings from Constants
 * pieces and valNull-formatted values, and hands them to Utils.I, mapping the result with
 * DTO.SmsPayment.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered read with an empty BillerDatasetTag and Utils' default page number and size.
        /// </summary>
        public async static Task<List<WsSterlingRequery>> WsSterlingRequery()
        {
            return DTO.WsSterlingRequery(await MyCode.Utils.V(Models.WsSterlingRequery.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public async static Task<List<WsSterlingRequery>> WsSterlingRequery(int ACTION)
        {
            // ACTION is appended to Constants._ACTION as its invariant-culture digits.
            return DTO.WsSterlingRequery(await MyCode.Utils.V(Constants._ACTION + ACTION.ToString(CultureInfo.InvariantCulture)));
        }
        public async static Task<List<WsSterlingRequery>> WsSterlingRequery(string BillerDatasetTag, string ACTION)
        {
            // BillerDatasetTag is inserted without quotes, so it must parse as an int unless its
            // lower-case form equals Constants._BLANK. int.TryParse also accepts surrounding
            // whitespace and a sign, so " -5" passes while "12a" throws. A null argument throws on
            // ToLower.
            if (BillerDatasetTag.ToLower() != Constants._BLANK && !int.TryParse(BillerDatasetTag, out int _))
            {
                throw new Exception("BillerDatasetTag must be a number");
            }
            // ACTION may be at most 50 characters unless it equals Constants._BLANK ignoring case;
            // 51 characters throw.
            if (ACTION.ToLower() != Constants._BLANK && ACTION.Length > 50)
            {
                throw new Exception("Action must be at most a 50 characters");
            }
            // The text is Constants._DOT, then the [CallSterlingRequery] name and the two named
            // parameters on separate lines. For example, BillerDatasetTag "12" gives
            // "@BillerDatasetTag=12," before the @Action line.
            return DTO.WsSterlingRequery(await MyCode.Utils.V(Constants._DOT + "[CallSterlingRequery](\r\n           @BillerDatasetTag=" + BillerDatasetTag + ",\r\n           @Action=" + MyCode.Utils.SingleQuotesExceptNull(ACTION)));
        }
        public async static Task<List<WsSterlingRequery>> WsSterlingRequery(string BillerDatasetTag, int PageIndex, int PageSize, string SearchText)
        {
            // SearchText is appended directly after the ALL text, so IsFilterCondition must accept
            // it or the call throws before Utils.V.
            if (!IsFilterCondition(SearchText)) throw new Exception("Invalid filter");
            return DTO.WsSterlingRequery(await MyCode.Utils.V(Models.WsSterlingRequery.ALL(BillerDatasetTag, PageIndex, PageSize) + SearchText));
        }
        public async static Task<List<WsSterlingRequery>> WsSterlingRequery(string BillerDatasetTag, string OrderBy, int Offset, int PageIndex, int PageSize)
        {
            // The validator sees exactly the Constants._ORDER_BY + OrderBy text that is appended
            // below.
            if (!IsOrderByClause(Constants._ORDER_BY + OrderBy)) throw new ArgumentException("Invalid order clause.", nameof(OrderBy));
            // Offset is used as given and is not derived from PageIndex, while PageSize feeds both
            // ALL and FETCH NEXT. For example, Offset 20 with PageSize 10 ends the text with "20
            // ROWS FETCH NEXT 10 ROWS ONLY".
            return DTO.WsSterlingRequery(await MyCode.Utils.V(Models.WsSterlingRequery.ALL(BillerDatasetTag, PageIndex, PageSize) + Constants._ORDER_BY + OrderBy + Constants._OFFSET_FETCH + Offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + PageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));
        }
        public async static Task<List<WsSterlingRequery>> WsSterlingRequery(string BillerDatasetTag, int PageIndex, int PageSize)
        {
            // Here BillerDatasetTag goes only into ALL and is not checked in this method.
            return DTO.WsSterlingRequery(await MyCode.Utils.V(Models.WsSterlingRequery.ALL(BillerDatasetTag, PageIndex, PageSize)));
        }

        /// <summary>
        /// Inserts an SmsPayment. N collects the Constants._Field names, S each value after
        /// Constants._LITERAL, and V each value after its numbered Constants._LITERALk. C gets only
        /// the SenderPhoneNumber and SenderReference values; columns appear in the same order in N,
        /// S and V.
        /// </summary>
        public async static Task<List<SmsPayment>> SmsPayment(SmsPayment M)
        {
            await BusinessLogic.ValidateBeforePost(M, MyCode.Utils.CrudAction.Create);
            string N = "";
            string C = "";
            string S = "";
            string V = "";
            var value = "";
            // Numeric fields pass true to valNull, and dates go through ToDateString first.
            value = MyCode.Utils.valNull(M.SenderPhoneNumber.ToString(CultureInfo.InvariantCulture), true);
            C += Constants._SenderPhoneNumber + value;
            S += Constants._LITERAL + value;
            N += Constants._FieldSenderPhoneNumber;
            V += Constants._LITERAL1 + value;

            value = MyCode.Utils.valNull(M.ReceiverPhoneNumber.ToString(CultureInfo.InvariantCulture), true);
            S += Constants._LITERAL + value;
            N += Constants._FieldReceiverPhoneNumber;
            V += Constants._LITERAL2 + value;

            value = MyCode.Utils.valNull(M.Amount.ToString(CultureInfo.InvariantCulture), true);
            S += Constants._LITERAL + value;
            N += Constants._FieldAmount;
            V += Constants._LITERAL3 + value;

            value = MyCode.Utils.valNull(M.SenderReference);
            C += Constants._SenderReference + value;
            S += Constants._LITERAL + value;
            N += Constants._FieldSenderReference;
            V += Constants._LITERAL4 + value;

            value = MyCode.Utils.valNull(M.ValidationReference);
            S += Constants._LITERAL + value;
            N += Constants._FieldValidationReference;
            V += Constants._LITERAL5 + value;

            value = MyCode.Utils.valNull(M.EncryptedPasswordPIN);
            S += Constants._LITERAL + value;
            N += Constants._FieldEncryptedPasswordPIN;
            V += Constants._LITERAL6 + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(M.ReplySmsDate));
            S += Constants._LITERAL + value;
            N += Constants._FieldReplySmsDate;
            V += Constants._LITERAL7 + value;

            value = MyCode.Utils.valNull(M.PinCount.ToString(), true);
            S += Constants._LITERAL + value;
            N += Constants._FieldPinCount;
            V += Constants._LITERAL8 + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(M.LastPinAttempt));
            S += Constants._LITERAL + value;
            N += Constants._FieldLastPinAttempt;
            V += Constants._LITERAL9 + value;

            value = MyCode.Utils.valNull(M.SenderFK.ToString(), true);
            S += Constants._LITERAL + value;
            N += Constants._FieldSenderFK;
            V += Constants._LITERAL10 + value;

            value = MyCode.Utils.valNull(M.ReceiverFK.ToString(), true);
            S += Constants._LITERAL + value;
            N += Constants._FieldReceiverFK;
            V += Constants._LITERAL11 + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(M.ProcessedDate));
            S += Constants._LITERAL + value;
            N += Constants._FieldProcessedDate;
            V += Constants._LITERAL12 + value;

            value = MyCode.Utils.valNull(M.NfcPaymentFK.ToString(), true);
            S += Constants._LITERAL + value;
            N += Constants._FieldNfcPaymentFK;
            V += Constants._LITERAL13 + value;

            value = MyCode.Utils.valNull(M.CreatedBy.ToString(), true);
            S += Constants._LITERAL + value;
            N += Constants._FieldCreatedBy;
            V += Constants._LITERAL14 + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(M.CreatedOn));
            S += Constants._LITERAL + value;
            N += Constants._FieldCreatedOn;
            V += Constants._LITERAL15 + value;

            // The last three columns take fixed constants, two Constants._BLANK and one
            // Constants._DEFAULT_VALUE, not fields of M.
            value = Constants._BLANK;
            S += Constants._LITERAL + value;
            N += Constants._FieldColumn16;
            V += Constants._LITERAL16 + value;

            value = Constants._BLANK;
            S += Constants._LITERAL + value;
            N += Constants._FieldColumn17;
            V += Constants._LITERAL17 + value;

            value = Constants._DEFAULT_VALUE;
            S += Constants._LITERAL + value;
            N += Constants._FieldColumn18;
            V += Constants._LITERAL18 + value;

            // N, S and V drop their first two characters and C its first five. Then every
            // Constants._SOURCE_COLUMNS in C becomes Constants._TARGET_FIELDS, and Utils.I
            // receives MyCode.Modules._SmsPayment__16 followed by N, S, V and C.
            return DTO.SmsPayment(await MyCode.Utils.I(MyCode.Modules._SmsPayment__16, N.Substring(2), S.Substring(2), V.Substring(2), C.Substring(5).Replace(Constants._SOURCE_COLUMNS, Constants._TARGET_FIELDS)));
        }
    }
}
