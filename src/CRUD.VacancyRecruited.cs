/*
 * Three GetVacancyRecruited overloads build SQL from VacancyRecruited.ALL using the company code
 * and the two grade values, hand it to Utils.V and map the result through DTO.VacancyRecruited.
 * They differ only in what is appended after ALL: nothing, a raw field-and-value pair, or a filter
 * checked by IsFilterCondition.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VacancyRecruited>> GetVacancyRecruited(string CoCd, int PBGrad, int GroupGrad)
        {
            List<VacancyRecruited> list;
            var drd = await Utils.V(Models.VacancyRecruited.ALL(CoCd, PBGrad, GroupGrad));
            list = DTO.VacancyRecruited(drd);
            return list;

        }
        public static async Task<List<VacancyRecruited>> GetVacancyRecruited(string CoCd, string xField, int xValue,
            int PBGrad, int GroupGrad)
        {
            List<VacancyRecruited> list;
            // The empty strings add no text, so nothing separates ALL, xField and xValue. xField
            // must therefore carry any joining keyword and operator itself; for xField ' AND
            // SomeColumn = ' and xValue 5, the tail is ' AND SomeColumn = 5'.
            var drd = await Utils.V(Models.VacancyRecruited.ALL(CoCd, PBGrad, GroupGrad)
                + "" + xField + "" + xValue.ToString(CultureInfo.InvariantCulture));
            list = DTO.VacancyRecruited(drd);
            return list;

        }
        public static async Task<List<VacancyRecruited>> GetVacancyRecruited(string CoCd, int PBGrad, int GroupGrad,
            string xWhere)
        {
            // The raw filter is appended only after IsFilterCondition accepts it.
            if (!IsFilterCondition(xWhere)) throw new Exception("Invalid filter");
            List<VacancyRecruited> list;
            var drd = await Utils.V(
                Models.VacancyRecruited.ALL(CoCd, PBGrad, GroupGrad) + xWhere);
            list = DTO.VacancyRecruited(drd);
            return list;

        }
    }
}
