/*
 * Builds the parts of an insert for a WsJalraviaAccountStmt record, hands them to MyCode.Utils.I
 * and turns the returned reader into the result list through DTO.WsJalraviaAccountStmt. Validation
 * runs first. Then each property is turned into a text value through MyCode.Utils.valNull and
 * appended to parallel builders for the column list, the value list, the assignment list and a
 * match condition. The leading separators are trimmed only at the call, so every addition must
 * start with its separator.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.IO;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        //Create
        public static async Task<List<WsJalraviaAccountStmt>> Create(WsJalraviaAccountStmt obj)
        {
            // Validation runs before any text is built, so a failure there stops the method before
            // the database is touched.
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Create);
            // Each column adds to the builders with a leading separator, ", " for the lists and "
            // and " for the condition. The call trims 2 and 5 characters to drop the first one, so
            // ", A, B" becomes "A, B".
            string l_Fields = "", l_Where = "", l_Value = "", l_Values = "", l_FieldsAndValues = "";

            // WsJalraviaApiFK is formatted with InvariantCulture, so its text does not depend on
            // the server culture. CreatedBy and the later keys use plain ToString().
            l_Value = MyCode.Utils.valNull(obj.WsJalraviaApiFK.ToString(CultureInfo.InvariantCulture), true);
            // l_Fields and l_Values must receive columns in the same order so that each value
            // lines up with its column.
            l_Fields += ", WsJalraviaApiFK";
            // Only WsJalraviaApiFK, AccountNumber and RequestDate feed l_Where, so these three
            // columns alone form the match condition passed to MyCode.Utils.I.
            l_Where += " and WsJalraviaApiFK = " + l_Value;
            l_FieldsAndValues += ", WsJalraviaApiFK = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = MyCode.Utils.valNull(obj.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            l_Fields += ", CustomerBankAccountFK";
            l_FieldsAndValues += ", CustomerBankAccountFK = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = MyCode.Utils.valNull(obj.AccountNumber);
            l_Fields += ", AccountNumber";
            l_Where += " and AccountNumber = " + l_Value;
            l_FieldsAndValues += ", AccountNumber = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.StartDate));
            l_Fields += ", StartDate";
            l_FieldsAndValues += ", StartDate = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.EndDate));
            l_Fields += ", EndDate";
            l_FieldsAndValues += ", EndDate = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.RequestDate));
            l_Fields += ", RequestDate";
            // A condition value that comes out as null is rewritten from " = null" to " is null"
            // at the call, because SQL equality never matches null.
            l_Where += " and RequestDate = " + l_Value;
            l_FieldsAndValues += ", RequestDate = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = MyCode.Utils.valNull(obj.ResponseCode);
            l_Fields += ", ResponseCode";
            l_FieldsAndValues += ", ResponseCode = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
            l_Fields += ", CreatedBy";
            l_FieldsAndValues += ", CreatedBy = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.CreatedOn));
            l_Fields += ", CreatedOn";
            l_FieldsAndValues += ", CreatedOn = " + l_Value;
            l_Values += ", " + l_Value;

            // UpdatedBy, UpdatedOn and IsDeleted ignore obj, so a new row always starts with both
            // update columns null and IsDeleted set to 0.
            l_Value = "null";
            l_Fields += ", UpdatedBy";
            l_FieldsAndValues += ", UpdatedBy = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = "null";
            l_Fields += ", UpdatedOn";
            l_FieldsAndValues += ", UpdatedOn = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = "0";
            l_Fields += ", IsDeleted";
            l_FieldsAndValues += ", IsDeleted = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.DateConfirmed));
            l_Fields += ", DateConfirmed";
            l_FieldsAndValues += ", DateConfirmed = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = MyCode.Utils.valNull(obj.CustomerMandateFK.ToString(), true);
            l_Fields += ", CustomerMandateFK";
            l_FieldsAndValues += ", CustomerMandateFK = " + l_Value;
            l_Values += ", " + l_Value;

            l_Value = MyCode.Utils.valNull(obj.IppFundingAccountFK.ToString(), true);
            l_Fields += ", IppFundingAccountFK";
            l_FieldsAndValues += ", IppFundingAccountFK = " + l_Value;
            l_Values += ", " + l_Value;

            // Write to database

            SqlDataReader l_dr = await MyCode.Utils.I("WsJalraviaAccountStmt", l_Fields.Substring(2), l_Values.Substring(2), l_FieldsAndValues.Substring(2), l_Where.Substring(5).Replace(" = null", " is null"));
            // The reader returned by the insert call is handed straight to
            // DTO.WsJalraviaAccountStmt, which builds the list this method returns.
            return DTO.WsJalraviaAccountStmt(l_dr);
        }
    }
}
