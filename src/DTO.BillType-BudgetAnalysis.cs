using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region BillType
        /// <summary>
        /// Each region pairs an async entry point, which takes the lower bound for change time as a
        /// string, with a same-named overload that turns the fetched data into transfer objects.
        /// The string is passed on unchecked, so its format and any null or empty handling are left
        /// to Utils.GetDataReader.
        /// </summary>
        public static async Task<List<BillType>> BillType(string lastModifiedDateTimeStart)
        {
            // There is no ConfigureAwait(false), so under ASP.NET the conversion below resumes on
            // the request context.
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            // This async method is typed Task<List<BillType>>, so the overload picked here must
            // return List<BillType> directly; an overload that returned the task would not compile
            // in this spot.
            return BillType(tempTable);
        }
        #endregion

        #region BilledCustomer
        /// <summary>
        /// Same fetch-then-convert pattern as BillType, and the same rule holds: the overload must
        /// return the list itself.
        /// </summary>
        public static async Task<List<BilledCustomer>> BilledCustomer(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BilledCustomer(tempTable);
        }

        #endregion

        #region BilledCustomerClass
        public static async Task<List<BilledCustomerClass>> BilledCustomerClass(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BilledCustomerClass(tempTable);
        }

        #endregion

        #region BilledCustomerItem
        public static async Task<List<BilledCustomerItem>> BilledCustomerItem(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BilledCustomerItem(tempTable);
        }

        #endregion

        #region BilledCustomerItemSchedule

        public static async Task<List<BilledCustomerItemSchedule>> BilledCustomerItemSchedule(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BilledCustomerItemSchedule(tempTable);
        }

        #endregion

        #region BilledProperty
        public static async Task<List<BilledProperty>> BilledProperty(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BilledProperty(tempTable);
        }

        #endregion

        #region BilledPropertyClass

        public static async Task<List<BilledPropertyClass>> BilledPropertyClass(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BilledPropertyClass(tempTable);
        }

        #endregion

        #region BilledPropertyCustomer
        public static async Task<List<BilledPropertyCustomer>> BilledPropertyCustomer(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BilledPropertyCustomer(tempTable);
        }

        #endregion

        #region BilledPropertyItem

        public static async Task<List<BilledPropertyItem>> BilledPropertyItem(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BilledPropertyItem(tempTable);
        }

        #endregion

        #region BilledPropertyItemSchedule

        public static async Task<List<BilledPropertyItemSchedule>> BilledPropertyItemSchedule(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BilledPropertyItemSchedule(tempTable);
        }

        #endregion

        #region BilledPropertyValuation

        #if REPEAT // built in DTO.BilledPropertyItem-BudgetItem.cs
        public static async Task<List<BilledPropertyValuation>> BilledPropertyValuation(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BilledPropertyValuation(tempTable);
        }
        #endif
        #endregion

        #region Births

        /// <summary>
        /// Same pattern; any attachments are served by the separate BirthsAttachment call, not by
        /// this one.
        /// </summary>
        #if REPEAT // built in DTO.BilledPropertyItem-BudgetItem.cs
        public static async Task<List<Births>> Births(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return Births(tempTable);
        }
        #endif
        #endregion

        #region BirthsAttachment

        #if REPEAT // built in DTO.BilledPropertyItem-BudgetItem.cs
        public static async Task<List<BirthsAttachment>> BirthsAttachment(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BirthsAttachment(tempTable);
        }
        #endif
        #endregion

        #region BirthsAttachmentType

        #if REPEAT // built in DTO.BilledPropertyItem-BudgetItem.cs
        public static async Task<List<BirthsAttachmentType>> BirthsAttachmentType(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BirthsAttachmentType(tempTable);
        }
        #endif
        #endregion

        #region Budget

        public static async Task<List<Budget>> Budget(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return Budget(tempTable);
        }
        #endregion

        #region BudgetAnalysis

        #if REPEAT // built in DTO.BilledPropertyItem-BudgetItem.cs
        public static async Task<List<BudgetAnalysis>> BudgetAnalysis(string lastModifiedDateTimeStart)
        {
            var tempTable = await Utils.V(lastModifiedDateTimeStart);

            return BudgetAnalysis(tempTable);
        }
        #endif
        #endregion
    }
}
