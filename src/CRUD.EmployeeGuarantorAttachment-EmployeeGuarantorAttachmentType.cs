/*
 * Reads guarantor attachments and creates, edits and deletes guarantor attachment types, building
 * every statement as SQL text. Reads turn caller input into a query or an EXEC of
 * employeeGuarantorAttachmentEntryPoint, first checking the parts that are spliced in raw, and
 * then map the reader through DTO.EmployeeGuarantorAttachment. Each write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. It then builds comma-prefixed
 * column and value fragments, trims the leading separator and passes the result to
 * ExecuteEntryPointPost, ExecuteEntryPointPut or M. Edit and delete load the stored type through
 * GetEmployeeGuarantorAttachmentType before they write.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Routing;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// pTaskID goes into the EXEC text unquoted, so it must parse as an int or equal
        /// Literals.Null after lowercasing. Remarks is quoted by SingleQuotesExceptNull and may be
        /// at most 250 characters unless it is the null marker. A C# null for either argument
        /// throws NullReferenceException at ToLower. Example: pTaskID "17" with Remarks "ok"
        /// passes, while "17a" throws "Task ID must be numeric value".
        /// </summary>
        public static async Task<List<EmployeeGuarantorAttachment>> EmployeeGuarantorAttachment(string pTaskID, string Remarks)
        {
            List<EmployeeGuarantorAttachment> V = null;
            int taskID = 0;


            if (pTaskID.ToLower() != ErpWeb.Services.Models.Literals.Null && !int.TryParse(pTaskID, out taskID))
            {
                throw new Exception("Task ID must be numeric value");
            }

            if (Remarks.ToLower() != ErpWeb.Services.Models.Literals.Null && Remarks.Length > 250)
            {
                throw new Exception("Invalid remarks length");
            }


            SqlDataReader dataReader = await MyCode.Utils.V(" EXEC employeeGuarantorAttachmentEntryPoint "
                + " @taskID=" + pTaskID + ", @remarks=" + MyCode.Utils.SingleQuotesExceptNull(Remarks));
            V = DTO.EmployeeGuarantorAttachment(dataReader);

            return V;
        }

        /// <summary>
        /// Passes L, M and N to ALL unchanged and maps whatever rows come back; nothing is checked
        /// here.
        /// </summary>
        public static async Task<List<EmployeeGuarantorAttachment>> EmployeeGuarantorAttachment(string L, int M, int N)
        {
            List<EmployeeGuarantorAttachment> V = null;
            SqlDataReader dataReader = await MyCode.Utils.V(Models.EmployeeGuarantorAttachment.ALL(L, M, N));
            V = DTO.EmployeeGuarantorAttachment(dataReader);

            return V;
        }

        public static async Task<List<EmployeeGuarantorAttachment>> EmployeeGuarantorAttachment(string L, string taskID, int id, int M, int N)
        {
            List<EmployeeGuarantorAttachment> V = null;
            int parsedTaskID = 0;

            // taskID is written into the WHERE clause unquoted, so it gets the same check as in
            // the EXEC overload: an int that int.TryParse accepts, or the Literals.Null marker.
            if (taskID.ToLower() != ErpWeb.Services.Models.Literals.Null && !int.TryParse(taskID, out parsedTaskID))
            {
                throw new Exception("Task ID must be numeric value");
            }

            SqlDataReader dataReader = await MyCode.Utils.V(Models.EmployeeGuarantorAttachment.ALL(L, M, N) + " WHERE taskID = " + taskID + ";" +
                id);
            V = DTO.EmployeeGuarantorAttachment(dataReader);

            return V;
        }

        public static async Task<List<EmployeeGuarantorAttachment>> EmployeeGuarantorAttachment(string taskID, int pageNumber, int rowspPage, string VNumber)
        {
            // VNumber is appended right after the ALL text with no separator, so it must pass
            // IsFilterCondition and must bring its own leading keyword and space.
            if (!IsFilterCondition(VNumber)) throw new Exception("Invalid filter");
            List<EmployeeGuarantorAttachment> V = null;
            SqlDataReader dataReader = await MyCode.Utils.V(Models.EmployeeGuarantorAttachment.ALL(taskID, pageNumber, rowspPage) +
                VNumber);
            V = DTO.EmployeeGuarantorAttachment(dataReader);

            return V;
        }

        public static async Task<List<EmployeeGuarantorAttachmentType>> PostEmployeeGuarantorAttachmentType(EmployeeGuarantorAttachmentType e)
        {
            // Validation runs before any SQL is built, so a rejected entity throws before the
            // database is called.
            await BusinessLogic.ValidateBeforePost(e, MyCode.Utils.CrudAction.Create);

            List<EmployeeGuarantorAttachmentType> V = null;
            // CN collects column names, T the rendered values in the same order, and F "column =
            // value" pairs; every piece starts with ", " and Substring(2) later strips the first
            // one. Example: after two steps CN is ", employeeGuarantorAttachmentTypeName,
            // isRequired" and is sent without its first ", ".
            string CN = "", CV = "", P = "", T = "", F = "";

            P = MyCode.Utils.valNull(e.EmployeeGuarantorAttachmentTypeName);
            CV += ", '" + P;
            T += ", " + P;
            CN += ", employeeGuarantorAttachmentTypeName";
            F += ", employeeGuarantorAttachmentTypeName = " + P;

            // Numeric and boolean values use valNull with the true flag, while text and dates use
            // the one-argument form; the edit path renders the same way, so stored and incoming
            // values compare alike.
            P = MyCode.Utils.valNull(e.IsRequired.ToString(), true);
            T += ", " + P;
            CN += ", isRequired";
            F += ", isRequired = " + P;

            P = MyCode.Utils.valNull(e.CreatedBy.ToString(), true);
            T += ", " + P;
            CN += ", createdBy";
            F += ", createdBy = " + P;

            P = MyCode.Utils.valNull(MyCode.Utils.ToDateString(e.CreatedOn));
            T += ", " + P;
            CN += ", createdOn";
            F += ", createdOn = " + P;

            // A new type is always written with updatedBy and updatedOn set to Literals.Null and
            // isDeleted set to Literals.Zero, whatever the entity holds.
            P = Literals.Null;
            T += ", " + P;
            CN += ", updatedBy";
            F += ", updatedBy = " + P;

            P = Literals.Null;
            T += ", " + P;
            CN += ", updatedOn";
            F += ", updatedOn = " + P;

            P = Literals.Zero;
            T += ", " + P;
            CN += ", isDeleted";
            F += ", isDeleted = " + P;

            SqlDataReader dataReader = await MyCode.Utils.ExecuteEntryPointPost("employeeGuarantorAttachmentTypeEntryPoint",
                CN.Substring(2),
                T.Substring(2),
                F.Substring(2),
                CV.Substring(5).Replace(", 0, null)", ", -1, GETDATE())"));
            V = DTO.EmployeeGuarantorAttachmentType(dataReader);

            return V;
        }

        public static async Task<List<EmployeeGuarantorAttachmentType>> PutEmployeeGuarantorAttachmentType(EmployeeGuarantorAttachmentType e)
        {
            await BusinessLogic.ValidateBeforePost(e, MyCode.Utils.CrudAction.Edit);

            List<EmployeeGuarantorAttachmentType> V = null;
            string CC = "", F = "", p = "", c = "";

            // The stored copy is the baseline for change detection: each field below is rendered
            // the same way for the incoming and the stored object and is written only when the two
            // strings differ.
            EmployeeGuarantorAttachmentType c1 = await GetEmployeeGuarantorAttachmentType(e);
            EmployeeGuarantorAttachmentType c2 = c1;
            c1 = null;

            p = MyCode.Utils.valNull(e.EntryID.ToString(), true);
            CC = CC + ", entryID = " + p;

            p = MyCode.Utils.valNull(e.EmployeeGuarantorAttachmentTypeName);
            c = MyCode.Utils.valNull(c2.EmployeeGuarantorAttachmentTypeName);
            // Example: if only IsRequired changed, F ends up as "isRequired = " plus its rendered
            // value once the leading ", " is trimmed.
            if (p != c) F = F + ", employeeGuarantorAttachmentTypeName = " + p;

            p = MyCode.Utils.valNull(e.IsRequired.ToString(), true);
            c = MyCode.Utils.valNull(c2.IsRequired.ToString(), true);
            if (p != c) F = F + ", isRequired = " + p;

            p = MyCode.Utils.valNull(e.UpdatedBy.ToString(), true);
            c = MyCode.Utils.valNull(c2.UpdatedBy.ToString(), true);
            if (p != c) F = F + ", updatedBy = " + p;

            p = MyCode.Utils.valNull(MyCode.Utils.ToDateString(e.UpdatedOn));
            c = MyCode.Utils.valNull(MyCode.Utils.ToDateString(c2.UpdatedOn));
            if (p != c) F = F + ", updatedOn = " + p;

            p = MyCode.Utils.valNull(e.IsDeleted.ToString(), true);
            c = MyCode.Utils.valNull(c2.IsDeleted.ToString(), true);
            if (p != c) F = F + ", isDeleted = " + p;

            // When no field differs, null is returned and no statement runs, so null here means
            // nothing changed rather than an error.
            if (F == "")
                return null;

            SqlDataReader dataReader = await MyCode.Utils.ExecuteEntryPointPut("employeeGuarantorAttachmentTypeEntryPoint",
                F.Substring(2),
                CC.Substring(2).Replace(", 0, null)", ", -1, GETDATE())"));
            V = DTO.EmployeeGuarantorAttachmentType(dataReader);

            return V;
        }

        public static async Task<int> DeleteEmployeeGuarantorAttachmentType(EmployeeGuarantorAttachmentType e)
        {
            await BusinessLogic.ValidateBeforePost(e, MyCode.Utils.CrudAction.Delete);

            int V = 0;
            string L = "", id = "";
            EmployeeGuarantorAttachmentType c = await GetEmployeeGuarantorAttachmentType(e);

            EmployeeGuarantorAttachmentType c2 = c;
            c = null;

            // If EntryID renders as an empty string, the key falls back to Literals.Null; the
            // "entryID = value" text is what M receives.
            id = e.EntryID.ToString();
            if (string.IsNullOrEmpty(id))
            {
                id = Literals.Null;
            }

            L = L + ", entryID = " + id;

            V = await MyCode.Utils.M("employeeGuarantorAttachmentTypeEntryPoint",
                L.Substring(2).Replace(", 0, null)", ", -1, GETDATE())"));

            return V;
        }
        
    }
}
