/*
 * Read-only lookups for OnlineJobReport. Each one builds SQL text, runs it through V and maps the
 * reader with DTO.OnlineJobReport. Paged reads go through OnlineJobReport.ALL, and the
 * item-and-date read validates both inputs before calling the OnlineJobReportS procedure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<OnlineJobReport>> OnlineJobReport()
        {
            string sSQL = ErpWeb.Services.Models.OnlineJobReport.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault);

            var ER = await V(sSQL);

            return DTO.OnlineJobReport(ER);
        }
        public static async Task<List<OnlineJobReport>> OnlineJobReport(int iEntryID)
        {
            string sSQL = @"SELECT * FROM OnlineJobReport WHERE EntryID = " + iEntryID.ToString(CultureInfo.InvariantCulture);

            var ER = await V(sSQL);

            return DTO.OnlineJobReport(ER);
        }
        public static async Task<List<OnlineJobReport>> OnlineJobReportByItemDate(string sItemID, string sDate)
        {
            int iItemID;
            DateTime dDate;
            string sItemValue = "null";
            string sDateValue = "null";

            // Either argument may be "null" in any letter case, which passes a literal null to the
            // procedure. For example, ("17", "NULL") runs "EXEC OnlineJobReportS @OnlineJobItemFK
            // = 17, @ReportDate = null".
            if (sItemID.ToLower() != "null")
            {
                if (!int.TryParse(sItemID, out iItemID))
                {
                    throw new Exception("CRUD.OnlineJobReport : the item id is not a valid number");
                }
                sItemValue = iItemID.ToString(CultureInfo.InvariantCulture);
            }
            if (sDate.ToLower() != "null")
            {
                if (!DateTime.TryParse(sDate, out dDate))
                {
                    throw new Exception("CRUD.OnlineJobReport : the date is not a valid date");
                }
                // DateTime.TryParse reads the input with the current culture, but the fixed
                // invariant format writes the same timestamp text whatever that culture is.
                sDateValue = "'" + dDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }

            string sSQL = "EXEC OnlineJobReportS @OnlineJobItemFK = " + sItemValue + ", @ReportDate = " + sDateValue;

            var ER = await V(sSQL);

            return DTO.OnlineJobReport(ER);
        }
        /// <summary>
        /// A three-argument call selects this overload rather than the one taking sSuffix. Omitted
        /// arguments send -1 and 25 to ALL.
        /// </summary>
        public static async Task<List<OnlineJobReport>> OnlineJobReport(string sWhere, int iPage = -1, int iPageSize = 25)
        {
            string sSQL = ErpWeb.Services.Models.OnlineJobReport.ALL(sWhere, iPage, iPageSize);

            var ER = await V(sSQL);

            return DTO.OnlineJobReport(ER);
        }
        public static async Task<List<OnlineJobReport>> OnlineJobReportByField(string sWhere, string sField, int iValue, int iPage = -1, int iPageSize = 25)
        {
            // sField is spliced into the SQL, so it must pass IsColumnName first. Otherwise an
            // ArgumentException naming sField is thrown and no query runs.
            if (!IsColumnName(sField)) throw new ArgumentException("Invalid column name.", nameof(sField));
            string sSQL = ErpWeb.Services.Models.OnlineJobReport.ALL(sWhere, iPage, iPageSize) + " AND " + sField + " = " + iValue.ToString(CultureInfo.InvariantCulture);

            var ER = await V(sSQL);

            return DTO.OnlineJobReport(ER);
        }
        public static async Task<List<OnlineJobReport>> OnlineJobReport(string sWhere, int iPage, int iPageSize, string sSuffix)
        {
            // sSuffix is appended verbatim after the paged ALL text.
            string sSQL = ErpWeb.Services.Models.OnlineJobReport.ALL(sWhere, iPage, iPageSize) + sSuffix;

            var ER = await V(sSQL);

            return DTO.OnlineJobReport(ER);
        }
    }
}
