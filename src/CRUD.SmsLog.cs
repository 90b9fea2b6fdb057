/*
 * Inserts an SmsLog row. It builds a column list, a value list, a column = value list and a key
 * filter in one pass, hands them to Utils.I and maps the resulting reader through DTO.SmsLog.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<SmsLog>> Create(SmsLog SmsLog_)
        {
            await BusinessLogic.ValidateBeforePost(SmsLog_, Utils.CrudAction.Create);
            string message = "";
            string where = "";
            string prefix = "";
            string columns = "";
            string values = "";

            // Only DestinationNumber and MsgCount go into the key filter; the other columns appear
            // only in the three lists. Each line adds the same value to every list, so column and
            // value positions stay aligned.
            prefix = Utils.valNull(SmsLog_.DestinationNumber.ToString(CultureInfo.InvariantCulture), true); where += " AND DestinationNumber = " + prefix; values += ", " + prefix; columns += ", DestinationNumber"; message += ", DestinationNumber = " + prefix;
            prefix = Utils.valNull(SmsLog_.MsgCount.ToString(), true); where += " AND MsgCount = " + prefix; values += ", " + prefix; columns += ", MsgCount"; message += ", MsgCount = " + prefix;
            prefix = Utils.valNull(SmsLog_.SourceAdress); values += ", " + prefix; columns += ", SourceAdress"; message += ", SourceAdress = " + prefix;
            prefix = Utils.valNull(SmsLog_.MsgContent); values += ", " + prefix; columns += ", MsgContent"; message += ", MsgContent = " + prefix;
            prefix = Utils.valNull(SmsLog_.SvcAccount); values += ", " + prefix; columns += ", SvcAccount"; message += ", SvcAccount = " + prefix;
            prefix = Utils.valNull(SmsLog_.ResponseCode.ToString(), true); values += ", " + prefix; columns += ", ResponseCode"; message += ", ResponseCode = " + prefix;
            prefix = Utils.valNull(SmsLog_.CreatedBy.ToString(), true); values += ", " + prefix; columns += ", CreatedBy"; message += ", CreatedBy = " + prefix;
            prefix = Utils.valNull(Utils.ToDateString(SmsLog_.CreatedOn)); values += ", " + prefix; columns += ", CreatedOn"; message += ", CreatedOn = " + prefix;
            // UpdatedBy, UpdatedOn and IsDeleted all take Constants.Zero for a new row, whatever
            // the object holds.
            prefix = Constants.Zero; values += ", " + prefix; columns += ", UpdatedBy"; message += ", UpdatedBy = " + prefix;
            prefix = Constants.Zero; values += ", " + prefix; columns += ", UpdatedOn"; message += ", UpdatedOn = " + prefix;
            prefix = Constants.Zero; values += ", " + prefix; columns += ", IsDeleted"; message += ", IsDeleted = " + prefix;

            // Substring(2) drops each list's leading ', ', so ', DestinationNumber, MsgCount'
            // becomes 'DestinationNumber, MsgCount'. Substring(5) drops the filter's leading ' AND
            // '.
            SqlDataReader reader = await Utils.I(Constants.QuerySmsLog, columns.Substring(2), values.Substring(2), message.Substring(2), where.Substring(5).Replace(Constants.Null, Constants.Zero));
            return DTO.SmsLog(reader);
        }
    }
}
