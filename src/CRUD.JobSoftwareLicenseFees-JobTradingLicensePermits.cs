/*
 * Reads JobSoftwareLicenseFees records and inserts JobTradingLicensePermits records for the
 * partial CRUD class. Every read builds one text argument, awaits MyCode.Utils.V with it and
 * converts the result through DTO.JobSoftwareLicenseFees. All read overloads therefore return the
 * same list type and differ only in how that text is assembled. Text pieces that are not arguments
 * come from A.OTWB.B, called with numeric keys. Post runs BusinessLogic.ValidateBeforePost first,
 * then grows four strings field by field and passes them to MyCode.Utils.I.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// A call with no arguments binds to this overload rather than the all-optional one below,
        /// because C# prefers a candidate that needs no default values. It uses an empty search and
        /// the Utils page defaults rather than the literal 1 and 10.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<JobSoftwareLicenseFees>> JobSoftwareLicenseFees()
        {
            return DTO.JobSoftwareLicenseFees(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.JobSoftwareLicenseFees.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Calls with a search text and optional page values land here, and omitted page values
        /// become 1 and 10. pageNumber and pageSize reach ALL as given, without range checks, so
        /// zero or negative values pass through.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<JobSoftwareLicenseFees>> JobSoftwareLicenseFees(string search = "", int pageNumber = 1, int pageSize = 10)
        {
            return DTO.JobSoftwareLicenseFees(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.JobSoftwareLicenseFees.ALL(search, pageNumber, pageSize)));
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<JobSoftwareLicenseFees>> JobSoftwareLicenseFees(int ID)
        {
            // The ID is formatted with the invariant culture, so the appended digits and sign do
            // not depend on the thread culture; -5 is always appended as "-5".
            return DTO.JobSoftwareLicenseFees(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2152257) + ID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each of the six arguments must either match, after ToLower, the sentinel returned for
        /// key 1525, or parse. BillingMethod must parse as a DateTime, and the other five,
        /// including JobFKLabel and Description, as int. The first failing check throws its own
        /// message and no query is built. A null argument throws a NullReferenceException at its
        /// ToLower call instead.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<JobSoftwareLicenseFees>> JobSoftwareLicenseFees(string JobFK, string JobFKLabel, string Description, string BillingMethod, string Rate, string JobCode)
        {
            // num and dateTime only receive TryParse output and are never read.
            int num;
            DateTime dateTime;
            if (JobFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(JobFK, out num))
            {
                throw new Exception(global::A.OTWB.B(2127917));
            }
            if (JobFKLabel.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(JobFKLabel, out num))
            {
                throw new Exception(global::A.OTWB.B(2152389));
            }
            if (Description.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Description, out num))
            {
                throw new Exception(global::A.OTWB.B(1853001));
            }
            if (BillingMethod.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(BillingMethod, out dateTime))
            {
                throw new Exception(global::A.OTWB.B(2128186));
            }
            if (Rate.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Rate, out num))
            {
                throw new Exception(global::A.OTWB.B(2128269));
            }
            if (JobCode.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(JobCode, out num))
            {
                throw new Exception(global::A.OTWB.B(2128368));
            }
            // The arguments are concatenated exactly as the caller wrote them, not as their parsed
            // values. So "007" stays "007", and a sentinel keeps its original casing.
            return DTO.JobSoftwareLicenseFees(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2152480) + JobFK + global::A.OTWB.B(2152607) + JobFKLabel + global::A.OTWB.B(1853286) + Description + global::A.OTWB.B(2128823) + BillingMethod + global::A.OTWB.B(2128866) + Rate + global::A.OTWB.B(2128947) + JobCode + global::A.OTWB.B(1508159)));
        }

        /// <summary>
        /// Single quotes in AspNetUserPK are doubled, so "ab'c" becomes "ab''c". A null
        /// AspNetUserPK adds nothing, because concatenating a null string appends an empty one.
        /// FilterID uses the invariant culture.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<JobSoftwareLicenseFees>> JobSoftwareLicenseFees(string search, string AspNetUserPK, int FilterID, int pageNumber, int pageSize)
        {
            return DTO.JobSoftwareLicenseFees(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.JobSoftwareLicenseFees.ALL(search, pageNumber, pageSize) + global::A.OTWB.B(1493668) + (AspNetUserPK == null ? null : AspNetUserPK.Replace("'", "''")) + global::A.OTWB.B(1493675) + FilterID.ToString(CultureInfo.InvariantCulture)));
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<JobSoftwareLicenseFees>> JobSoftwareLicenseFees(string search, int pageNumber, int pageSize, string filter)
        {
            // The filter is appended unchanged after the ALL text, so the method throws before
            // querying unless IsFilterCondition accepts it.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.JobSoftwareLicenseFees(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.JobSoftwareLicenseFees.ALL(search, pageNumber, pageSize) + filter));
        }

        /// <summary>
        /// Validation with CrudAction.Create runs first; if it throws, no strings are built and
        /// Utils.I is never reached.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<JobTradingLicensePermits>> Post(JobTradingLicensePermits c)
        {
            await BusinessLogic.ValidateBeforePost(c, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // The four accumulators grow in step. values, spec and sql receive a part for every
            // field below. columns receives one only for JobFK, LicenseTypeFK, ExpirationDate,
            // CurrencyFK, TransDate, CostAllocation and ItemCount.
            string values = "";
            string columns = "";
            string sqlValue = "";
            string spec = "";
            string sql = "";
            // Numeric and key properties pass true as valNull's second argument. Dates go through
            // ToDateString first, and text properties omit the flag.
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(c.JobFK.ToString(CultureInfo.InvariantCulture), true);
            columns = columns + global::A.OTWB.B(2127287) + sqlValue;
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(1547125);
            sql = sql + global::A.OTWB.B(1547140) + sqlValue;
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(c.LicenseTypeFK.ToString(CultureInfo.InvariantCulture), true);
            columns = columns + global::A.OTWB.B(2152680) + sqlValue;
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(2152723);
            sql = sql + global::A.OTWB.B(2152754) + sqlValue;
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.ExpirationDate));
            columns = columns + global::A.OTWB.B(2152791) + sqlValue;
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(2152836);
            sql = sql + global::A.OTWB.B(2152869) + sqlValue;
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(c.Amount.ToString(CultureInfo.InvariantCulture), true);
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(1501457);
            sql = sql + global::A.OTWB.B(1501474) + sqlValue;
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(c.CurrencyFK.ToString(), true);
            columns = columns + global::A.OTWB.B(1852210) + sqlValue;
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(1506533);
            sql = sql + global::A.OTWB.B(1506558) + sqlValue;
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.TransDate));
            columns = columns + global::A.OTWB.B(1499595) + sqlValue;
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(1499630);
            sql = sql + global::A.OTWB.B(1499653) + sqlValue;
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(c.Reference);
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(1962711);
            sql = sql + global::A.OTWB.B(1962734) + sqlValue;
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(c.Notes);
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(1493949);
            sql = sql + global::A.OTWB.B(1493964) + sqlValue;
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(c.CreatedBy.ToString(), true);
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(1492285);
            sql = sql + global::A.OTWB.B(1492308) + sqlValue;
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.CreatedOn));
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(1492337);
            sql = sql + global::A.OTWB.B(1492360) + sqlValue;
            // These three positions take fixed values: the key 1525 text twice and the key 1534
            // text once, so no property of c decides them.
            sqlValue = global::A.OTWB.B(1525);
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(1492389);
            sql = sql + global::A.OTWB.B(1492412) + sqlValue;
            sqlValue = global::A.OTWB.B(1525);
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(1492441);
            sql = sql + global::A.OTWB.B(1492464) + sqlValue;
            sqlValue = global::A.OTWB.B(1534);
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(1492493);
            sql = sql + global::A.OTWB.B(1492516) + sqlValue;
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(c.CostAllocation.ToString(), true);
            columns = columns + global::A.OTWB.B(2127565) + sqlValue;
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(2127610);
            sql = sql + global::A.OTWB.B(2127643) + sqlValue;
            sqlValue = ErpWeb.Services.MyCode.Utils.valNull(c.ItemCount.ToString(), true);
            columns = columns + global::A.OTWB.B(2127682) + sqlValue;
            spec = spec + global::A.OTWB.B(2226) + sqlValue;
            values += global::A.OTWB.B(2127717);
            sql = sql + global::A.OTWB.B(2127740) + sqlValue;
            // values, spec and sql lose their first two characters and columns its first five
            // before the call, and the Replace is applied to columns only. The reply is converted
            // by DTO.JobTradingLicensePermits.
            return DTO.JobTradingLicensePermits(await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2152908), values.Substring(2), spec.Substring(2), sql.Substring(2), columns.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
    }
}
