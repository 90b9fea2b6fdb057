/*
 * Updates an SmsLog row, sending only the columns whose formatted new value differs from the
 * stored record, with the row keyed on EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

using System.Net.Http;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<SmsLog>> Update(SmsLog SmsLog_)
        {
            await BusinessLogic.ValidateBeforePost(SmsLog_, Utils.CrudAction.Edit);
            string message = "";
            string prefix = "";
            string where = "";
            // Supplies the stored record used in the comparisons below. It throws before any
            // comparison if the row is missing or stale, or if the update is refused.
            SmsLog SmsLog__ = await CRUD.CreateUpdateDelete(SmsLog_);

            // The first part builds the EntryID filter. The rest, like each line after it, formats
            // the new and stored values the same way and adds a column only when the two texts
            // differ. CreatedBy and CreatedOn are never compared, so they never change here.
            prefix = Utils.valNull(SmsLog_.EntryID.ToString(CultureInfo.InvariantCulture), true); where += " AND EntryID = " + (prefix); prefix = Utils.valNull(SmsLog_.DestinationNumber.ToString(CultureInfo.InvariantCulture), true); string prefix__ = Utils.valNull(SmsLog__.DestinationNumber.ToString(CultureInfo.InvariantCulture), true); if (prefix != prefix__)  message += ", DestinationNumber = " + prefix; 
            prefix = Utils.valNull(SmsLog_.MsgCount.ToString(), true); prefix__ = Utils.valNull(SmsLog__.MsgCount.ToString(), true); if (prefix != prefix__)  message += ", MsgCount = " + prefix; 
            prefix = Utils.valNull(SmsLog_.SourceAdress); prefix__ = Utils.valNull(SmsLog__.SourceAdress); if (prefix != prefix__)  message += ", SourceAdress = " + prefix; 
            prefix = Utils.valNull(SmsLog_.MsgContent); prefix__ = Utils.valNull(SmsLog__.MsgContent); if (prefix != prefix__)  message += ", MsgContent = " + prefix; 
            prefix = Utils.valNull(SmsLog_.SvcAccount); prefix__ = Utils.valNull(SmsLog__.SvcAccount); if (prefix != prefix__)  message += ", SvcAccount = " + prefix; 
            prefix = Utils.valNull(SmsLog_.ResponseCode.ToString(), true); prefix__ = Utils.valNull(SmsLog__.ResponseCode.ToString(), true); if (prefix != prefix__)  message += ", ResponseCode = " + prefix; 
            prefix = Utils.valNull(SmsLog_.UpdatedBy.ToString(), true); prefix__ = Utils.valNull(SmsLog__.UpdatedBy.ToString(), true); if (prefix != prefix__)  message += ", UpdatedBy = " + prefix; 
            prefix = Utils.valNull(Utils.ToDateString(SmsLog_.UpdatedOn)); prefix__ = Utils.valNull(Utils.ToDateString(SmsLog__.UpdatedOn)); if (prefix != prefix__)  message += ", UpdatedOn = " + prefix; 
            prefix = Utils.valNull(SmsLog_.IsDeleted.ToString(CultureInfo.InvariantCulture), true); prefix__ = Utils.valNull(SmsLog__.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (prefix != prefix__)  message += ", IsDeleted = " + prefix; 

            // When nothing changed, null is returned without a database call. This also keeps
            // Substring(2) from running on an empty string.
            if (message == "") return null;
            // Substring(5) strips the filter's leading ' AND '. The Replace swaps every occurrence
            // of Constants.Null in the filter for Constants.Zero.
            SqlDataReader reader = await Utils.K(Constants.QuerySmsLog, message.Substring(2), where.Substring(5).Replace(Constants.Null, Constants.Zero));
            return DTO.SmsLog(reader);
        }
    }
}
