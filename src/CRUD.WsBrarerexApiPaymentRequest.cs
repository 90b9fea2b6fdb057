/*
 * Reads WsBrarerexApiPaymentRequest rows and posts WsBrarerexApiPaymentRequestTrans rows. Each
 * method builds one query string, awaits Utils.V or Utils.I with it, and passes the resulting
 * reader to the matching DTO method, which produces the returned list. The read methods differ
 * only in how the query text is assembled: the paged select from WsBrarerexApiPaymentRequest.ALL,
 * a lookup by key, a validated three-part search, a quoted search-string filter, or a
 * caller-supplied condition that IsFilterCondition must accept. The post runs
 * BusinessLogic.ValidateBeforePost first. It then fills parallel column, value, update and
 * condition lists from the object's properties before a single Utils.I call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Makes the same ALL call as the three-argument overload, but with an empty first argument
        /// and the Utils.PageNumberDefault and Utils.PageSizeDefault values, so its paging is
        /// whatever those defaults give.
        /// </summary>
        public async Task<List<WsBrarerexApiPaymentRequest>> GetAllWsBrarerexApiPaymentRequest()
        {
            SqlDataReader oReader = await Utils.V(WsBrarerexApiPaymentRequest.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsBrarerexApiPaymentRequest(oReader);
        }

        /// <summary>
        /// Id is formatted with the invariant culture and appended unquoted. The result is still a
        /// list, so callers must check its count instead of assuming one item.
        /// </summary>
        public async Task<List<WsBrarerexApiPaymentRequest>> GetBYPKWsBrarerexApiPaymentRequest(int Id)
        {
            SqlDataReader oReader = await Utils.V(A.OTWB.B(1964191) + Id.ToString(CultureInfo.InvariantCulture));
            return DTO.WsBrarerexApiPaymentRequest(oReader);
        }

        /// <summary>
        /// A null argument throws NullReferenceException at ToLower before any rule is checked. The
        /// rules run in order, and the first one that fails throws its own message.
        /// </summary>
        public async Task<List<WsBrarerexApiPaymentRequest>> SearchWsBrarerexApiPaymentRequestByCriteria(string Id, string GeneratedIDRef, string FirstName)
        {
            int i;
            // Id must parse as an int, unless its lowercase form equals A.OTWB.B(1525); the same
            // waiver applies to the two checks below.
            if (Id.ToLower() != A.OTWB.B(1525) && !int.TryParse(Id, out i))
            {
                throw new Exception(A.OTWB.B(1964325));
            }
            else if (GeneratedIDRef.ToLower() != A.OTWB.B(1525) && GeneratedIDRef.Length > 50)
            {
                throw new Exception(A.OTWB.B(1964408));
            }
            else if (FirstName.ToLower() != A.OTWB.B(1525) && !int.TryParse(FirstName, out i))
            {
                throw new Exception(A.OTWB.B(1507505));
            }

            // Id and FirstName go into the text unquoted, exactly as passed, so only values that
            // passed the integer check or matched the waiver reach the query. GeneratedIDRef alone
            // is wrapped by SingleQuotesExceptNull.
            var oReader = await Utils.V(
                A.OTWB.B(1964513) + Id + A.OTWB.B(1963857) +
                GeneratedIDRef.SingleQuotesExceptNull() + A.OTWB.B(1506321) +
                FirstName);
            return DTO.WsBrarerexApiPaymentRequest(oReader);
        }

        /// <summary>
        /// The caller's key text, page number and record count go straight to ALL, so paging and
        /// key handling follow ALL.
        /// </summary>
        public async Task<List<WsBrarerexApiPaymentRequest>> GetAllWsBrarerexApiPaymentRequest(string WsBrarerexApiPaymentRequestPK, int PageNumber, int RecordCount)
        {
            SqlDataReader oReader = await Utils.V(WsBrarerexApiPaymentRequest.ALL(WsBrarerexApiPaymentRequestPK, PageNumber, RecordCount));
            return DTO.WsBrarerexApiPaymentRequest(oReader);
        }

        public async Task<List<WsBrarerexApiPaymentRequest>> GetAllWsBrarerexApiPaymentRequestByLike(string WsBrarerexApiPaymentRequestPK, string SearchString, int FilterValue, int PageNumber, int RecordCount)
        {
            // A null SearchString becomes empty and every single quote is doubled, so O'Neil is
            // appended as O''Neil. FilterValue is written with the invariant culture after a
            // second fixed fragment.
            SqlDataReader oReader = await Utils.V(WsBrarerexApiPaymentRequest.ALL(WsBrarerexApiPaymentRequestPK, PageNumber, RecordCount) + A.OTWB.B(1493668) + (SearchString ?? "").Replace("'", "''") + A.OTWB.B(1493675) + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsBrarerexApiPaymentRequest(oReader);
        }

        public async Task<List<WsBrarerexApiPaymentRequest>> GetPagedWsBrarerexApiPaymentRequest(string WsBrarerexApiPaymentRequestPK, int PageNumber, int RecordCount, string SearchString)
        {
            // SearchString is appended verbatim after the paged select, so it is rejected with
            // "Invalid filter" unless IsFilterCondition accepts it.
            if (!IsFilterCondition(SearchString)) throw new Exception("Invalid filter");
            SqlDataReader oReader = await Utils.V(WsBrarerexApiPaymentRequest.ALL(WsBrarerexApiPaymentRequestPK, PageNumber, RecordCount) + SearchString);
            return DTO.WsBrarerexApiPaymentRequest(oReader);
        }

        public async Task<List<WsBrarerexApiPaymentRequestTrans>> PostWsBrarerexApiPaymentRequest(WsBrarerexApiPaymentRequestTrans oWsBrarerexApiPaymentRequestTrans)
        {
            // Validation with CrudAction.Create finishes before any SQL text is built, so an
            // exception there stops the post before Utils.I is awaited.
            await BusinessLogic.ValidateBeforePost(oWsBrarerexApiPaymentRequestTrans, Utils.CrudAction.Create);

            // columns, values and updates each get one entry per column in the same order, so the
            // nth name lines up with the nth value and the nth update. conditions gets entries
            // only from WsBrarerexApiPaymentRequestFK and Reference.
            string columns = "", conditions = "", values = "", updates = "";

            // Numeric properties pass true to valNull, while text and dates use the one-argument
            // form. One oTransBy result feeds every list for a column, so the value, update and
            // condition entries carry identical text.
            var oTransBy = oWsBrarerexApiPaymentRequestTrans.WsBrarerexApiPaymentRequestFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            conditions += A.OTWB.B(1964655) + oTransBy;
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1964722);
            updates += A.OTWB.B(1964777) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.Amount.ToString(CultureInfo.InvariantCulture).valNull(true);
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1501457);
            updates += A.OTWB.B(1501474) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.PaymentDate.ToDateString().valNull();
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1962616);
            updates += A.OTWB.B(1962643) + oTransBy;

            // Reference is the second and last column that also feeds conditions, together with
            // the foreign key above.
            oTransBy = oWsBrarerexApiPaymentRequestTrans.Reference.valNull();
            conditions += A.OTWB.B(1962676) + oTransBy;
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1962711);
            updates += A.OTWB.B(1962734) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.Remarks.valNull();
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1962763);
            updates += A.OTWB.B(1962782) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.BeneficiaryCode.valNull();
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1964838);
            updates += A.OTWB.B(1964873) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.BeneficiaryName.valNull();
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1964914);
            updates += A.OTWB.B(1964949) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.BeneficiaryAcctNumber.valNull();
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1964990);
            updates += A.OTWB.B(1965037) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.BeneficiaryBankCode.valNull();
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1965090);
            updates += A.OTWB.B(1965133) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.ResponseDescription.valNull();
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1869023);
            updates += A.OTWB.B(1869066) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.ResponseCode.valNull();
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1868959);
            updates += A.OTWB.B(1868988) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.BeneficiaryFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1926602);
            updates += A.OTWB.B(1926633) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.CreatedBy.ToString().valNull(true);
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1492285);
            updates += A.OTWB.B(1492308) + oTransBy;

            oTransBy = oWsBrarerexApiPaymentRequestTrans.CreatedOn.ToDateString().valNull();
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1492337);
            updates += A.OTWB.B(1492360) + oTransBy;

            // These three columns take fixed texts instead of properties, so whatever the object
            // holds for them is never posted; two share one text and the third uses another.
            oTransBy = A.OTWB.B(1525);
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1492389);
            updates += A.OTWB.B(1492412) + oTransBy;

            oTransBy = A.OTWB.B(1525);
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1492441);
            updates += A.OTWB.B(1492464) + oTransBy;

            oTransBy = A.OTWB.B(1534);
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1492493);
            updates += A.OTWB.B(1492516) + oTransBy;

            // PaymentStatusRef is appended after the fixed columns. A new column needs all three
            // list appends in the same place to keep the positions aligned.
            oTransBy = oWsBrarerexApiPaymentRequestTrans.PaymentStatusRef.valNull();
            values += A.OTWB.B(2226) + oTransBy;
            columns += A.OTWB.B(1965182);
            updates += A.OTWB.B(1965219) + oTransBy;

            // Substring(2) on the three lists and Substring(5) on conditions drop a leading
            // separator of that many characters, so every entry must start with a separator of
            // exactly that length. The Replace runs only on the trimmed condition text.
            var oReader = await Utils.I(
                A.OTWB.B(1965262), columns.Substring(2), values.Substring(2), updates.Substring(2), conditions.Substring(5)
                    .Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));

            // The reader from Utils.I is turned into the returned list by
            // DTO.WsBrarerexApiPaymentRequestTrans.
            return DTO.WsBrarerexApiPaymentRequestTrans(oReader);
        }
    }
}
