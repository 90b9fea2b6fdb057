/*
 * Reads EmployeePreviousWorkHistoryAttachmentType rows through overloads of one CRUD method. Each
 * overload builds a SQL string, awaits Utils.V on it and hands the result to
 * DTO.EmployeePreviousWorkHistoryAttachmentType to get a typed list. The paged overloads start
 * from the model's ALL builder, while the others write their own SELECT by EntryID or by name. Any
 * sort or filter text from the caller must pass IsFilterCondition first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Calls ALL with an empty filter and with the default page number and page size from
        /// Utils.
        /// </summary>
        public static async Task<List<EmployeePreviousWorkHistoryAttachmentType>> EmployeePreviousWorkHistoryAttachmentType()
            => DTO.EmployeePreviousWorkHistoryAttachmentType(await Utils.V(ErpWeb.Services.Models.EmployeePreviousWorkHistoryAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        public static async Task<List<EmployeePreviousWorkHistoryAttachmentType>> EmployeePreviousWorkHistoryAttachmentType(int id)
            => DTO.EmployeePreviousWorkHistoryAttachmentType(await Utils.V("SELECT * FROM dbo.EmployeePreviousWorkHistoryAttachmentType WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture)));

        public static async Task<List<EmployeePreviousWorkHistoryAttachmentType>> EmployeePreviousWorkHistoryAttachmentType(string name)
        {
            // The text "null" in any casing skips the 150-character limit and becomes an IS NULL
            // test. So "NULL" matches rows with no name, while "Report" is compared with = after
            // going through Utils.SingleQuotesExceptNull.
            if (name.ToLower() != "null" && name.Length > 150)
                throw new Exception("EmployeePreviousWorkHistoryAttachmentTypeName cannot be longer than 150 characters.");

            return DTO.EmployeePreviousWorkHistoryAttachmentType(await Utils.V("SELECT * FROM dbo.EmployeePreviousWorkHistoryAttachmentType WHERE EmployeePreviousWorkHistoryAttachmentTypeName" + (name.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(name))));
        }

        public static async Task<List<EmployeePreviousWorkHistoryAttachmentType>> EmployeePreviousWorkHistoryAttachmentType(string filter, int skip, int take)
            => DTO.EmployeePreviousWorkHistoryAttachmentType(await Utils.V(ErpWeb.Services.Models.EmployeePreviousWorkHistoryAttachmentType.ALL(filter, skip, take)));

        /// <summary>
        /// sort is checked by IsFilterCondition before Utils.V is awaited, and a failing value
        /// throws. sortIndex becomes a second ORDER BY term, so sort "Name" with 2 gives " order by
        /// Name , 2".
        /// </summary>
        public static async Task<List<EmployeePreviousWorkHistoryAttachmentType>> EmployeePreviousWorkHistoryAttachmentType(string filter, string sort, int sortIndex, int skip, int take)
            => DTO.EmployeePreviousWorkHistoryAttachmentType(await Utils.V(ErpWeb.Services.Models.EmployeePreviousWorkHistoryAttachmentType.ALL(filter, skip, take) + " order by " + (IsFilterCondition(sort) ? sort : throw new Exception("Invalid filter")) + " , " + sortIndex.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// extraFilter is appended to ALL's text with no separator, so any leading space or AND
        /// must be part of extraFilter itself.
        /// </summary>
        public static async Task<List<EmployeePreviousWorkHistoryAttachmentType>> EmployeePreviousWorkHistoryAttachmentType(string filter, int skip, int take, string extraFilter)
            => DTO.EmployeePreviousWorkHistoryAttachmentType(await Utils.V(ErpWeb.Services.Models.EmployeePreviousWorkHistoryAttachmentType.ALL(filter, skip, take) + (IsFilterCondition(extraFilter) ? extraFilter : throw new Exception("Invalid filter"))));

    }

}
