/*
 * Creates an ippFundingAccount record. After validation, each field value is appended in a fixed
 * order to parallel column and value strings. These strings go with the table name to Utils.I, and
 * the returned reader is mapped to a list by DTO.IppFundingAccount.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<IppFundingAccount>> IppFundingAccountNew(IppFundingAccount C)
        {
            // Validation is awaited first, so nothing reaches Utils.I when ValidateBeforePost
            // rejects the record.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            string fValue, ColumnsXML, ColumnsMappedXML, ValuesXML, ValuesMappedXML; fValue = ColumnsXML = ColumnsMappedXML = ValuesXML = ValuesMappedXML = "";

            // Keys are formatted with the invariant culture so the text does not depend on the
            // server locale. Only these three keys also feed ColumnsMappedXML.
            fValue = Utils.valNull(C.CustomerFK.ToString(CultureInfo.InvariantCulture), true); ColumnsMappedXML += "<value isnull=" + fValue; ValuesXML += "" + fValue; ColumnsXML += ""; ValuesMappedXML += "<value isnull=" + fValue;

            fValue = Utils.valNull(C.BankFK.ToString(CultureInfo.InvariantCulture), true); ColumnsMappedXML += "<value isnull=" + fValue; ValuesXML += "" + fValue; ColumnsXML += ""; ValuesMappedXML += "<value isnull=" + fValue;

            fValue = Utils.valNull(C.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true); ColumnsMappedXML += "<value isnull=" + fValue; ValuesXML += "" + fValue; ColumnsXML += ""; ValuesMappedXML += "<value isnull=" + fValue;

            // The order of these appends fixes each value's position and must stay aligned with
            // the column list. CreatedOn is converted by ToDateString before valNull.
            fValue = Utils.valNull(C.CreatedBy.ToString(), true); ValuesXML += "" + fValue; ColumnsXML += ""; ValuesMappedXML += "" + fValue;
            fValue = Utils.valNull(Utils.ToDateString(C.CreatedOn)); ValuesXML += "" + fValue; ColumnsXML += ""; ValuesMappedXML += "" + fValue;
            // These three positions take fixed constants rather than values from C.
            fValue = Constants._NIL; ValuesXML += "" + fValue; ColumnsXML += ""; ValuesMappedXML += "" + fValue;
            fValue = Constants._NIL; ValuesXML += "" + fValue; ColumnsXML += ""; ValuesMappedXML += "" + fValue;
            fValue = Constants._ZER; ValuesXML += "" + fValue; ColumnsXML += ""; ValuesMappedXML += "" + fValue;
            fValue = Utils.valNull(C.Notes); ValuesXML += "" + fValue; ColumnsXML += ""; ValuesMappedXML += "" + fValue;

            // Each accumulated string is cut by a fixed prefix length. In the mapped columns,
            // every _INDEXER0 is doubled.
            var reader = await ErpWeb.Services.MyCode.Utils.I("ippFundingAccount", ColumnsXML.Substring(2), ValuesXML.Substring(2), ValuesMappedXML.Substring(2), ColumnsMappedXML.Substring(5).Replace(Constants._INDEXER0, Constants._INDEXER0 + Constants._INDEXER0));

            return DTO.IppFundingAccount(reader);
        }

    }
}
