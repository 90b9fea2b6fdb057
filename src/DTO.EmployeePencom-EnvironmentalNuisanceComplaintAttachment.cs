using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.UI;
using System.Security.AccessControl;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region Employee
        /// <summary>
        /// Every helper below follows one pattern: await a reader from Utils.V for the given sql,
        /// then hand it to the same-named overload that takes a SqlDataReader and builds the list.
        /// Each method shares its name with its record type. In the return type the name binds to
        /// the type; in the body it binds to the method overload.
        /// </summary>
        #if REPEAT // built in DTO.EmployeePencom.cs
        public async static Task<List<EmployeePencom>> EmployeePencom(string sql)
        {
            // The reader is awaited here so that the mapping overload gets a finished reader, not
            // a pending task.
            SqlDataReader reader = await Utils.V(sql);
            // Because the argument is a SqlDataReader, this call binds to the reader overload,
            // never back to this string overload. A new helper must use the same record type name
            // as its reader overload, or it will not compile.
            return EmployeePencom(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeePreviousWorkHistory.cs
        public async static Task<List<EmployeePreviousWorkHistory>> EmployeePreviousWorkHistory(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeePreviousWorkHistory(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeePreviousWorkHistoryAttachment.cs
        public async static Task<List<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachment(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeePreviousWorkHistoryAttachment(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeePreviousWorkHistoryAttachmentType.cs
        public async static Task<List<EmployeePreviousWorkHistoryAttachmentType>> EmployeePreviousWorkHistoryAttachmentType(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeePreviousWorkHistoryAttachmentType(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeePromotions.cs
        public async static Task<List<EmployeePromotions>> EmployeePromotions(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeePromotions(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeeQueries.cs
        public async static Task<List<EmployeeQueries>> EmployeeQueries(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeeQueries(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeeRelatives.cs
        public async static Task<List<EmployeeRelatives>> EmployeeRelatives(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeeRelatives(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeeSuspended.cs
        public async static Task<List<EmployeeSuspended>> EmployeeSuspended(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeeSuspended(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeeTaxAuthority.cs
        public async static Task<List<EmployeeTaxAuthority>> EmployeeTaxAuthority(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeeTaxAuthority(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeeTerminated-EventsActivity.cs
        public async static Task<List<EmployeeTerminated>> EmployeeTerminated(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeeTerminated(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeeTerminated-EventsActivity.cs
        public async static Task<List<EmployeeVehicle>> EmployeeVehicle(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeeVehicle(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeeTerminated-EventsActivity.cs
        public async static Task<List<EmployeeVehicleAttachment>> EmployeeVehicleAttachment(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeeVehicleAttachment(reader);
        }
        #endif

        #if REPEAT // built in DTO.EmployeeTerminated-EventsActivity.cs
        public async static Task<List<EmployeeVehicleAttachmentType>> EmployeeVehicleAttachmentType(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmployeeVehicleAttachmentType(reader);
        }
        #endif
        #endregion Employee

        #region Employment_Application
        #if REPEAT // built in DTO.EmployeeTerminated-EventsActivity.cs
        public async static Task<List<EmploymentApplication>> EmploymentApplication(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EmploymentApplication(reader);
        }
        #endif
        #endregion Employment_Application

        #region Environmental_Nuisance_Complaint
        #if REPEAT // built in DTO.EmployeeTerminated-EventsActivity.cs
        public async static Task<List<EnvironmentalNuisanceComplaint>> EnvironmentalNuisanceComplaint(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EnvironmentalNuisanceComplaint(reader);
        }
        #endif

        #if REPEAT // built in DTO.EnvironmentalNuisanceComplaintAttachment-FilingType.cs
        public async static Task<List<EnvironmentalNuisanceComplaintAttachment>> EnvironmentalNuisanceComplaintAttachment(string sql)
        {
            SqlDataReader reader = await Utils.V(sql);
            return EnvironmentalNuisanceComplaintAttachment(reader);
        }
        #endif
        #endregion Environmental_Nuisance_Complaint
    }
}
