/*
 * Deletes an SmsLog row by EntryID after validation and the shared CreateUpdateDelete check, and
 * returns the int that Utils.M gives back.
 */
using ErpWeb.Services.MyCode;
using System;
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
        public async Task<int> Delete(SmsLog SmsLog_)
        {
            await BusinessLogic.ValidateBeforePost(SmsLog_, Utils.CrudAction.Delete);
            string message = "";
            string where = "";
            // Called only for its checks: a missing row, a stale row version or a refused access
            // check throws here, before the delete is built.
            SmsLog SmsLog__ = await CRUD.CreateUpdateDelete(SmsLog_);

            where = SmsLog_.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(where)) where = Constants.Zero;
            message += " AND EntryID = " + where;

            return await Utils.M(Constants.QuerySmsLog, message.Substring(5).Replace(Constants.Null, Constants.Zero));
        }
    }
}
