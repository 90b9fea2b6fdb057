using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region School Degree (درجة المدرسة) =======================================

        /// <summary>
        /// Method to get all school degrees in async way
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<SchoolDegree>> SchoolDegreeAsync(string query)
        {
            // The await here has no ConfigureAwait(false). Under ASP.NET on .NET Framework the
            // rest of the method therefore resumes on the request context, so a caller that blocks
            // on Result or Wait() from that context can deadlock. Await the returned task instead.
            // This holds for every method in this region list.
            var dr = await Utils.V(query);
            // SchoolDegree(dr) binds to the DTO method of that name, not to the record type,
            // because it is written as a call with an argument. Column-to-property mapping lives
            // in that method, so a schema change is made there rather than here.
            List<SchoolDegree> erpObjects = SchoolDegree(dr);
            // There is no try/catch. A failure in Utils.V or in the mapping reaches the caller as
            // a faulted task and never as an empty list.
            return erpObjects;
        }

        #endregion

        #region Student Exit Mode (الخروج من المدرسه) =======================================

        /// <summary>
        /// Method to get all student exit mode
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<StudentExitMode>> StudentExitModeAsync(string query)
        {
            var dr = await Utils.V(query);
            // Mapping starts only after the awaited result is available, so the mapper never sees
            // a partly run query.
            List<StudentExitMode> erpObjects = StudentExitMode(dr);
            return erpObjects;
        }

        #endregion

        #region Student Registration (الالتحاق بالمدرسه) =======================================

        /// <summary>
        /// Method to get all student registration
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<StudentRegistration>> StudentRegistrationAsync(string query)
        {
            var dr = await Utils.V(query);
            List<StudentRegistration> erpObjects = StudentRegistration(dr);
            return erpObjects;
        }

        #endregion

        #region Absenteeism (أسباب الغياب) =======================================

        /// <summary>
        /// Method to get all alll absenteeisms in async way
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<Absenteeism>> AbsenteeismAsync(string query)
        {
            var dr = await Utils.V(query);
            List<Absenteeism> erpObjects = Absenteeism(dr);
            return erpObjects;
        }

        #endregion

        #region Medical Specialties(التخصصات الطبية) =======================================

        /// <summary>
        /// Method to get all alll medical specialties in async way
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<MedicalSpecialists>> MedicalSpecialistsAsync(string query)
        {
            var dr = await Utils.V(query);
            List<MedicalSpecialists> erpObjects = MedicalSpecialists(dr);
            return erpObjects;
        }

        #endregion

        #region Patient Profile Attachment (مرفقات ملف المريض) =======================================

        /// <summary>
        /// Method to get all patient profile attachments in async way
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<PatientProfileAttachment>> PatientProfileAttachmentAsync(string query)
        {
            var dr = await Utils.V(query);
            List<PatientProfileAttachment> erpObjects = PatientProfileAttachment(dr);
            return erpObjects;
        }

        #endregion

        #region Patient Profile Attachment Type (نوع المرفقات ملف المريض) =======================================

        /// <summary>
        /// Method to get all patient profile attachment types in async way
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<PatientProfileAttachmentType>> PatientProfileAttachmentTypeAsync(string query)
        {
            var dr = await Utils.V(query);
            List<PatientProfileAttachmentType> erpObjects = PatientProfileAttachmentType(dr);
            return erpObjects;
        }

        #endregion

        #region Client Utility Links (روابط العميل) =======================================

        /// <summary>
        /// Method to get all client utility links
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<XSysClient>> XSysClientAsync(string query)
        {
            var dr = await Utils.V(query);
            // XSysClient is both the record type and the mapping method. The call form picks the
            // method, and renaming one without the other changes which member this line binds to.
            List<XSysClient> erpObjects = XSysClient(dr);
            return erpObjects;
        }

        #endregion

        #region Client Utility Menu (قوائم الربط والمساعدة للعميل) =======================================

        /// <summary>
        /// Method to get all Client Utility Menu in async way
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<XSysClientMenu>> XSysClientMenuAsync(string query)
        {
            var dr = await Utils.V(query);
            List<XSysClientMenu> erpObjects = XSysClientMenu(dr);
            return erpObjects;
        }

        #endregion

        #region Gateway Utility Links (روابط البوابة) =======================================

        /// <summary>
        /// Method to get all gateway utility links
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<XSysGateway>> XSysGatewayAsync(string query)
        {
            var dr = await Utils.V(query);
            List<XSysGateway> erpObjects = XSysGateway(dr);
            return erpObjects;
        }

        #endregion

        #region Client Utility Categories (Links And Help) (اقسام روابط العميل والمساعدة) =======================================

        /// <summary>
        /// Method to get all XSys Client Categories In Async Way
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<XSysClientCategory>> XSysClientCategoryAsync(string query)
        {
            var dr = await Utils.V(query);
            // XSysClientCategory and XSysClientCategoryList have their own mappers, so each list
            // holds only the columns its own mapper reads.
            List<XSysClientCategory> erpObjects = XSysClientCategory(dr);
            return erpObjects;
        }

        #endregion

        #region Client Utility Categories Page (Links And Help) (صفحة الصفحات أقسام روابط العميل والمساعدة) =======================================

        /// <summary>
        /// Method to get all client utility category lists
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<XSysClientCategoryList>> XSysClientCategoryListAsync(string query)
        {
            var dr = await Utils.V(query);
            List<XSysClientCategoryList> erpObjects = XSysClientCategoryList(dr);
            return erpObjects;
        }

        #endregion

        #region Object Utility Links (روابط وظائف وموضوعات المستخدم) =======================================

        /// <summary>
        /// Method to get all Objects Links
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<ObjectsLinks>> ObjectsLinksAsync(string query)
        {
            var dr = await Utils.V(query);
            List<ObjectsLinks> erpObjects = ObjectsLinks(dr);
            return erpObjects;
        }

        #endregion

        #region Department KPI Actual (مؤشر أداء الوقت الفعلي للقسم) =======================================

        /// <summary>
        /// Method to get all department kpi actual
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<DepartmentKpiActual>> DepartmentKpiActualAsync(string query)
        {
            var dr = await Utils.V(query);
            List<DepartmentKpiActual> erpObjects = DepartmentKpiActual(dr);
            return erpObjects;
        }

        #endregion

        #region Employee KPI (مؤشر اداء الموظف) =======================================

        /// <summary>
        /// Method to get all employee kpi
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<EmployeeKpi>> EmployeeKpiAsync(string query)
        {
            var dr = await Utils.V(query);
            // EmployeeKpi and EmployeeKpiActual go through separate mappers. Each list is built
            // only from the rows its own query returns, and this method does not pair targets with
            // actuals.
            List<EmployeeKpi> erpObjects = EmployeeKpi(dr);
            return erpObjects;
        }

        #endregion

        #region Employee KPI ACTUAL (فعليات مؤشر اداء الموظف) =======================================

        /// <summary>
        /// Method to get all employee kpi actual
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static async Task<List<EmployeeKpiActual>> EmployeeKpiActualAsync(string query)
        {
            var dr = await Utils.V(query);
            List<EmployeeKpiActual> erpObjects = EmployeeKpiActual(dr);
            return erpObjects;
        }

        #endregion
        }
}
