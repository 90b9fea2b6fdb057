/*
 * Validates text filter arguments and turns them into SQL text run through Utils.V, and each
 * method maps the resulting reader into AffidavitRecipient objects through DTO.AffidavitRecipient.
 * Get checks every argument before building its query, while the GetAffidavitBySIdNo overloads
 * start from the text returned by AffidavitRecipient.ALL and append further conditions to it. No
 * state is shared between the methods.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Get Affidavit Recipient By channneId, serviceRecipientId and further numeric filters using with Web Api
        /// </summary>
        public static async Task<List<AffidavitRecipient>> Get(string channeId, string serviceRecipientId, string serviceId, string serviceStatusId, string statusDetailsId, string createdBy, string isDeleted)
        {
            // Each argument must be either the literal text "null" (in any case) or something
            // int.TryParse accepts, such as "42" or " -7". Anything else throws before any SQL is
            // built, so only numbers or the word null reach the query text.
            if (channeId.ToLower() != "null" && !int.TryParse(channeId, out _))
            {
                throw new Exception("channeId is numeric only.");
            }
            if (serviceRecipientId.ToLower() != "null" && !int.TryParse(serviceRecipientId, out _))
            {
                throw new Exception("serviceRecipientId is numeric only.");
            }
            if (serviceId.ToLower() != "null" && !int.TryParse(serviceId, out _))
            {
                throw new Exception("serviceId is numeric only.");
            }
            if (serviceStatusId.ToLower() != "null" && !int.TryParse(serviceStatusId, out _))
            {
                throw new Exception("serviceStatusId is numeric only.");
            }
            if (statusDetailsId.ToLower() != "null" && !int.TryParse(statusDetailsId, out _))
            {
                throw new Exception("statusDetailsId is numeric only.");
            }
            if (createdBy.ToLower() != "null" && !int.TryParse(createdBy, out _))
            {
                throw new Exception("createdBy is numeric only.");
            }
            if (isDeleted.ToLower() != "null" && !int.TryParse(isDeleted, out _))
            {
                throw new Exception("isDeleted is numeric only.");
            }
            // ChannelId "null" becomes "IS NULL", but for the other columns "null" produces, for
            // example, ServiceId=isnull(null, ServiceId), which reduces to ServiceId=ServiceId.
            // That keeps only rows where that column is not NULL, because a SQL comparison with
            // NULL is never true.
            SqlDataReader dr = await Utils.V("select * from ServiceAffidavitRecipient where ChannelId" + (channeId.ToLower() == "null" ? " IS NULL" : "=" + channeId) + " and EntryID=isnull(" + serviceRecipientId + ", EntryID) and ServiceId=isnull(" + serviceId + ", ServiceId) and ServiceStatusId=isnull(" + serviceStatusId + ", ServiceStatusId) and StatusDetailsId=isnull(" + statusDetailsId + ", StatusDetailsId) and CreatedBy=isnull(" + createdBy + ", CreatedBy) and IsDeleted=isnull(" + isDeleted + ", IsDeleted) ");
            return DTO.AffidavitRecipient(dr);
        }

        public static async Task<List<AffidavitRecipient>> GetAffidavitBySIdNo(string channeId, int serviceStatusId, int statusDetailsId)
        {
            // Returns whatever the base query from ALL selects for these three values, with
            // nothing added.
            SqlDataReader dr = await Utils.V(AffidavitRecipient.ALL(channeId, serviceStatusId, statusDetailsId));
            return DTO.AffidavitRecipient(dr);
        }

        public static async Task<List<AffidavitRecipient>> GetAffidavitBySIdNo(string channeId, string sIdNo, int entryId, int serviceStatusId, int statusDetailsId)
        {
            // Single quotes in sIdNo are doubled so that it stays inside the string literal. A
            // null sIdNo turns into the empty string through ?. and concatenation, giving
            // SocialIdNo = ''. The row whose EntryID equals entryId is left out of the result.
            SqlDataReader dr = await Utils.V(AffidavitRecipient.ALL(channeId, serviceStatusId, statusDetailsId) + " and ag.SocialIdNo = '" + sIdNo?.Replace("'", "''") + "' and ag.EntryID <> " + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.AffidavitRecipient(dr);
        }

        public static async Task<List<AffidavitRecipient>> GetAffidavitBySIdNo(string channeId, int serviceStatusId, int statusDetailsId, string sIdNo)
        {
            // The caller's text is appended directly after ALL's query, so it has to pass
            // IsFilterCondition first.
            if (!IsFilterCondition(sIdNo)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(AffidavitRecipient.ALL(channeId, serviceStatusId, statusDetailsId) + sIdNo);
            return DTO.AffidavitRecipient(dr);
        }
    }
}
