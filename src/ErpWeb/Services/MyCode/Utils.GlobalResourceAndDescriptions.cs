using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The SQL null word, upper case, as the delete commands replace "=NULL" with " IS NULL" (CRUD.ChangeOfNameAttachment-ChangeOfNameAttachmentType.cs).</summary>
        public const string NULL = "NULL";

        /// <summary>The IsDeleted value of a new row: not deleted (CRUD.CaseFilingAttachmentType-CaseFilingType.cs).</summary>
        public const string CFN = "0";

        /// <summary>The model name of the TaxAudit search (TaxAudit_Search.cs), as TaxAudit._ModelName.</summary>
        public const string sTableTaxAudit = "TaxAudit";

        /// <summary>
        /// The text of key in the global resource file resourceFile (App_GlobalResources, named with or without its .resx),
        /// as the same callers read it with HttpContext.GetGlobalResourceObject (CRUD.WhtCollection.cs).
        /// </summary>
        public static string GetGlobalResource(string resourceFile, string key)
        {
            string classKey = resourceFile.EndsWith(".resx", StringComparison.OrdinalIgnoreCase)
                ? resourceFile.Substring(0, resourceFile.Length - ".resx".Length)
                : resourceFile;
            return System.Web.HttpContext.GetGlobalResourceObject(classKey, key).ToString();
        }

        /// <summary>
        /// The text of an enum value: its [Description] where it has one, else its name (BusinessLogic.PayerPayeeTrans-WsElvedorApiUploadFile.cs:
        /// "Payment has been " + command.GetDescription().ToLower() + "d").
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null
                : (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }

        /// <summary>The mask the integer entries are written with: digits only (BusinessLogic.VehicleTestAttachment-VehiclesInvolved.cs).</summary>
        public const string IntegerMaskEntry = "0";

        /// <summary>Configuration values of the searches (BillProcess_Search.Criteria.cs).</summary>
        public static class ConfigVariable
        {
            /// <summary>The procedure the searches read their data with.</summary>
            public const string SYSTEM_DATAQUERY = "spSysData";
        }

        /// <summary>
        /// A mobile number as the SMS gateway takes it: the digits only, with a leading '+' kept (spaces, dashes,
        /// dots and brackets taken out) (BusinessLogic.WsNqrAPI-WsNqrRequestTrans.cs).
        /// </summary>
        public static string ReformatMobileNumber(string mobileNumber)
        {
            if (string.IsNullOrWhiteSpace(mobileNumber))
                return "";
            string trimmed = mobileNumber.Trim();
            string digits = new string(trimmed.Where(char.IsDigit).ToArray());
            return trimmed.StartsWith("+", StringComparison.Ordinal) ? "+" + digits : digits;
        }
    }
}
