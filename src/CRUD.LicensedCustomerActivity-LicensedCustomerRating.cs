using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<LicensedCustomerActivity>> LicensedCustomerActivity()
        {
            SqlDataReader sdr = await Utils.V(Models.LicensedCustomerActivity.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LicensedCustomerActivity(sdr);
        }

        #if REPEAT // built in CRUD.LicensedCustomerActivity-LicensedActivityAttachmentType.cs
        public static async Task<List<LicensedCustomerActivity>> LicensedCustomerActivity(string searchKey, int fromYear, int toYear)
        {
            SqlDataReader sdr = await Utils.V(LicensedCustomerActivity.ALL(searchKey, fromYear, toYear));
            return DTO.LicensedCustomerActivity(sdr);
        }
        #endif

        public static async Task<List<LicensedCustomerActivity>> LicensedCustomerActivity(string searchKey, int fromYear, int toYear, string sortExp)
        {
            if (sortExp != null && !Regex.IsMatch(sortExp, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
                { throw new Exception("Invalid SortExpression"); };
            SqlDataReader sdr = await Utils.V(Models.LicensedCustomerActivity.ALL(searchKey, fromYear, toYear) + sortExp);
            return DTO.LicensedCustomerActivity(sdr);
        }

        public static async Task<List<LicensedCustomerActivity>> LicensedCustomerActivity(string searchKey, string sortExp, int startRowIndex, int fromYear, int toYear)
        {
            if (sortExp != null && !Regex.IsMatch(sortExp, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
                { throw new Exception("Invalid SortExpression"); };
            SqlDataReader sdr = await Utils.V(Models.LicensedCustomerActivity.ALL(searchKey, fromYear, toYear) + " ORDER BY " + sortExp + " OFFSET " + startRowIndex.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS");
            return DTO.LicensedCustomerActivity(sdr);
        }

        public static async Task<List<LicensedCustomerActivity>> LicensedCustomerActivity(string filterEntryCode, string filterCustomerCode, string filterActivityTypeCode, string filterGlDesignationCode)
        {
            if(filterEntryCode.ToLower() != "null" && !int.TryParse(filterEntryCode, out int result))
                { throw new Exception("Invalid SearchKey"); };
            if (filterCustomerCode.ToLower() != "null" && !int.TryParse(filterCustomerCode, out result))
                { throw new Exception("Invalid SearchKey"); };
            if (filterActivityTypeCode.ToLower() != "null" && !int.TryParse(filterActivityTypeCode, out result))
                { throw new Exception("Invalid SearchKey"); };
            if (filterGlDesignationCode.ToLower() != "null" && !int.TryParse(filterGlDesignationCode, out result))
                { throw new Exception("Invalid SearchKey"); };
            SqlDataReader sdr = await Utils.V("SELECT * FROM LicensedCustomerActivity WHERE IsDeleted = 0 and EntryCode = ISNULL(" + filterEntryCode + ", EntryCode) and CustomerCode = ISNULL(" + filterCustomerCode + ", CustomerCode) and ActivityTypeCode = ISNULL(" + filterActivityTypeCode + ", ActivityTypeCode) and GlDesignationCode = ISNULL(" + filterGlDesignationCode + ", GlDesignationCode)");
            return DTO.LicensedCustomerActivity(sdr);
        }

        public static async Task<List<LicensedCustomerActivity>> LicensedCustomerActivity(int EntryID)
        {
            SqlDataReader sdr = await Utils.V("SELECT * FROM LicensedCustomerActivity WHERE IsDeleted = 0 and EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LicensedCustomerActivity(sdr);
        }

        public static async Task<List<LicensedCustomerRating>> CREATE(LicensedCustomerRating LicensedCustomerRating)
        {
            await BusinessLogic.ValidateBeforePost(LicensedCustomerRating, Utils.CrudAction.Create);
            string vals = "";
            string cols = "";
            string col = "";
            string val = "";
            string value = "";
            string keys = "";
            col = "LicensedCustomerFK"; cols += ", " + col;
            val = Utils.valNull(LicensedCustomerRating.LicensedCustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); vals += ", " + val; value += ", " + col + " = " + val; keys += " and " + col + " = " + val;
            col = "LicensedActivityTypeFK"; cols += ", " + col;
            val = Utils.valNull(LicensedCustomerRating.LicensedActivityTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); vals += ", " + val; value += ", " + col + " = " + val; keys += " and " + col + " = " + val;
            col = "RatedBy"; cols += ", " + col;
            val = Utils.valNull(LicensedCustomerRating.RatedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true); vals += ", " + val; value += ", " + col + " = " + val; keys += " and " + col + " = " + val;
            col = "Rating"; cols += ", " + col;
            val = Utils.valNull(LicensedCustomerRating.Rating.ToString(System.Globalization.CultureInfo.InvariantCulture), true); vals += ", " + val; value += ", " + col + " = " + val;
            col = "CreatedBy"; cols += ", " + col;
            val = Utils.valNull(LicensedCustomerRating.CreatedBy.ToString(), true); vals += ", " + val; value += ", " + col + " = " + val;
            col = "CreatedOn"; cols += ", " + col;
            val = Utils.valNull(Utils.ToDateString(LicensedCustomerRating.CreatedOn)); vals += ", " + val; value += ", " + col + " = " + val;
            col = "UpdatedBy"; cols += ", " + col;
            val = "null"; vals += ", " + val; value += ", " + col + " = " + val;
            col = "UpdatedOn"; cols += ", " + col;
            val = "null"; vals += ", " + val; value += ", " + col + " = " + val;
            col = "IsDeleted"; cols += ", " + col;
            val = "0"; vals += ", " + val; value += ", " + col + " = " + val;

            SqlDataReader sdr = await Utils.I("LicensedCustomerRating", cols.Substring(2), vals.Substring(2), value.Substring(2), keys.Substring(5).Replace("'null'", "null" ));
            return DTO.LicensedCustomerRating(sdr);
        }

        public static async Task<List<LicensedCustomerRating>> UPDATE(LicensedCustomerRating LicensedCustomerRating)
        {
            await BusinessLogic.ValidateBeforePost(LicensedCustomerRating, Utils.CrudAction.Edit);
            string vals = "";
            string dpVals = "";
            string col = "";
            string val = "";
            col = "EntryID";
            val = Utils.valNull(LicensedCustomerRating.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); vals += " and " + col + " = " + val;
            var b = await _SELECT(LicensedCustomerRating);
            string dpVal = "";
            col = "LicensedCustomerFK";
            val = Utils.valNull(LicensedCustomerRating.LicensedCustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); dpVal = Utils.valNull(b.LicensedCustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != dpVal) { dpVals += ", " + col + " = " + val; };
            col = "LicensedActivityTypeFK";
            val = Utils.valNull(LicensedCustomerRating.LicensedActivityTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); dpVal = Utils.valNull(b.LicensedActivityTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != dpVal) { dpVals += ", " + col + " = " + val; };
            col = "RatedBy";
            val = Utils.valNull(LicensedCustomerRating.RatedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true); dpVal = Utils.valNull(b.RatedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != dpVal) { dpVals += ", " + col + " = " + val; };
            col = "Rating";
            val = Utils.valNull(LicensedCustomerRating.Rating.ToString(System.Globalization.CultureInfo.InvariantCulture), true); dpVal = Utils.valNull(b.Rating.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != dpVal) { dpVals += ", " + col + " = " + val; };
            col = "UpdatedBy";
            val = Utils.valNull(LicensedCustomerRating.UpdatedBy.ToString(), true); dpVal = Utils.valNull(b.UpdatedBy.ToString(), true);
            if (val != dpVal) { dpVals += ", " + col + " = " + val; };
            col = "UpdatedOn";
            val = Utils.valNull(Utils.ToDateString(LicensedCustomerRating.UpdatedOn)); dpVal = Utils.valNull(Utils.ToDateString(b.UpdatedOn));
            if (val != dpVal) { dpVals += ", " + col + " = " + val; };
            col = "IsDeleted";
            val = Utils.valNull(LicensedCustomerRating.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); dpVal = Utils.valNull(b.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != dpVal) { dpVals += ", " + col + " = " + val; };

            if (dpVals == "") {return null;};
            SqlDataReader sdr = await Utils.K("LicensedCustomerRating", dpVals.Substring(2), vals.Substring(5).Replace("'null'", "null" ));
            return DTO.LicensedCustomerRating(sdr);
        }

        public static async Task<int> DELETE(LicensedCustomerRating LicensedCustomerRating)
        {
            try
            {
                return await DELETE(LicensedCustomerRating.EntryID);
            }
            catch (Exception CUOI)
            {
                throw CUOI;
            }
        }
    }
}
