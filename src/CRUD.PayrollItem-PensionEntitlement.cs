/*
 * Reads PayrollItem rows and adds, updates, deletes and loads PensionEntitlement records within
 * the partial CRUD class. Reads concatenate PayrollItem.ALL output with optional filter text, pass
 * it to Utils.V and map the reader through DTO.PayrollItem. The PensionEntitlement writes validate
 * first with BusinessLogic.ValidateBeforePost. They then build comma- and " and "-joined strings
 * for the PensionGroupEntitlement name and hand them to Utils.I, Utils.K or Utils.M. Update and
 * delete await FirstAsync on the entity before building their condition.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.DTO;
using Config = ErpWeb.Services.Models.Config;
using UserData = ErpWeb.Services.Models.UserData;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// The literal "undefined" bypasses the length limit. Any other uid longer than 150
        /// characters, such as one of 151, throws before Utils.V is reached. A null uid throws
        /// NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<PayrollItem>> GetPayrollItemsByUid(string uid)
        {
            if (uid.ToLower() != "undefined" && uid.Length > 150)
                throw new Exception("Uid too long");
            SqlDataReader d = await Utils.V("select * from payrollItem where uid='" + SingleQuotesExceptNull(uid));
            return DTO.PayrollItem(d);
        }

        /// <summary>
        /// start and limit default to 0 and 1, so a call with uid alone passes 0 and 1 to
        /// PayrollItem.ALL.
        /// </summary>
        public static async Task<List<PayrollItem>> GetPayrollItems(string uid, int start = 0, int limit = 1)
        {
            SqlDataReader d = await Utils.V(PayrollItem.ALL(uid, start, limit));
            return DTO.PayrollItem(d);
        }


        /// <summary>
        /// search is wrapped in parentheses so that its own and/or terms stay grouped apart from
        /// the PensionGroupFK test. For example, memberPK 7 appends " and (search) and
        /// PensionGroupFK=7". IsFilterCondition must accept search first.
        /// </summary>
        public static async Task<List<PayrollItem>> SearchPayrollItems(string uid, string search, int memberPK, int start, int limit)
        {
            if (!IsFilterCondition(search)) throw new Exception("Invalid filter");
            SqlDataReader d = await Utils.V(PayrollItem.ALL(uid, start, limit) + " and (" + search + ") and PensionGroupFK=" + memberPK.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollItem(d);

        }

        /// <summary>
        /// additionalWhere is appended directly to ALL's output, with nothing between them, once
        /// IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<PayrollItem>> GetPayrollItemsWhere(string uid, int start, int limit, string additionalWhere)
        {
            if (!IsFilterCondition(additionalWhere)) throw new Exception("Invalid filter");
            SqlDataReader d = await Utils.V(PayrollItem.ALL(uid, start, limit) + additionalWhere);
            return DTO.PayrollItem(d);
        }

        /// <summary>
        /// Each field adds to up to four strings: the column name to parms, the value to
        /// parmsValues, a "Column:value" pair to parmsData, and an " and Column=value" test to
        /// parmsSaved. Only PensionGroupFK and DateStarted feed parmsSaved, so that condition names
        /// just those two columns. Non-date values pass through valNull with true, while dates go
        /// through ToDateString first.
        /// </summary>
        public static async Task<List<PensionEntitlement>> AddPensionEntitlement(PensionEntitlement ent)
        {
            var sql = "PensionGroupEntitlement";
            var parms = "";
            var parmsSaved = "";
            var parmsValue = "";
            var parmsValues = "";
            var parmsData = "";


            await BusinessLogic.ValidateBeforePost(ent, Utils.CrudAction.Create);

            parmsValue = valNull(ent.PensionGroupFK.ToString(CultureInfo.InvariantCulture), true);
            parmsSaved = parmsSaved + " and PensionGroupFK=" + parmsValue;
            parmsValues = parmsValues + ", " + parmsValue;
            parms += ", PensionGroupFK";
            parmsData = parmsData + ", PensionGroupFK:" + parmsValue;

            parmsValue = valNull(ent.Amount.ToString(CultureInfo.InvariantCulture), true);
            parmsValues = parmsValues + ", " + parmsValue;
            parms += ", Amount";
            parmsData = parmsData + ", Amount:" + parmsValue;

            parmsValue = valNull(ToDateString(ent.DateStarted));
            parmsSaved = parmsSaved + " and DateStarted=" + parmsValue;
            parmsValues = parmsValues + ", " + parmsValue;
            parms += ", DateStarted";
            parmsData = parmsData + ", DateStarted:" + parmsValue;

            parmsValue = valNull(ToDateString(ent.DateStopped));
            parmsValues = parmsValues + ", " + parmsValue;
            parms += ", DateStopped";
            parmsData = parmsData + ", DateStopped:" + parmsValue;

            parmsValue = valNull(ent.CreatedBy.ToString(), true);
            parmsValues = parmsValues + ", " + parmsValue;
            parms += ", CreatedBy";
            parmsData = parmsData + ", CreatedBy:" + parmsValue;

            parmsValue = valNull(ToDateString(ent.CreatedOn));
            parmsValues = parmsValues + ", " + parmsValue;
            parms += ", CreatedOn";
            parmsData = parmsData + ", CreatedOn:" + parmsValue;

            // UpdatedBy and UpdatedOn are always sent as "undefined", and IsDeleted as "0",
            // whatever ent holds.
            parmsValue = "undefined";
            parmsValues = parmsValues + ", " + parmsValue;
            parms += ", UpdatedBy";
            parmsData = parmsData + ", UpdatedBy:" + parmsValue;

            parmsValue = "undefined";
            parmsValues = parmsValues + ", " + parmsValue;
            parms += ", UpdatedOn";
            parmsData = parmsData + ", UpdatedOn:" + parmsValue;

            parmsValue = "0";
            parmsValues = parmsValues + ", " + parmsValue;
            parms += ", IsDeleted";
            parmsData = parmsData + ", IsDeleted:" + parmsValue;


            // Substring(2) strips the leading ", " from parms, parmsValues and parmsData, and
            // Substring(5) strips the leading " and " from parmsSaved. For example, " and
            // PensionGroupFK=3 and DateStarted=..." becomes "PensionGroupFK=3 and
            // DateStarted=...". Replace then turns any comma left in that condition into "' and ".
            SqlDataReader dr = await Utils.I(sql, parms.Substring(2), parmsValues.Substring(2), parmsData.Substring(2), parmsSaved.Substring(5).Replace(",", "' and "));
            List<PensionEntitlement> List = DTO.PensionEntitlement(dr);
            return List;

        }

        /// <summary>
        /// EntryID only builds the condition. CreatedBy and CreatedOn are never compared, so this
        /// method does not change them. Every other field goes into parmsData only when its
        /// valNull-formatted value on ent differs from the one on the object FirstAsync returns.
        /// For example, changing only Amount leaves parmsData holding just the Amount pair.
        /// </summary>
        public static async Task<List<PensionEntitlement>> UpdatePensionEntitlement(PensionEntitlement ent)
        {
            var sql = "PensionGroupEntitlement";
            var parmsData = "";
            var parmsSaved = "";
            var originalValue = "";
            var currentValue = "";

            await BusinessLogic.ValidateBeforePost(ent, Utils.CrudAction.Edit);

            // FirstAsync must complete before the comparisons, since every originalValue below is
            // read from its result.
            var infDTC = await FirstAsync(ent);



            currentValue = valNull(ent.EntryID.ToString(CultureInfo.InvariantCulture), true);
            parmsSaved = parmsSaved + " and EntryID=" + currentValue;

            originalValue = valNull(infDTC.PensionGroupFK.ToString(CultureInfo.InvariantCulture), true);
            currentValue = valNull(ent.PensionGroupFK.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != originalValue) parmsData = parmsData + ", PensionGroupFK:" + currentValue;

            originalValue = valNull(infDTC.Amount.ToString(CultureInfo.InvariantCulture), true);
            currentValue = valNull(ent.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != originalValue) parmsData = parmsData + ", Amount:" + currentValue;

            originalValue = valNull(ToDateString(infDTC.DateStarted)); currentValue = valNull(ToDateString(ent.DateStarted));
            if (currentValue != originalValue) parmsData = parmsData + ", DateStarted:" + currentValue;

            originalValue = valNull(ToDateString(infDTC.DateStopped));
            currentValue = valNull(ToDateString(ent.DateStopped));
            if (currentValue != originalValue) parmsData = parmsData + ", DateStopped:" + currentValue;

            originalValue = valNull(infDTC.UpdatedBy.ToString(), true);
            currentValue = valNull(ent.UpdatedBy.ToString(), true);
            if (currentValue != originalValue) parmsData = parmsData + ", UpdatedBy:" + currentValue;

            originalValue = valNull(ToDateString(infDTC.UpdatedOn)); currentValue = valNull(ToDateString(ent.UpdatedOn));
            if (currentValue != originalValue) parmsData = parmsData + ", UpdatedOn:" + currentValue;




            originalValue = valNull(infDTC.IsDeleted.ToString(CultureInfo.InvariantCulture), true); currentValue = valNull(ent.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != originalValue) parmsData = parmsData + ", IsDeleted:" + currentValue;


            // When no field changed, null is returned instead of calling Utils.K. This also keeps
            // Substring(2) from running on an empty string, which would throw
            // ArgumentOutOfRangeException.
            if (parmsData == "")
            {
                return null;
            }


            SqlDataReader dr = await Utils.K(sql, parmsData.Substring(2), parmsSaved.Substring(5).Replace(",", "' and "));

            List<PensionEntitlement> List = DTO.PensionEntitlement(dr);
            return List;

        }

        /// <summary>
        /// Validation runs first, then FirstAsync is awaited, so an exception from either stops the
        /// delete. The condition is built from EntryID alone, and the int from Utils.M is returned
        /// unchanged.
        /// </summary>
        public static async Task<int> DeletePensionEntitlement(PensionEntitlement ent)
        {
            var sql = "PensionGroupEntitlement";
            var temp = "";
            var key = "";
            await BusinessLogic.ValidateBeforePost(ent, Utils.CrudAction.Delete);
            var infDTC = await FirstAsync(ent);
            key = ent.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(key)) key = "undefined";
            temp += " and EntryID=" + key;
            return await Utils.M(sql, temp.Substring(5).Replace(",", "' and "));

        }

        /// <summary>
        /// Returns the same ent instance it was given. When ent is null, GetPensionEntitlements is
        /// skipped and entList stays empty.
        /// </summary>
        public static async Task<PensionEntitlement> LoadPensionEntitlement(PensionEntitlement ent, byte page)
        {

            var recordRead = ent;

            var entList = new List<PensionEntitlement>();
            if (ent != null)
            {
                entList = await GetPensionEntitlements(ent, null, null);
            }

            var masterList = new List<Config>();
            var masterListLog = new List<UserData>();
            List<Config> masterList_ = new List<Config>();
            List<UserData> masterListLog_ = new List<UserData>();

            // Each session slot is used only when it holds a list of the expected type; a missing
            // or differently typed value leaves the empty list created above. HttpContext.Current
            // is null outside a request, so these lines throw NullReferenceException there.
            if (HttpContext.Current.Session["DTCC"] as List<Config> != null)
            {
                masterList = ((List<Config>)HttpContext.Current.Session["DTCC"]);
            }

            if (HttpContext.Current.Session["DTCD"] as List<UserData> != null)
            {
                masterListLog = (List<UserData>)HttpContext.Current.Session["DTCD"];
            }

            if (HttpContext.Current.Session["DTCE"] as List<Config> != null)
            {
                masterList_ = ((List<Config>)HttpContext.Current.Session["DTCE"]);
            }

            if (HttpContext.Current.Session["DTCF"] as List<UserData> != null)
            {
                masterListLog_ = (List<UserData>)HttpContext.Current.Session["DTCF"];
            }

            var dtTableNameCCus = new DataTable();


            // Reads the keys and names of non-deleted PensionGroup rows, ordered by Name, into a
            // table named "CCus".
            dtTableNameCCus = await Utils.QueryTable("SELECT PensionGroupPK,Name FROM PensionGroup WHERE IsDeleted=0 Order By Name", Utils.PhpMysqli.MyErp2018GCCToken);
            dtTableNameCCus.TableName = "CCus";
            return ent;
        }
    }
}
