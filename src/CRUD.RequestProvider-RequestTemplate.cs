using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD_RequestProvider.cs
        public static async Task<List<RequestProvider>> RequestProvider(int EntryID)
        {
            var Reader = await Utils.V(A.OTWB.B(2319413) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.RequestProvider(Reader);
        }
        #endif
        public static async Task<List<RequestProvider>> Select(string fromID, string toID)
        {
            if (fromID.ToLower() != A.OTWB.B(1525) && !int.TryParse(fromID, out _))
                throw new Exception(A.OTWB.B(2319530));
            if (toID.ToLower() != A.OTWB.B(1525) && !int.TryParse(toID, out _))
                throw new Exception(A.OTWB.B(2319625));

            var Reader = await Utils.V(A.OTWB.B(2319706) + fromID + A.OTWB.B(2319277) + toID);
            return DTO.RequestProvider(Reader);
        }
        public static async Task<List<RequestProvider>> RequestProvider(string name, int pagenumber, int pagesize)
        {
            var Reader = await Utils.V(Models.RequestProvider.ALL(name, pagenumber, pagesize));
            return DTO.RequestProvider(Reader);
        }
        public static async Task<List<RequestProvider>> RequestProvider(string name, string field, int value, int pagenumber, int pagesize)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            var Reader = await Utils.V(Models.RequestProvider.ALL(name, pagenumber, pagesize)
                + A.OTWB.B(1493668) + field + A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.RequestProvider(Reader);
        }
        public static async Task<List<RequestProvider>> RequestProvider(string name, int pagenumber, int pagesize, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var Reader = await Utils.V(Models.RequestProvider.ALL(name, pagenumber, pagesize) + filter);
            return DTO.RequestProvider(Reader);
        }
        public static async Task<List<RequestTemplate>> Create(RequestTemplate C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Create);

            string valG = A.OTWB.B(1525);
            string valF = A.OTWB.B(1525);
            string v = A.OTWB.B(1525);
            string s1 = A.OTWB.B(1525);
            string s2 = A.OTWB.B(1525);
            v = Utils.valNull(C.Request);
            valG = valG + A.OTWB.B(2319844) + v;
            s1 = s1 + A.OTWB.B(2226) + v;
            valF += A.OTWB.B(2319875);
            s2 = s2 + A.OTWB.B(2319894) + v;

            v = Utils.valNull(C.LicensedActivityTypeFK.ToString(CultureInfo.InvariantCulture),true);
            s1 = s1 + A.OTWB.B(2226) + v;
            valF += A.OTWB.B(1607803);
            s2 = s2 + A.OTWB.B(1607852) + v;

            v = Utils.valNull(C.ParentFK.ToString(), true);
            s1 = s1 + A.OTWB.B(2226) + v;
            valF += A.OTWB.B(1515435);
            s2 = s2 + A.OTWB.B(1515456) + v;

            v = Utils.valNull(C.CreatedBy.ToString(), true);
            s1 = s1 + A.OTWB.B(2226) + v;
            valF += A.OTWB.B(1492285);
            s2 = s2 + A.OTWB.B(1492308) + v;

            v = Utils.valNull(C.CreatedOn.ToDateString());
            s1 = s1 + A.OTWB.B(2226) + v;
            valF += A.OTWB.B(1492337);
            s2 = s2 + A.OTWB.B(1492360) + v;

            v = A.OTWB.B(1525);
            s1 = s1 + A.OTWB.B(2226) + v;
            valF += A.OTWB.B(1492389);
            s2 = s2 + A.OTWB.B(1492412) + v;

            v = A.OTWB.B(1525);
            s1 = s1 + A.OTWB.B(2226) + v;
            valF += A.OTWB.B(1492441);
            s2 = s2 + A.OTWB.B(1492464) + v;

            v = A.OTWB.B(1534);
            s1 = s1 + A.OTWB.B(2226) + v;
            valF += A.OTWB.B(1492493);
            s2 = s2 + A.OTWB.B(1492516) + v;


            var Reader = await Utils.I(A.OTWB.B(2319919), valF.Substring(2), s1.Substring(2), s2.Substring(2), valG.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.RequestTemplate(Reader);
        }
        public static async Task<List<RequestTemplate>> Update(RequestTemplate C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Edit);

            string	valG = A.OTWB.B(1525);
            string valF = A.OTWB.B(1525);
            string v = A.OTWB.B(1525);
            string v1 = A.OTWB.B(1525);
            RequestTemplate DbC = await GetStored(C);
            RequestTemplate DbTmp = DbC;
            DbC = null;

            valG = valG + A.OTWB.B(1492638) + (v = valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true));

            v = valNull(C.Request);
            v1 = valNull(DbTmp.Request);
            if (v !=v1) valF = valF + A.OTWB.B(2319894) + v;

            v = valNull(C.LicensedActivityTypeFK.ToString(CultureInfo.InvariantCulture), true);
            v1 = valNull(DbTmp.LicensedActivityTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (v != v1) valF = valF + A.OTWB.B(1607852) + v;

            v = valNull(C.ParentFK.ToString(), true);
            v1 = valNull(DbTmp.ParentFK.ToString(), true);
            if (v != v1) valF = valF + A.OTWB.B(1515456) + v;

            v = valNull(C.UpdatedBy.ToString(), true);
            v1 = valNull(DbTmp.UpdatedBy.ToString(), true);
            if (v != v1) valF = valF + A.OTWB.B(1492412) + v;

            v = valNull(C.UpdatedOn.ToDateString());
            v1 = valNull(DbTmp.UpdatedOn.ToDateString());
            if (v != v1) valF = valF + A.OTWB.B(1492464) + v;

            v = valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v1 = valNull(DbTmp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != v1) valF = valF + A.OTWB.B(1492516) + v;

            if (valF == "") { return null; };

            var Reader = await Utils.K(A.OTWB.B(2319919), valF.Substring(2),
                valG.Substring(5).Replace(A.OTWB.B(1492606),A.OTWB.B(1492621)));
            return DTO.RequestTemplate(Reader);

        }
        public static async Task<int> Delete(RequestTemplate C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Delete);
            string	valG = A.OTWB.B(1525);
            string v = A.OTWB.B(1525);
            RequestTemplate DbC = null;
            DbC = await GetStored(C);
            DbC = null;

            v = C.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(v))
                v = A.OTWB.B(1525);
            valG = valG + A.OTWB.B(1492638) + v;

            return await Utils.M(A.OTWB.B(2319919),
                    valG.Substring(5).Replace(A.OTWB.B(1492606),A.OTWB.B(1492621)));
        }
        static async Task<RequestTemplate> GetStored(RequestTemplate C)
        {
            List<RequestTemplate> DC = await Read(C);
            List<Config> AD = await DAL.Configs(false,null);
            List<UserData> BD = await DAL.UserData(false,null);
            List<Config> CD = AD.Where(x => x.EntryID == C.ParentFK).ToList();
            List<UserData> DD = BD.Where(x => x.EntryID == C.CreatedBy).ToList();
            DataTable GD = await DAL.MenuIcons();
            DataTable HD = await DAL.Entities();

            RequestTemplate FC = (from FD in DC join ED in AD on FD.CreatedBy equals ED.CreatedBy select FD).Distinct().FirstOrDefault();

            return FC;
        }
    }
}
