/*
 * Reads, filters and creates WsWrittenPayment rows by building query text and handing it to
 * Utils.V or Utils.I. Each read overload builds on WsWrittenPayment.ALL or a B(...) prefix, then
 * passes the awaited result to DTO.WsWrittenPayment for conversion into a list. Inputs that are
 * spliced into the text are checked first: field names by a regex, free filters by
 * IsFilterCondition, and string arguments by integer parsing or a length cap. Create runs
 * BusinessLogic.ValidateBeforePost before building any column, value or assignment text.
 */
using System;
using System.Collections.Generic;
using System.Web;
using static ErpWeb.Services.Models.DTO;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text.RegularExpressions;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region readall
        /// <summary>
        /// Returns the first page, with 25 rows and an empty key, of the same listing that the
        /// paged overload below can request with other values.
        /// </summary>
        public async Task<List<WsWrittenPayment>> DownloadData()
        {
            var dr = await Utils.V(WsWrittenPayment.ALL("",1,25));
            return DTO.WsWrittenPayment(dr);
        }
        #endregion
        #region read
        public async Task<List<WsWrittenPayment>> DownloadData(int WsWrittenPaymentPK)
        {
            // The key is formatted with the invariant culture, so the number text appended after
            // the B(2067659) prefix does not depend on the server locale.
            var dr = await Utils.V(B(2067659) + WsWrittenPaymentPK.ToString(CultureInfo.InvariantCulture));
            return DTO.WsWrittenPayment(dr);
        }
        #endregion
        #region filter
        public async Task<List<WsWrittenPayment>> DownloadData(string key, int pageNumber, int pageSize)
        {
            var dr = await Utils.V(WsWrittenPayment.ALL(key, pageNumber, pageSize));
            return DTO.WsWrittenPayment(dr);
        }
        #endregion

        #region filter
        public async Task<List<WsWrittenPayment>> DownloadData(string key, string fields, int values, int pageNumber, int pageSize)
        {
            // Only letters, digits, underscore, dot and square brackets are accepted, so
            // "a.Amount" and "[Amount]" pass while "Amount desc" fails on the space. A null or
            // empty value skips the check, and the concatenation below then adds nothing for it.
            if (!string.IsNullOrEmpty(fields) && !Regex.IsMatch(fields, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new ArgumentException("Invalid field name.", nameof(fields));
            }
            // The page text from ALL comes first, then the checked field name, then the integer
            // value formatted with the invariant culture.
            var dr = await Utils.V(WsWrittenPayment.ALL(key, pageNumber, pageSize) + B(1493668) + fields + B(1493675) + values.ToString(CultureInfo.InvariantCulture));
            return DTO.WsWrittenPayment(dr);
        }
        #endregion

        #region filter
        public async Task<List<WsWrittenPayment>> DownloadData(string key, int pageNumber, int pageSize, string filters)
        {
            // The filters text is appended unchanged after the page text, and only when
            // IsFilterCondition accepts it; otherwise the call fails before any query is built.
            if (!IsFilterCondition(filters)) throw new Exception("Invalid filter");
            var dr = await Utils.V(WsWrittenPayment.ALL(key, pageNumber, pageSize) + filters);
            return DTO.WsWrittenPayment(dr);
        }
        #endregion

        #region filter
        public async Task<List<WsWrittenPayment>> DownloadData2(string fieldvalue, string type, string ShowRows)
        {


            // Each argument is exempt from its check when it equals B(1525) ignoring case;
            // otherwise fieldvalue must parse as an int. The parsed intv is discarded because only
            // the test matters.
            if(fieldvalue.ToLower()!=B(1525) && !int.TryParse(fieldvalue,out var intv)){

             throw new Exception(B(2067778));
            }

            // A type longer than 50 characters is rejected unless it equals B(1525); shorter
            // values pass with no other check.
            if(type.ToLower() != B(1525) && type.Length>50){
            throw new Exception(B(1964408));
            }


            // ShowRows gets the same int-parse check as fieldvalue, with its own B(1507505)
            // message.
            if(ShowRows.ToLower()!=B(1525) && !int.TryParse(ShowRows,out var intv2)){

            throw new Exception(B(1507505));

            }

            // fieldvalue and ShowRows are inserted as raw text, which is acceptable only because
            // of the checks above. type goes through Utils.SingleQuotesExceptNull instead.
            var dr = await Utils.V(
                B(2067867)+$"{fieldvalue}"+
                B(1963857)+
                $"{ Utils.SingleQuotesExceptNull(type) }"+
                B(1506321)+
               $"{ShowRows}"
            );

            return DTO.WsWrittenPayment(dr);
        }
        #endregion
        #region readall
        #endregion
        #region create
        public async Task<List<WsWrittenPaymentTrans>> Create(WsWrittenPaymentTrans value)
        {
            // Validation runs before any text is built, so a rejected value throws without
            // reaching Utils.I.
            await BusinessLogic.ValidateBeforePost(value,Utils.CrudAction.Create);
            var f = "";
            var f2 = "";
            string q1 = "";string q2 = "";  string q3="";
            // Each property feeds three lists in step: q1 collects values, q2 collects column
            // names and q3 collects "a.Column=value" assignments. Their order must match, or
            // values land in the wrong columns. The true flag passed to valNull is used only for
            // non-text fields.
            f = Utils.valNull(value.WsWrittenPaymentFK.ToString(CultureInfo.InvariantCulture), true);q1+=B(2226)+f;q2+=$",WsWrittenPaymentFK";q3+=$",a.WsWrittenPaymentFK={f}";
            f = Utils.valNull(value.Amount.ToString(CultureInfo.InvariantCulture), true);q1+=B(2226)+f;q2+=$",Amount";q3+=$",a.Amount={f}";
            f = Utils.valNull(Utils.ToDateString(value.PaymentDate));q1+=B(2226)+f;q2+=$",PaymentDate";q3+=$",a.PaymentDate={f}";
            // f2 is filled only here, from Reference, so the last argument to Utils.I is built
            // from Reference alone.
            f = Utils.valNull(value.Reference);f2+=B(1962676)+f;q1+=B(2226)+f;q2+=$",Reference";q3+=$",a.Reference={f}";
            f = Utils.valNull(value.Remarks);q1+=B(2226)+f;q2+=$",Remarks";q3+=$",a.Remarks={f}";
            f = Utils.valNull(value.BeneficiaryCode);q1+=B(2226)+f;q2+=$",BeneficiaryCode";q3+=$",a.BeneficiaryCode={f}";
            f = Utils.valNull(value.BeneficiaryName);q1+=B(2226)+f;q2+=$",BeneficiaryName";q3+=$",a.BeneficiaryName={f}";
            f = Utils.valNull(value.BeneficiaryAcctNumber);q1+=B(2226)+f;q2+=$",BeneficiaryAcctNumber";q3+=$",a.BeneficiaryAcctNumber={f}";
            f = Utils.valNull(value.BeneficiaryBankCode);q1+=B(2226)+f;q2+=$",BeneficiaryBankCode";q3+=$",a.BeneficiaryBankCode={f}";
            f = Utils.valNull(value.ResponseDescription);q1+=B(2226)+f;q2+=$",ResponseDescription";q3+=$",a.ResponseDescription={f}";
            f = Utils.valNull(value.ResponseCode);q1+=B(2226)+f;q2+=$",ResponseCode";q3+=$",a.ResponseCode={f}";
            f = Utils.valNull(value.BeneficiaryFK.ToString(CultureInfo.InvariantCulture), true);q1+=B(2226)+f;q2+=$",BeneficiaryFK";q3+=$",a.BeneficiaryFK={f}";
            f = Utils.valNull(value.PaymentStatus);q1+=B(2226)+f;q2+=$",PaymentStatus";q3+=$",a.PaymentStatus={f}";
            f = Utils.valNull(Utils.ToDateString(value.LastStatusCheckDate));q1+=B(2226)+f;q2+=$",LastStatusCheckDate";q3+=$",a.LastStatusCheckDate={f}";
            f = Utils.valNull(value.PaymentStatusRef);q1+=B(2226)+f;q2+=$",PaymentStatusRef";q3+=$",a.PaymentStatusRef={f}";
        // CreatedBy, SelectionRowsFK and IcePaymentFK use ToString() without a culture, unlike the
        // other numeric fields, which use the invariant culture.
        f = Utils.valNull(value.CreatedBy.ToString(), true);q1+=B(2226)+f;q2+=$",CreatedBy";q3+=$",a.CreatedBy={f}";
            f = Utils.valNull(Utils.ToDateString(value.CreatedOn));q1+=B(2226)+f;q2+=$",CreatedOn";q3+=$",a.CreatedOn={f}";
            // LogStatus and the next two columns take fixed B(...) values instead of values from
            // the input object.
            f = B(1525);q1+=B(2226)+f;q2+=$",LogStatus";q3+=$",a.LogStatus={f}";
            f = B(1525);q1+=B(2226)+f;q2+=B(1492441);q3+=B(1492464)+f;
            f = B(1534);q1 += B(2226)+f; q2 += B(1492493); q3 += B(1492516)+f;
            f = Utils.valNull(value.SelectionRowsFK.ToString(), true); q1 += B(2226)+f; q2 += $",SelectionRowsFK"; q3 += $",a.SelectionRowsFK={f}";
            f = Utils.valNull(value.IcePaymentFK.ToString(), true); q1 += B(2226)+f; q2 += $",IcePaymentFK"; q3 += $",a.IcePaymentFK={f}";

            f = B(2068089);
            // Every q2 and q3 entry starts with a comma, so Substring(1) drops the first one; for
            // example, ",WsWrittenPaymentFK,Amount" becomes "WsWrittenPaymentFK,Amount". q1 is
            // trimmed by two characters and f2 by five, and these counts must match the prefixes
            // used above.
            var dr = await Utils.I(f, q2.Substring(1), q1.Substring(2), q3.Substring(1),f2.Substring(5).Replace(B(1492606),B(1492621)));

            return DTO.WsWrittenPaymentTrans(dr);
        }
        #endregion
    }
}
