using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using static System.Convert;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
  {
        #if REPEAT // built in CRUD.SharesForfeitureType-CacCapitalAllotmentForfeiture.cs
        public static async Task<List<CacCapitalAllotmentForfeiture>> CacCapitalAllotmentForfeiture()
        {
          var dr = await Utils.V($@"{CacCapitalAllotmentForfeiture.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)}");
          return DTO.CacCapitalAllotmentForfeiture(dr);
        }
        #endif
    
        public static async Task<List<CacCapitalAllotmentForfeiture>> CacCapitalAllotmentForfeiture(int userId)
        {
          var dr = await Utils.V($@"{Models.CacCapitalAllotmentForfeiture.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + "where UserId = " + userId.ToString(CultureInfo.InvariantCulture)}");
          return DTO.CacCapitalAllotmentForfeiture(dr);
        }
    
        public static async Task<List<CacCapitalAllotmentForfeiture>> CrudFilter(string userId, string date)
        {
          int idUserId;
          if(userId.ToLower() != "undefined" && !int.TryParse(userId, out idUserId))
          {
            throw new Exception($"UserId is not valid.");
          }   
          DateTime idDate;
          if (date.ToLower() != "undefined" && !DateTime.TryParse(date, out idDate))
          {
            throw new Exception($"Date is not valid.");
          }   
          var dr = await Utils.V($@"{Models.CacCapitalAllotmentForfeiture.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + $" where UserId = {userId} and Date = {date}"}");
          return DTO.CacCapitalAllotmentForfeiture(dr);
        }

        public static async Task<List<CacCapitalAllotmentForfeiture>> CacCapitalAllotmentForfeiture(string seed, int noOfDataEachTime = 10, int limit = 200)
        {
            var dr = await Utils.V($@"{Models.CacCapitalAllotmentForfeiture.ALL(seed, noOfDataEachTime, limit)}");
            return DTO.CacCapitalAllotmentForfeiture(dr);
        }

        public static async Task<List<CacCapitalAllotmentForfeiture>> CacCapitalAllotmentForfeiture(string seed, string fieldName, int fieldValue, int noOfDataEachTime, int limit)
        {
            var column = new string((fieldName ?? "").Where(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.').ToArray());
            var dr = await Utils.V(Models.CacCapitalAllotmentForfeiture.ALL(seed, noOfDataEachTime, limit) + " where " + column + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CacCapitalAllotmentForfeiture(dr);
        }

        public static async Task<List<CacCapitalAllotmentForfeiture>> CacCapitalAllotmentForfeiture(string seed, int noOfDataEachTime, int limit, string criteria)
        {
            if (!IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.CacCapitalAllotmentForfeiture.ALL(seed, noOfDataEachTime, limit) + criteria);
            return DTO.CacCapitalAllotmentForfeiture(dr);
        }
    }
}
