using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // ---- GET ALL ----
        public static async Task<List<SchoolFeesCourse>> SchoolFeesCourse()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SchoolFeesCourse.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SchoolFeesCourse(dr);
        }

        // ---- GET ONE ----
        public static async Task<List<SchoolFeesCourse>> SchoolFeesCourse(int EntryID)
        {
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2209360) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.SchoolFeesCourse(dr);
        }

        // ---- find: course, bill item, date ----
        public static async Task<List<SchoolFeesCourse>> SchoolFeesCourse(string SchoolCourseFK, string BillItemFK, string OnDate)
        {
            int number;
            DateTime date;
            if (SchoolCourseFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SchoolCourseFK, out number)) throw new Exception(global::A.OTWB.B(2187519));
            if (BillItemFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(BillItemFK, out number)) throw new Exception(global::A.OTWB.B(1521111));
            if (OnDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(OnDate, out date)) throw new Exception(global::A.OTWB.B(1495405));

            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2209479) + SchoolCourseFK + global::A.OTWB.B(1520474) + BillItemFK + global::A.OTWB.B(1494544) + OnDate);
            return DTO.SchoolFeesCourse(dr);
        }

        // ---- Q: строка поиска + пагинация ----
        public static async Task<List<SchoolFeesCourse>> SchoolFeesCourse(string Q, int PageNo, int RecPerPage)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SchoolFeesCourse.ALL(Q, PageNo, RecPerPage));
            return DTO.SchoolFeesCourse(dr);
        }

        // ---- find: field,value + пагинация ----
        public static async Task<List<SchoolFeesCourse>> SchoolFeesCourse(string Q, string field, int value, int PageNo, int RecPerPage)
        {
            field = Regex.Replace(field ?? "", @"[^\w\.]", "");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SchoolFeesCourse.ALL(Q, PageNo, RecPerPage) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.SchoolFeesCourse(dr);
        }

        // ---- PATCH ----
        #if REPEAT // built in CRUD.SchoolFeesCourse-SchoolFeesClass.cs
        public static async Task<List<SchoolFeesCourse>> SchoolFeesCourse(Models.SchoolFeesCourse SchoolFeesCourseX)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(SchoolFeesCourseX, Utils.CrudAction.Edit);

            string names = "";
            string where = "";
            string newValue = "";
            string oldValue = "";
            Models.SchoolFeesCourse oldSchoolFeesCourseX = await CheckSchoolFeesCourse(SchoolFeesCourseX);

            newValue = ErpWeb.Services.MyCode.Utils.valNull(SchoolFeesCourseX.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where += global::A.OTWB.B(1492638) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(SchoolFeesCourseX.SchoolCourseFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldSchoolFeesCourseX.SchoolCourseFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) names += global::A.OTWB.B(1702504) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(SchoolFeesCourseX.BillItemFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldSchoolFeesCourseX.BillItemFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) names += global::A.OTWB.B(1520536) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(SchoolFeesCourseX.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldSchoolFeesCourseX.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) names += global::A.OTWB.B(1501474) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SchoolFeesCourseX.DateStarted));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldSchoolFeesCourseX.DateStarted));
            if (newValue != oldValue) names += global::A.OTWB.B(1494610) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SchoolFeesCourseX.DateStopped));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldSchoolFeesCourseX.DateStopped));
            if (newValue != oldValue) names += global::A.OTWB.B(1494709) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(SchoolFeesCourseX.OncePerYear.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldSchoolFeesCourseX.OncePerYear.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) names += global::A.OTWB.B(2208892) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(SchoolFeesCourseX.OncePerAcademicPeriod.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldSchoolFeesCourseX.OncePerAcademicPeriod.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) names += global::A.OTWB.B(2208972) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(SchoolFeesCourseX.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldSchoolFeesCourseX.UpdatedBy.ToString(), true);
            if (newValue != oldValue) names += global::A.OTWB.B(1492412) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SchoolFeesCourseX.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldSchoolFeesCourseX.UpdatedOn));
            if (newValue != oldValue) names += global::A.OTWB.B(1492464) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(SchoolFeesCourseX.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldSchoolFeesCourseX.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) names += global::A.OTWB.B(1492516) + newValue;

            if (names == "") return null;
            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2209315), names.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SchoolFeesCourse(dr);
        }
        #endif

        // ---- check before change ----
        private static async Task<SchoolFeesCourse> CheckSchoolFeesCourse(Models.SchoolFeesCourse SchoolFeesCourseX)
        {
            List<Models.SchoolFeesCourse> SchoolFeesCourseList = await SchoolFeesCourse(SchoolFeesCourseX.EntryID);
            if (SchoolFeesCourseList == null || SchoolFeesCourseList.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            Models.SchoolFeesCourse oldSchoolFeesCourseX = SchoolFeesCourseList[0];
            if (oldSchoolFeesCourseX.SysRowVersion != SchoolFeesCourseX.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            if (SchoolFeesCourseX.UpdatedBy.HasValue && oldSchoolFeesCourseX.CreatedBy.HasValue)
                if (oldSchoolFeesCourseX.CreatedBy.Value != SchoolFeesCourseX.UpdatedBy.Value)
                {
                    List<Config> ConfigListX = await DTO.Config(global::A.OTWB.B(14533) + SchoolFeesCourseX.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                    if (ConfigListX != null && ConfigListX.Count > 0) return oldSchoolFeesCourseX;
                    List<UserData> CreatedByUser = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oldSchoolFeesCourseX.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (CreatedByUser != null && CreatedByUser.Count > 0 && CreatedByUser[0].IsActive && !CreatedByUser[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + SchoolFeesCourseX.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oldSchoolFeesCourseX.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) { throw new Exception(global::A.OTWB.B(1492988)); }
                        dt = null;
                    }
                    CreatedByUser = null;
                }
            return oldSchoolFeesCourseX;
        }

        // ---- DELETE ----
        public static async Task<int> SchoolFeesCourseD(Models.SchoolFeesCourse SchoolFeesCourseX)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(SchoolFeesCourseX, Utils.CrudAction.Delete);

            string where = "";
            await CheckSchoolFeesCourse(SchoolFeesCourseX);

            string EntryIDX = SchoolFeesCourseX.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryIDX)) EntryIDX = global::A.OTWB.B(1525);
            where += global::A.OTWB.B(1492638) + EntryIDX;

            int NewVersion = await Utils.M(global::A.OTWB.B(2209315), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return NewVersion;
        }
    }
}
