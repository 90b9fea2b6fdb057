// BusinessLogic members that other files use and no file held.
using System;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using OfficeOpenXml;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>The error of the last job export (BusinessLogic_Job_JobCostWB.cs writes it, with the method's name in front).</summary>
        public string bsErrorMsg;

        /// <summary>
        /// Writes ds to a spreadsheet named docName (one sheet a table, its column names as the first row) in
        /// App_Data/Exports, with xFormat as its extension ("xlsx" when empty); returns the file's path.
        /// </summary>
        public static async Task<string> ExportDataSetIntoExcelSpreadsheet(string docName, DataSet ds, string xFormat)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Exports");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, docName + "." + (string.IsNullOrEmpty(xFormat) ? "xlsx" : xFormat.TrimStart('.')));
            using (var package = new ExcelPackage())
            {
                foreach (DataTable table in ds.Tables)
                    package.Workbook.Worksheets.Add(string.IsNullOrEmpty(table.TableName) ? "Sheet" + (package.Workbook.Worksheets.Count + 1) : table.TableName)
                        .Cells["A1"].LoadFromDataTable(table, true);
                await Task.Run(() => package.SaveAs(new FileInfo(path)));
            }
            return path;
        }

        /// <summary>The signed-in user (the UserData row of the session's UserEntryID; BusinessLogic.InvoiceRequestQuotesProcessing-InvoiceSettlement.cs).</summary>
        static UserData _User
        {
            get
            {
                var users = CRUD.UserData(Convert.ToInt32(Utils.GetSessionValue(Sessions.UserEntryID, "0"))).GetAwaiter().GetResult();
                return users != null && users.Count > 0 ? users[0] : null;
            }
        }
    }
}
