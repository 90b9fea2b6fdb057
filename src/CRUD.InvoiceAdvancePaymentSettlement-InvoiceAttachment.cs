using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.InvoiceAdvancePayment-InvoiceAdvancePaymentSettlement.cs
        public async static Task<List<InvoiceAdvancePaymentSettlement>> InvoiceAdvancePaymentSettlement(int orderByColumn)
        {
            SqlDataReader sqlDataReader = await MyCode.Utils.V("SELECT * FROM InvoiceAdvancePaymentSettlements iaps ORDER BY " + orderByColumn.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceAdvancePaymentSettlement(sqlDataReader);
        }
        #endif

        public async static Task<List<InvoiceAdvancePaymentSettlement>> InvoiceAdvancePaymentSettlement(string columnName, string value)
        {
            if (columnName.ToLower() != "null")
            {
                int num;
                if (!int.TryParse(columnName, out num))
                {
                    throw new Exception("Column Name Not Allowed!");
                }
            }

            if (value.ToLower() != "null")
            {
                int num;
                if (!int.TryParse(value, out num))
                {
                    throw new Exception("String Value Not Allowed!");
                }
            }

            SqlDataReader sqlDataReader = await MyCode.Utils.V("SELECT * FROM InvoiceAdvancePaymentSettlements iaps WHERE " + columnName + "=" + value);
            return DTO.InvoiceAdvancePaymentSettlement(sqlDataReader);
        }

        public async static Task<List<InvoiceAdvancePaymentSettlement>> InvoiceAdvancePaymentSettlement(string parameters, int currentPage, int pageSize, string orderBy)
        {
            if (!string.IsNullOrEmpty(orderBy) && !Regex.IsMatch(orderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("Order By Not Allowed!");
            }

            SqlDataReader sqlDataReader = await MyCode.Utils.V(Models.InvoiceAdvancePaymentSettlement.ALL(parameters, currentPage, pageSize) + orderBy);
            return DTO.InvoiceAdvancePaymentSettlement(sqlDataReader);
        }

        public async static Task<List<InvoiceAdvancePaymentSettlement>> InvoiceAdvancePaymentSettlement(string parameters, string columnName, int value, int currentPage, int pageSize)
        {
            if (!string.IsNullOrEmpty(columnName) && !Regex.IsMatch(columnName, @"^[\w\.\[\]]+$"))
            {
                throw new Exception("Column Name Not Allowed!");
            }

            SqlDataReader sqlDataReader = await MyCode.Utils.V(Models.InvoiceAdvancePaymentSettlement.ALL(parameters, currentPage, pageSize) + " AND " + columnName + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceAdvancePaymentSettlement(sqlDataReader);
        }

        public async static Task<List<InvoiceAdvancePaymentSettlement>> InvoiceAdvancePaymentSettlement(string parameters, int currentPage, int pageSize)
        {
            SqlDataReader sqlDataReader = await MyCode.Utils.V(Models.InvoiceAdvancePaymentSettlement.ALL(parameters, currentPage, pageSize));
            return DTO.InvoiceAdvancePaymentSettlement(sqlDataReader);
        }

        public async static Task<List<InvoiceAttachment>> InvoiceAttachment(InvoiceAttachment invoiceAttachment)
        {
            await BusinessLogic.ValidateBeforePost(invoiceAttachment, MyCode.Utils.CrudAction.Create);
            string columnNames = "";
            string value = "";
            string strVal = "";
            string colName = "";
            string setValues = "";
            checked
            {
                strVal = MyCode.Utils.valNull(invoiceAttachment.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
                value = value + " AND InvoiceFK = " + strVal;
                colName = colName + ", " + strVal;
                columnNames += ",InvoiceFK";
                setValues = setValues + ",InvoiceFK = " + strVal;
                strVal = MyCode.Utils.valNull(invoiceAttachment.Filename);
                value = value + " AND Filename = " + strVal;
                colName = colName + ", " + strVal;
                columnNames += ",Filename";
                setValues = setValues + ",Filename = " + strVal;
                strVal = MyCode.Utils.valNull(invoiceAttachment.FileSize.ToString(), true);
                colName = colName + ", " + strVal;
                columnNames += ",FileSize";
                setValues = setValues + ",FileSize = " + strVal;
                strVal = MyCode.Utils.valNull(invoiceAttachment.MimeType);
                colName = colName + ", " + strVal;
                columnNames += ",MimeType";
                setValues = setValues + ",MimeType = " + strVal;
                strVal = MyCode.Utils.valNull(invoiceAttachment.Notes);
                colName = colName + ", " + strVal;
                columnNames += ",Notes";
                setValues = setValues + ",Notes = " + strVal;
                strVal = MyCode.Utils.valNull(invoiceAttachment.AttachmentType.ToString(), true);
                colName = colName + ", " + strVal;
                columnNames += ",AttachmentType";
                setValues = setValues + ",AttachmentType = " + strVal;
                strVal = MyCode.Utils.valNull(invoiceAttachment.CreatedBy.ToString(), true);
                colName = colName + ", " + strVal;
                columnNames += ",CreatedBy";
                setValues = setValues + ",CreatedBy = " + strVal;
                strVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(invoiceAttachment.CreatedOn));
                colName = colName + ", " + strVal;
                columnNames += ",CreatedOn";
                setValues = setValues + ",CreatedOn = " + strVal;
                strVal = "null";
                colName = colName + ", " + strVal;
                columnNames += ",UpdatedBy";
                setValues = setValues + ",UpdatedBy = " + strVal;
                strVal = "null";
                colName = colName + ", " + strVal;
                columnNames += ",UpdatedOn";
                setValues = setValues + ",UpdatedOn = " + strVal;
                strVal = "0";
                colName = colName + ", " + strVal;
                columnNames += ",IsDeleted";
                setValues = setValues + ",IsDeleted = " + strVal;
                return DTO.InvoiceAttachment(await MyCode.Utils.I("InvoiceAttachments", columnNames.Substring(1), colName.Substring(2), setValues.Substring(1), value.Substring(5).Replace("',", "','")));
            }
        }

        public async static Task<List<InvoiceAttachment>> InvoiceAttachment(InvoiceAttachment invoiceAttachment, InvoiceAttachment original_InvoiceAttachment)
        {
            await BusinessLogic.ValidateBeforePost(invoiceAttachment, MyCode.Utils.CrudAction.Edit);
            string columnNames = "";
            string value = "";
            string text = "";
            string value2 = "";
            checked
            {
                InvoiceAttachment invoiceAttachment2 = await CRUD.GetOriginalData(invoiceAttachment);
                text = MyCode.Utils.valNull(invoiceAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
                value = value + ",[EntryID] = " + text;
                text = MyCode.Utils.valNull(invoiceAttachment.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
                value2 = MyCode.Utils.valNull(invoiceAttachment2.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
                if (text != value2)
                {
                    columnNames += ",InvoiceFK = " + text;
                }
                text = MyCode.Utils.valNull(invoiceAttachment.Filename);
                value2 = MyCode.Utils.valNull(invoiceAttachment2.Filename);
                if (text != value2)
                {
                    columnNames += ",Filename = " + text;
                }
                text = MyCode.Utils.valNull(invoiceAttachment.FileSize.ToString(), true);
                value2 = MyCode.Utils.valNull(invoiceAttachment2.FileSize.ToString(), true);
                if (text != value2)
                {
                    columnNames += ",FileSize = " + text;
                }
                text = MyCode.Utils.valNull(invoiceAttachment.MimeType);
                value2 = MyCode.Utils.valNull(invoiceAttachment2.MimeType);
                if (text != value2)
                {
                    columnNames += ",MimeType = " + text;
                }
                text = MyCode.Utils.valNull(invoiceAttachment.Notes);
                value2 = MyCode.Utils.valNull(invoiceAttachment2.Notes);
                if (text != value2)
                {
                    columnNames += ",Notes = " + text;
                }
                text = MyCode.Utils.valNull(invoiceAttachment.AttachmentType.ToString(), true);
                value2 = MyCode.Utils.valNull(invoiceAttachment2.AttachmentType.ToString(), true);
                if (text != value2)
                {
                    columnNames += ",AttachmentType = " + text;
                }
                text = MyCode.Utils.valNull(invoiceAttachment.UpdatedBy.ToString(), true);
                value2 = MyCode.Utils.valNull(invoiceAttachment2.UpdatedBy.ToString(), true);
                if (text != value2)
                {
                    columnNames += ",UpdatedBy = " + text;
                }
                text = MyCode.Utils.valNull(MyCode.Utils.ToDateString(invoiceAttachment.UpdatedOn));
                value2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(invoiceAttachment2.UpdatedOn));
                if (text != value2)
                {
                    columnNames += ",UpdatedOn = " + text;
                }
                text = MyCode.Utils.valNull(invoiceAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                value2 = MyCode.Utils.valNull(invoiceAttachment2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (text != value2)
                {
                    columnNames += ",IsDeleted = " + text;
                }
                List<InvoiceAttachment> result;
                if (columnNames == "")
                {
                    result = null;
                }
                else
                {
                    SqlDataReader sqlDataReader = await MyCode.Utils.K("InvoiceAttachments", columnNames.Substring(1), value.Substring(1).Replace("',", "','"));
                    result = DTO.InvoiceAttachment(sqlDataReader);
                }
                return result;
            }
        }

        public async static Task<int> InvoiceAttachment(InvoiceAttachment invoiceAttachment, bool isDeleted)
        {
            await BusinessLogic.ValidateBeforePost(invoiceAttachment, MyCode.Utils.CrudAction.Delete);
            string columnNames = "";
            string value = "";
            InvoiceAttachment original_InvoiceAttachment = await CRUD.GetOriginalData(invoiceAttachment);
            value = invoiceAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
            {
                value = "null";
            }
            columnNames += ",[EntryID] = " + value;
            return await MyCode.Utils.M("InvoiceAttachments", columnNames.Substring(1).Replace("',", "','"));
        }

        private async static Task<InvoiceAttachment> GetOriginalData(InvoiceAttachment invoiceAttachment)
        {
            return (await CRUD.InvoiceAttachment("EntryID", invoiceAttachment.EntryID, 1)).FirstOrDefault();
        }
    }
}
