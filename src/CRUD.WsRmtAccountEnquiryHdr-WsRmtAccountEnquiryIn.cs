/*
 * Reads wsRmtAccountEnquiryIn and WsRmtAccountEnquiryHdr data and creates, edits and deletes
 * wsRmtAccountEnquiryIn rows. Reads check string inputs first, accepting the word null in place of
 * a value, then compose SQL text and map the reader through DTO. Edits and deletes validate
 * through BusinessLogic.ValidateBeforePost and then call UpdateWsRmtAccountEnquiryIn, which throws
 * when the row is missing, has a different SysRowVersion or fails its user checks, so nothing is
 * written then. Updates compare against that stored row so only changed columns are sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web.Mvc;

using System.Linq;
using ErpWeb.Services.Controllers;
using System.Threading.Tasks;
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using static ErpWeb.Services.Models.WsRmtAccountEnquiryInTexts;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //wsRmtAccountEnquiryIn

        public static async Task<List<WsRmtAccountEnquiryHdr>> WsRmtAccountEnquiryInGetById(string EntryID, string TransactionId, string DatePosted)
        {
            int IValue;

            if (EntryID.ToLower() != "null" && !(int.TryParse(EntryID, out IValue)))
            {

                throw new Exception("Only whole numbers (including negative) are allowed!");
            }


            if (TransactionId.ToLower() != "null" && TransactionId.Length > 500)
            {

                throw new Exception("Amount Exceeds Limit!");
            }


            if (DatePosted.ToLower() != "null" && !(int.TryParse(DatePosted, out IValue)))
            {

                throw new Exception("Incorrect Date Format!");
            }
            // EntryID and DatePosted go in unquoted as given; TransactionId becomes IS NULL for
            // the null word and otherwise passes through SingleQuotesExceptNull.
            var data = await MyCode.Utils.V(@"Select * from wsRmtAccountEnquiryIn WHERE EntryID = "
                                        + EntryID + " and TransactionId" + (TransactionId.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(TransactionId)) + " and DatePosted = " + DatePosted);
            return DTO.WsRmtAccountEnquiryHdr(data);

        }

        /// <summary>
        /// Headers scoped by token; ALL receives pageNum before pageSize, the reverse of this
        /// method's parameter order.
        /// </summary>
        public static async Task<List<WsRmtAccountEnquiryHdr>> WsRmtAccountEnquiryHdrGetAll(string token, int pageSize, int pageNum)
        {
            var data = await MyCode.Utils.V(WsRmtAccountEnquiryHdr.ALL(token, pageNum, pageSize));
            return DTO.WsRmtAccountEnquiryHdr(data);

        }
        /// <summary>
        /// orderBy may contain only word characters, brackets, dots and commas, so
        /// "[DatePosted],EntryID" passes while spaces or quotes throw. With offset 50 and pageSize
        /// 25 the tail reads "order by X desc OFFSET 50 ROWS FETCH NEXT 25 ROWS ONLY", giving rows
        /// 51 to 75; desc applies to the last listed column only.
        /// </summary>
        public static async Task<List<WsRmtAccountEnquiryHdr>> WsRmtAccountEnquiryHdrGetAll(string token, string orderBy, int offset, int pageSize, int pageNum)
        {
            if (!String.IsNullOrEmpty(orderBy) && !Regex.IsMatch(orderBy, @"^[\w\[\]\.,]+$"))
            {
                throw new Exception("Invalid sort column!");
            }
            var data = await MyCode.Utils.V(WsRmtAccountEnquiryHdr.ALL(token, pageNum, pageSize) + " order by " + orderBy + " desc OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");
            return DTO.WsRmtAccountEnquiryHdr(data);

        }
        public static async Task<List<WsRmtAccountEnquiryHdr>> WsRmtAccountEnquiryHdrGetAll(string token, int pageSize, int pageNum, string SearchString)
        {
            // The search text is appended only after IsFilterCondition accepts it.
            if (!IsFilterCondition(SearchString)) throw new Exception("Invalid filter");
            var data = await MyCode.Utils.V(WsRmtAccountEnquiryHdr.ALL(token, pageNum, pageSize) + SearchString);
            return DTO.WsRmtAccountEnquiryHdr(data);

        }

        /// <summary>
        /// Inserts a wsRmtAccountEnquiryIn row after create validation. One block per column feeds
        /// four lists: _fields holds bracketed names, _conditions the valNull values, _values the
        /// column=value pairs with the whereTable marker, and _where the condition pairs; every
        /// entry starts with a comma that Substring(1) strips.
        /// </summary>
        public async static Task<List<WsRmtAccountEnquiryIn>> WsRmtAccountEnquiryInCreate(WsRmtAccountEnquiryIn pWsRmtAccountEnquiryIn)
        {
            await BusinessLogic.ValidateBeforePost(pWsRmtAccountEnquiryIn, MyCode.Utils.CrudAction.Create);
            string _fields = "";
            string _where = "";
            string _conditions = "";
            string _values = "";
            string _valuesFinal = "";

            _valuesFinal = MyCode.Utils.valNull(Convert.ToString(pWsRmtAccountEnquiryIn.WsRmtAccountEnquiryHdrFK, CultureInfo.InvariantCulture), true);
            _fields = _fields + ",[WsRmtAccountEnquiryHdrFK]";
            // Only WsRmtAccountEnquiryHdrFK, accountNo and bankCode are added to _where, so those
            // three form the condition passed with the insert.
            _where = _where + ",WsRmtAccountEnquiryHdrFK = @WsRmtAccountEnquiryHdrFK" + _valuesFinal;
            _conditions = _conditions + "," + _valuesFinal;
            _values = _values + ",[WsRmtAccountEnquiryHdrFK]" + whereTable + "=[@WsRmtAccountEnquiryHdrFK]" + _valuesFinal;

            _valuesFinal = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.accountNo);
            _fields = _fields + ",[accountNo]";
            _where = _where + ",accountNo = @accountNo" + _valuesFinal;
            _conditions = _conditions + "," + _valuesFinal;
            _values = _values + ",[accountNo]" + whereTable + "=[@accountNo]" + _valuesFinal;

            _valuesFinal = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.bankCode);
            _fields = _fields + ",[bankCode]";
            _where = _where + ",bankCode = @bankCode" + _valuesFinal;
            _conditions = _conditions + "," + _valuesFinal;
            _values = _values + ",[bankCode]" + whereTable + "=[@bankCode]" + _valuesFinal;

            _valuesFinal = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.DatePosted.ToDateString());
            _fields = _fields + ",[DatePosted]";
            _conditions = _conditions + "," + _valuesFinal;
            _values = _values + ",[DatePosted]" + whereTable + "=[@DatePosted]" + _valuesFinal;

            _valuesFinal = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.CreatedBy.ToString(), true);
            _fields = _fields + ",[CreatedBy]";
            _conditions = _conditions + "," + _valuesFinal;
            _values = _values + ",[CreatedBy]" + whereTable + "=[@CreatedBy]" + _valuesFinal;

            _valuesFinal = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.CreatedOn.ToDateString());
            _fields = _fields + ",[CreatedOn]";
            _conditions = _conditions + "," + _valuesFinal;
            _values = _values + ",[CreatedOn]" + whereTable + "=[@CreatedOn]" + _valuesFinal;

            // A new row always starts with UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
            // the incoming object holds.
            _valuesFinal = "null";
            _fields = _fields + ",[UpdatedBy]";
            _conditions = _conditions + "," + _valuesFinal;
            _values = _values + ",[UpdatedBy]" + whereTable + "=[@UpdatedBy]" + _valuesFinal;

            _valuesFinal = "null";
            _fields = _fields + ",[UpdatedOn]";
            _conditions = _conditions + "," + _valuesFinal;
            _values = _values + ",[UpdatedOn]" + whereTable + "=[@UpdatedOn]" + _valuesFinal;

            _valuesFinal = "0";
            _fields = _fields + ",[IsDeleted]";
            _conditions = _conditions + "," + _valuesFinal;
            _values = _values + ",[IsDeleted]" + whereTable + "=[@IsDeleted]" + _valuesFinal;

            _valuesFinal = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.TransactionId);
            _fields = _fields + ",[TransactionId]";
            _conditions = _conditions + "," + _valuesFinal;
            _values = _values + ",[TransactionId]" + whereTable + "=[@TransactionId]" + _valuesFinal;

            // Replace(whereTable, "") strips the marker from the condition text only; the pair
            // list keeps it.
            var dt = await MyCode.Utils.I("wsRmtAccountEnquiryIn", _fields.Substring(1), _conditions.Substring(1), _values.Substring(1), _where.Substring(1).Replace(whereTable, ""));

            return DTO.WsRmtAccountEnquiryIn(dt);

        }


        /// <summary>
        /// Updates a row by EntryID after edit validation. The stored row comes from
        /// UpdateWsRmtAccountEnquiryIn, and each column is compared with it as valNull text so only
        /// differing ones enter _set. CreatedBy and CreatedOn are not compared, so they never
        /// change here.
        /// </summary>
        public async static Task<List<WsRmtAccountEnquiryIn>> WsRmtAccountEnquiryInUpdateById(WsRmtAccountEnquiryIn pWsRmtAccountEnquiryIn)
        {

            await BusinessLogic.ValidateBeforePost(pWsRmtAccountEnquiryIn, MyCode.Utils.CrudAction.Edit);
            string _set = "";
            string _where = "";

            WsRmtAccountEnquiryIn dt2;
            dt2 = await CRUD.UpdateWsRmtAccountEnquiryIn(pWsRmtAccountEnquiryIn);
            WsRmtAccountEnquiryIn dt1 = dt2;
            dt2 = null;
            string _valueString;
            string _oldValueString = "";



            // EntryID alone forms the condition, so the row is located by it whichever columns
            // change.
            _valueString = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _where = _where + ",EntryID = " + _valueString;
            _valueString = MyCode.Utils.valNull(Convert.ToString(pWsRmtAccountEnquiryIn.WsRmtAccountEnquiryHdrFK, CultureInfo.InvariantCulture), true);
            _oldValueString = MyCode.Utils.valNull(Convert.ToString(dt1.WsRmtAccountEnquiryHdrFK, CultureInfo.InvariantCulture), true);

            // Comparison is on the formatted strings, so a column is written only when its valNull
            // form differs; a foreign key that is null on both sides adds nothing.
            if (_oldValueString != _valueString)
            {
                _set = _set + ",[WsRmtAccountEnquiryHdrFK]" + whereTable + "=[@WsRmtAccountEnquiryHdrFK]" + _valueString;

            };
            _valueString = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.accountNo);
            _oldValueString = MyCode.Utils.valNull(dt1.accountNo);
            if (_oldValueString != _valueString)
            {
                _set = _set + ",[accountNo]" + whereTable + "=[@accountNo]" + _valueString;

            };
            _valueString = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.bankCode);
            _oldValueString = MyCode.Utils.valNull(dt1.bankCode);
            if (_oldValueString != _valueString)
            {
                _set = _set + ",[bankCode]" + whereTable + "=[@bankCode]" + _valueString;

            };
            _valueString = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.DatePosted.ToDateString());
            _oldValueString = MyCode.Utils.valNull(dt1.DatePosted.ToDateString());
            if (_oldValueString != _valueString)
            {
                _set = _set + ",[DatePosted]" + whereTable + "=[@DatePosted]" + _valueString;

            };
            _valueString = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.UpdatedBy.ToString(), true);
            _oldValueString = MyCode.Utils.valNull(dt1.UpdatedBy.ToString(), true);
            if (_oldValueString != _valueString)
            {
                _set = _set + ",[UpdatedBy]" + whereTable + "=[@UpdatedBy]" + _valueString;

            };
            _valueString = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.UpdatedOn.ToDateString());
            _oldValueString = MyCode.Utils.valNull(dt1.UpdatedOn.ToDateString());
            if (_oldValueString != _valueString)
            {
                _set = _set + ",[UpdatedOn]" + whereTable + "=[@UpdatedOn]" + _valueString;

            };
            _valueString = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _oldValueString = MyCode.Utils.valNull(dt1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_oldValueString != _valueString)
            {
                _set = _set + ",[IsDeleted]" + whereTable + "=[@IsDeleted]" + _valueString;

            };
            _valueString = MyCode.Utils.valNull(pWsRmtAccountEnquiryIn.TransactionId);
            _oldValueString = MyCode.Utils.valNull(dt1.TransactionId);
            if (_oldValueString != _valueString)
            {
                _set = _set + ",[TransactionId]" + whereTable + "=[@TransactionId]" + _valueString;

            };

            // No differing column means no write, and null rather than an empty list is returned.
            if (_set == "")
            {
                return null;
            }
            var dt = await MyCode.Utils.K("wsRmtAccountEnquiryIn", _set.Substring(1), _where.Substring(1).Replace(whereTable, ""));
            return DTO.WsRmtAccountEnquiryIn(dt);


        }

        /// <summary>
        /// Deletes by EntryID after delete validation. UpdateWsRmtAccountEnquiryIn runs first so a
        /// missing row, a changed SysRowVersion or failed user checks throw before anything is
        /// removed; the int from MyCode.Utils.M is returned as it is.
        /// </summary>
        public async static Task<int> WsRmtAccountEnquiryInDeleteById(WsRmtAccountEnquiryIn pWsRmtAccountEnquiryIn)
        {

            await BusinessLogic.ValidateBeforePost(pWsRmtAccountEnquiryIn, MyCode.Utils.CrudAction.Delete);
            string _where = "";

            WsRmtAccountEnquiryIn dt2;
            dt2 = await CRUD.UpdateWsRmtAccountEnquiryIn(pWsRmtAccountEnquiryIn);
            WsRmtAccountEnquiryIn dt1 = dt2;
            dt2 = null;
            string _valueString;

            _valueString = pWsRmtAccountEnquiryIn.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(_valueString))
                _valueString = "null";
            _where = _where + ",EntryID = " + _valueString;



            return await MyCode.Utils.M("wsRmtAccountEnquiryIn", _where.Substring(1).Replace(whereTable, ""));


        }


    }
}
