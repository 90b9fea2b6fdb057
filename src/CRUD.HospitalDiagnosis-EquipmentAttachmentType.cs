using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region  HospitalDiagnosis

        public static async Task<List<HospitalDiagnosis>> C(HospitalDiagnosis m)
        {

            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Create);

            string commaSeparatedColumns = "";
            string Where = "";
            string value = "";
            string commaSeparatedValues = "";
            string columns_values = "";


            value = Utils.valNull(m.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);

            Where = Where + " and " + Database.HospitalDiagnosis.MedicalHospitalFK + "=" + value;
            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.HospitalDiagnosis.MedicalHospitalFK;
            columns_values = columns_values + ", " + Database.HospitalDiagnosis.MedicalHospitalFK + "=" + value;


            value = Utils.valNull(m.DiagnosisFK.ToString(CultureInfo.InvariantCulture), true);

            Where = Where + " and " + Database.HospitalDiagnosis.DiagnosisFK + "=" + value;
            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.HospitalDiagnosis.DiagnosisFK;
            columns_values = columns_values + ", " + Database.HospitalDiagnosis.DiagnosisFK + "=" + value;


            value = Utils.valNull(m.MedicalDeviceFK.ToString(), true);

            Where = Where + " and " + Database.HospitalDiagnosis.MedicalDeviceFK + "=" + value;
            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.HospitalDiagnosis.MedicalDeviceFK;
            columns_values = columns_values + ", " + Database.HospitalDiagnosis.MedicalDeviceFK + "=" + value;


            value = Utils.valNull(m.CreatedBy.ToString(), true);

            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.HospitalDiagnosis.CreatedBy;
            columns_values = columns_values + ", " + Database.HospitalDiagnosis.CreatedBy + "=" + value;


            value = Utils.valNull(Utils.ToDateString(m.CreatedOn));

            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.HospitalDiagnosis.CreatedOn;
            columns_values = columns_values + ", " + Database.HospitalDiagnosis.CreatedOn + "=" + value;


            value = "1";
            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.HospitalDiagnosis.IsActive;
            columns_values = columns_values + ", " + Database.HospitalDiagnosis.IsActive + "=" + value;


            value = "0";
            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.HospitalDiagnosis.IsDeleted;
            columns_values = columns_values + ", " + Database.HospitalDiagnosis.IsDeleted + "=" + value;


            value = "0";
            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.HospitalDiagnosis.IsActive;
            columns_values = columns_values + ", " + Database.HospitalDiagnosis.IsActive + "=" + value;



            SqlDataReader reader = await Utils.I(Database.HospitalDiagnosis.Table, commaSeparatedColumns.Substring(2), commaSeparatedValues.Substring(2), columns_values.Substring(2), Where.Substring(5).Replace("','", "','"));

            return DTO.HospitalDiagnosis(reader);

        }

        public static async Task<List<HospitalDiagnosis>> R(HospitalDiagnosis m)
        {

            using (SqlDataReader reader = await Utils.V(m._SelectSQL + " WHERE [Extent1].[EntryID] = @EntryID", new SqlParameter("@EntryID", m.EntryID)))

                return DTO.HospitalDiagnosis(reader);

        }

        public static async Task<List<HospitalDiagnosis>> HospitalDiagnosis(string ID)
        {

            if (ID.ToLower() != "null" && ID.Length > 150)
            {
                throw new Exception("خطأ في عرض البيانات, الرجاء التواصل مع الدعم الفني, شكرا");
            }

            string idList = ToIdList(ID);

            if (idList == null)
            {
                throw new Exception("خطأ في عرض البيانات, الرجاء التواصل مع الدعم الفني, شكرا");
            }

            using (SqlDataReader reader = await Utils.V(Database.HospitalDiagnosis.Table + " where EntryID in (" + idList + ") and IsActive = 1 and IsDeleted=0"))

                return DTO.HospitalDiagnosis(reader);
        }

        private static string ToIdList(string ID)
        {
            List<string> ids = new List<string>();

            foreach (string part in ID.Split(','))
            {
                string token = part.Trim();
                long number;

                if (token.ToLower() == "null")
                    ids.Add("null");
                else if (long.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                    ids.Add(number.ToString(CultureInfo.InvariantCulture));
                else
                    return null;
            }

            return string.Join(",", ids);
        }

        public static async Task<List<HospitalDiagnosis>> HospitalDiagnosis(int StartRowNum, int EndRowNum)
        {


            using (SqlDataReader reader = await Utils.V(
                Models.HospitalDiagnosis.ALL("", StartRowNum, EndRowNum)
                ))

                return DTO.HospitalDiagnosis(reader);
        }

        #if REPEAT // built in CRUD.HospitalDiagnosis.cs
        public static async Task<List<HospitalDiagnosis>> HospitalDiagnosis(string SQLWhereClause, int StartRowNum, int EndRowNum)
        {

            using (SqlDataReader reader = await Utils.V(
                HospitalDiagnosis.ALL(SQLWhereClause, StartRowNum, EndRowNum)
                ))

                return DTO.HospitalDiagnosis(reader);
        }
        #endif

        public static async Task<List<HospitalDiagnosis>> R(string OrderBy, string SQLWhereClause, int StartRowNum, int EndRowNum)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");

            using (SqlDataReader reader = await Utils.V(
                Models.HospitalDiagnosis.ALL(SQLWhereClause, StartRowNum, EndRowNum) + " order by " + OrderBy + " OFFSET 0 ROWS"
                ))

                return DTO.HospitalDiagnosis(reader);
        }

        public static async Task<HospitalDiagnosis> U(HospitalDiagnosis m)
        {

            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Update);

            List<HospitalDiagnosis> om = await CRUD.R(m);



            if (om == null || om.Count != 1)// RowIndex 0 based so 1 item
                throw new Exception("خطا في قاعدة البيانات, يوجد اكثر من صف واحد في قاعدة البيانات  يحتوي علي نفس المفتاح");
            HospitalDiagnosis o = om[0];

            if (o.SysRowVersion != m.SysRowVersion)
                throw new Exception("لقد تم تحديث البيانات في مكان اخر, الرجاء مراجعة البيانات و اتخاذ القرار الصائب حول تكرار عملية التحديث");


            if (m.CreatedBy != o.CreatedBy)
            {

                bool correctRole = false;

                List<Config> rcrd = await DTO.Config("select * from " + Database.Config.Table + " where " + Database.Config.RoleFK + "=" + m.CreatedBy.Value.ToString() + " and " + Database.Config.Name + "='" + ErpAPI.Enums.config_role.owner_only.ToString() + "'");


                if (rcrd == null || rcrd.Count == 0)
                    correctRole = true;

                if (!correctRole)
                {
                    List<UserData> users = await DTO.UserData("select * from " + Database.UserData.Table + " INNER JOIN " + Database.UserRole.Table +
                                                                                " ON " + Database.UserData.EntryID + " = " + Database.UserRole.UserDataFK +
                                                                                " where " + Database.UserData.Table + "." + Database.UserData.EntryID + "=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                                                                                + " and " + Database.UserRole.Table + "." + Database.UserRole.SessionFK + "='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'"
                                                                                + " and " + Database.UserRole.RoleFK + " = " + m.CreatedBy.Value.ToString() + " and " + Database.UserData.IsActive + "=" + ((int)Utils.BooleanIntegers.True).ToString() + " and " + Database.UserData.IsDeleted + "=" + ((int)Utils.BooleanIntegers.False).ToString()

                                                                                );

                    if (users == null || users.Count <= 0 || !users[0].IsActive || users[0].IsDeleted)
                        correctRole = true;

                    if (!correctRole)
                        using (DataTable dt = await Utils.GetDTAsync("select a." + Database.Config.IsActive + " from " + Database.Config.Table + " a left join " + Database.UserProcedure.Table + " b on (a." + Database.Config.EntryID + " = b." + Database.UserProcedure.ConfigFK + " and b." + Database.UserProcedure.RoleFK + "=" + m.CreatedBy.Value.ToString() + ") where " + Database.Config.RoleFK + "=" + m.UpdatedBy.Value.ToString() + " and (b." + Database.UserProcedure.IsActive + "=" + ((int)Utils.BooleanIntegers.True).ToString() + " or b." + Database.UserProcedure.IsActive + " is null) and " + Database.Config.IsActive + "=" + ((int)Utils.BooleanIntegers.True).ToString() + " and " + Database.Config.Name + "='" + ErpAPI.Enums.config_role.owner_only.ToString() + "'", false))

                            if (dt != null && dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != ((int)Utils.BooleanIntegers.True).ToString())
                                throw new Exception("ليس لديك الصلاحيات للتعديل في هذا السجل <br> you are not authorized to update this record");
                }

            }




            return o;
        }

        public static async Task<List<HospitalDiagnosis>> HospitalDiagnosisDelete(HospitalDiagnosis m)
        {

            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);

            string columns_values = "";
            string Where = "";

            string Hospital_FK = "";
            string Diagnosis_FK = "";
            string MedicalDevice_FK = "";

            Hospital_FK = Utils.valNull(m.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);

            columns_values = columns_values + Database.HospitalDiagnosis.MedicalHospitalFK + " = " + Hospital_FK;

            Diagnosis_FK = Utils.valNull(m.DiagnosisFK.ToString(CultureInfo.InvariantCulture), true);

            columns_values = columns_values + "," + Database.HospitalDiagnosis.DiagnosisFK + " = " + Diagnosis_FK;

            MedicalDevice_FK = Utils.valNull(m.MedicalDeviceFK?.ToString(CultureInfo.InvariantCulture), true);

            columns_values = columns_values + "," + Database.HospitalDiagnosis.MedicalDeviceFK + " = " + MedicalDevice_FK;

            string UpdatedBy = "";

            if (m.UpdatedBy != null && m.UpdatedBy != 0)
                UpdatedBy = Utils.valNull(m.UpdatedBy.ToString(), true);
            else
                UpdatedBy = Utils.valNull(m.CreatedBy.ToString(), true);


            columns_values = columns_values + "," + Database.HospitalDiagnosis.UpdatedBy + " = " + UpdatedBy;

            string UpdatedOn = Utils.valNull(Utils.ToDateString(m.UpdatedOn));

            columns_values = columns_values + "," + Database.HospitalDiagnosis.UpdatedOn + " = " + UpdatedOn;


            string SysRowVersion = "";

            SysRowVersion = Utils.valNull(m.SysRowVersion.ToString(), true);

            columns_values = columns_values + "," + Database.HospitalDiagnosis.SysRowVersion + " = NEWID()";

            Where = "," + Database.HospitalDiagnosis.SysRowVersion + "=" + SysRowVersion;


            if (m.NoLog == 1)
            {
                return new List<HospitalDiagnosis>();
            }

            Where += " and " + Database.HospitalDiagnosis.MedicalHospitalFK + "=" + Hospital_FK;

            Where += " and " + Database.HospitalDiagnosis.DiagnosisFK + "=" + Diagnosis_FK;

            Where += " and " + Database.HospitalDiagnosis.MedicalDeviceFK + "=" + MedicalDevice_FK;



            using (SqlDataReader reader = await Utils.K(Database.HospitalDiagnosis.Table, columns_values.Substring(1), Where.Substring(1)))

                return DTO.HospitalDiagnosis(reader);
        }


        #endregion


        #region  EquipmentAttachmentType

        public static async Task<List<EquipmentAttachmentType>> C(EquipmentAttachmentType m)
        {

            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Create);

            string commaSeparatedColumns = "";
            string Where = "";
            string value = "";
            string commaSeparatedValues = "";
            string columns_values = "";


            value = Utils.valNull(m.Code);

            Where = Where + " and " + Database.EquipmentAttachmentType.Code + "=" + value;
            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.EquipmentAttachmentType.Code;
            columns_values = columns_values + ", " + Database.EquipmentAttachmentType.Code + "=" + value;


            value = Utils.valNull(m.Description);

            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.EquipmentAttachmentType.Description;
            columns_values = columns_values + ", " + Database.EquipmentAttachmentType.Description + "=" + value;


            value = Utils.valNull(m.WindowsApp);

            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.EquipmentAttachmentType.WindowsApp;
            columns_values = columns_values + ", " + Database.EquipmentAttachmentType.WindowsApp + "=" + value;


            value = Utils.valNull(m.CreatedBy.ToString(), true);

            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.EquipmentAttachmentType.CreatedBy;
            columns_values = columns_values + ", " + Database.EquipmentAttachmentType.CreatedBy + "=" + value;


            value = Utils.valNull(Utils.ToDateString(m.CreatedOn));

            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.EquipmentAttachmentType.CreatedOn;
            columns_values = columns_values + ", " + Database.EquipmentAttachmentType.CreatedOn + "=" + value;


            value = "1";
            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.EquipmentAttachmentType.IsActive;
            columns_values = columns_values + ", " + Database.EquipmentAttachmentType.IsActive + "=" + value;


            value = "0";
            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.EquipmentAttachmentType.IsDeleted;
            columns_values = columns_values + ", " + Database.EquipmentAttachmentType.IsDeleted + "=" + value;


            value = "0";
            commaSeparatedValues = commaSeparatedValues + ", " + value;
            commaSeparatedColumns += ", " + Database.EquipmentAttachmentType.IsActive;
            columns_values = columns_values + ", " + Database.EquipmentAttachmentType.IsActive + "=" + value;



            using (SqlDataReader reader = await Utils.I(Database.EquipmentAttachmentType.Table, commaSeparatedColumns.Substring(2), commaSeparatedValues.Substring(2), columns_values.Substring(2), Where.Substring(5).Replace("','", "','")))

                return DTO.EquipmentAttachmentType(reader);

        }

        public static async Task<List<EquipmentAttachmentType>> R(EquipmentAttachmentType m)
        {

            using (SqlDataReader reader = await Utils.V(m._SelectSQL + " WHERE [Extent1].[EntryID] = @EntryID", new SqlParameter("@EntryID", m.EntryID)))

                return DTO.EquipmentAttachmentType(reader);

        }

        public static async Task<List<EquipmentAttachmentType>> EquipmentAttachmentType(int EntryID)
        {

            SqlDataReader reader = await Utils.V("select * from " + Database.EquipmentAttachmentType.Table + " where " + Database.EquipmentAttachmentType.EntryID + " = " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.EquipmentAttachmentType(reader);
        }

        public static async Task<List<EquipmentAttachmentType>> EquipmentAttachmentType(string ID)
        {

            if (ID.ToLower() != "null" && ID.Length > 150)
            {
                throw new Exception("خطأ في عرض البيانات, الرجاء التواصل مع الدعم الفني, شكرا");
            }

            SqlDataReader reader = await Utils.V(Database.EquipmentAttachmentType.Table + " where EntryID" + (ID.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(ID)));

            return DTO.EquipmentAttachmentType(reader);
        }

        public static async Task<List<EquipmentAttachmentType>> EquipmentAttachmentType()
        {


            SqlDataReader reader = await Utils.V(
                Models.EquipmentAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
                );

            return DTO.EquipmentAttachmentType(reader);
        }

        public static async Task<List<EquipmentAttachmentType>> EquipmentAttachmentType(string SQLWhereClause, int StartRowNum, int EndRowNum)
        {

            SqlDataReader reader = await Utils.V(
                Models.EquipmentAttachmentType.ALL(SQLWhereClause, StartRowNum, EndRowNum)
                );

            return DTO.EquipmentAttachmentType(reader);
        }

        public static async Task<List<EquipmentAttachmentType>> EquipmentAttachmentType(string SQLWhereClause, string OrderBy, int OffsetRows, int StartRowNum, int EndRowNum)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");

            SqlDataReader reader = await Utils.V(
                Models.EquipmentAttachmentType.ALL(SQLWhereClause, StartRowNum, EndRowNum) + " order by " + OrderBy + " OFFSET " + OffsetRows.ToString(CultureInfo.InvariantCulture) + " ROWS"
                );

            return DTO.EquipmentAttachmentType(reader);
        }

        public static async Task<List<EquipmentAttachmentType>> EquipmentAttachmentType(string SQLWhereClause, int StartRowNum, int EndRowNum, string SQLOrderByClause)
        {

            SqlDataReader reader = await Utils.V(
                Models.EquipmentAttachmentType.ALL(SQLWhereClause, StartRowNum, EndRowNum) + SQLOrderByClause
                );

            return DTO.EquipmentAttachmentType(reader);
        }

        public static async Task<EquipmentAttachmentType> U(EquipmentAttachmentType m)
        {

            List<EquipmentAttachmentType> om = await CRUD.EquipmentAttachmentType(m.EntryID);



            if (om == null || om.Count != 1)
                throw new Exception("خطا في قاعدة البيانات, يوجد اكثر من صف واحد في قاعدة البيانات  يحتوي علي نفس المفتاح");
            EquipmentAttachmentType o = om[0];

            if (o.SysRowVersion != m.SysRowVersion)
                throw new Exception("لقد تم تحديث البيانات في مكان اخر, الرجاء مراجعة البيانات و اتخاذ القرار الصائب حول تكرار عملية التحديث");


            if (m.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != m.UpdatedBy.Value)
            {

                List<Config> rcrd = await DTO.Config("select * from " + Database.Config.Table + " where " + Database.Config.RoleFK + "=" + m.UpdatedBy.Value.ToString() + " and " + Database.Config.Name + "='owner_only'");


                if (rcrd != null && rcrd.Count > 0)
                    return o;

                List<UserData> users = await DTO.UserData("select * from " + Database.UserData.Table + " INNER JOIN " + Database.UserRole.Table +
                                                                            " ON " + Database.UserData.EntryID + " = " + Database.UserRole.UserDataFK +
                                                                            " where " + Database.UserData.Table + "." + Database.UserData.EntryID + "=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                                                                            + " and " + Database.UserRole.Table + "." + Database.UserRole.SessionFK + "='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'"
                                                                            + " and " + Database.UserRole.RoleFK + " = " + o.CreatedBy.Value.ToString() + " and " + Database.UserData.IsActive + "=" + ((int)Utils.BooleanIntegers.True).ToString() + " and " + Database.UserData.IsDeleted + "=" + ((int)Utils.BooleanIntegers.False).ToString()

                                                                            );

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select a." + Database.Config.IsActive + " from " + Database.Config.Table + " a left join " + Database.UserProcedure.Table + " b on (a." + Database.Config.EntryID + " = b." + Database.UserProcedure.ConfigFK + " and b." + Database.UserProcedure.RoleFK + "=" + m.UpdatedBy.Value.ToString() + ") where " + Database.Config.RoleFK + "=" + o.CreatedBy.Value.ToString() + " and (b." + Database.UserProcedure.IsActive + "=1 or b." + Database.UserProcedure.IsActive + " is null) and " + Database.Config.IsActive + "=1 and " + Database.Config.Name + "='owner_only'", false);

                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("ليس لديك الصلاحيات للتعديل في هذا السجل <br> you are not authorized to update this record");
                }

            }




            return o;
        }

        public static async Task<int> EquipmentAttachmentTypeDelete(EquipmentAttachmentType m)
        {

            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);

            string Where = "";
            string EntryID = "";

            EquipmentAttachmentType o = await CRUD.U(m);

            EntryID = m.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID))
                EntryID = "null";

            Where += " and " + Database.EquipmentAttachmentType.EntryID + "=" + EntryID;



            return await Utils.M(Database.EquipmentAttachmentType.Table, Where.Substring(5).Replace("','", "','"));
        }


        #endregion

    }

}
