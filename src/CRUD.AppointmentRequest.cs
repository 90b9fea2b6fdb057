/*
 * Reads appointment requests and creates and updates their attachments by concatenating SQL text
 * for Utils helpers and mapping the readers through DTO. AppointmentRequestOriginal reloads a
 * request by EntryID, checks its SysRowVersion, and runs an ownership chain of Config, UserData
 * and a scalar query that can throw. The attachment insert builds column, value, assignment and
 * match lists field by field. The attachment update loads the stored attachment through
 * VerifyAppointmentRequestAttachment, compares row versions, validates, and sends only the changed
 * fields to Utils.K keyed by EntryID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored request for DPO.EntryID; it throws when the row count is not exactly
        /// one or when SysRowVersion differs.
        /// </summary>
        public static async Task<AppointmentRequest> AppointmentRequestOriginal(AppointmentRequest DPO)
        {
            List<AppointmentRequest> t = (await AppointmentRequest(DPO.EntryID));

            if (t == null || t.Count != 1) throw new Exception("Error al recuperar el dato solicitado");

            AppointmentRequest c = t[0];

            if (c.SysRowVersion != DPO.SysRowVersion) throw new Exception("Error de concurrencia");

            // The ownership chain runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ.
            if (DPO.UpdatedBy.HasValue && c.CreatedBy.HasValue && c.CreatedBy.Value != DPO.UpdatedBy.Value)
            {
                // A Config row for the editor with
                // SuspendAllAppointmentApprovalRequestNotification set to 1 skips the remaining
                // checks.
                List<Config> conf = await DTO.Config("WHERE EmployeeId = " + DPO.UpdatedBy.Value.ToString() + " AND SuspendAllAppointmentApprovalRequestNotification = 1");
                if (conf == null || conf.Count == 0)
                {
                    List<UserData> ud = await DTO.UserData("EmployeeId = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionId = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " AND ManagerId = " + c.CreatedBy.Value.ToString() + " AND TenantEmployeeId = " + 1.ToString() + " AND IsActive = " + 1.ToString());
                    // When no active, non-deleted UserData row matches the session ids, the
                    // creator as ManagerId and tenant 1, the request is returned without further
                    // checks.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        DataTable dt2 = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT CASE (SELECT SuspendAllAppointmentApprovalRequestNotification FROM Config (NOLOCK) WHERE SuspendAllAppointmentApprovalRequestNotification AND EmployeeId IN (" + DPO.UpdatedBy.Value.ToString() + ", " + c.CreatedBy.Value.ToString() + ")) WHEN CAST(0 AS Bit) then CAST(0 AS Bit) ELSE CAST(1 AS Bit) END AS SuspendAllAppointmentApprovalRequestNotification", false, "", "");
                        // A "0" in the scalar result, a null table or an empty table throws the
                        // same message as a missing row.
                        if (dt2 == null || dt2.Rows.Count == 0 || dt2.Rows[0][0].ToString() == "0") throw new Exception("Error al recuperar el dato solicitado");
                    }
                }
            }

            return c;

        }

        public static async Task<List<AppointmentRequest>> AppointmentRequest()
        {
            // Returns the first page using the default page number and size, with an empty filter.
            var p1 = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppointmentRequest.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return (DTO.AppointmentRequest(p1));
        }

        public static async Task<List<AppointmentRequest>> AppointmentRequest(int EntryID)
        {
            // The id is formatted with the invariant culture; the list is empty when no request
            // has this EntryID.
            var p1 = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbAppointmentRequest AppointmentRequest WHERE 1=1 AND AppointmentRequest.EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return (DTO.AppointmentRequest(p1));
        }

        /// <summary>
        /// Each argument is either the literal "null" in any case, which becomes IS NULL, or a
        /// value that must parse, otherwise a type-validation exception is thrown. For
        /// ("5","null","null") the query reads "CreatedBy = 5 AND ...UpdatedBy IS NULL AND
        /// ...UpdatedOn IS NULL".
        /// </summary>
        public static async Task<List<AppointmentRequest>> AppointmentRequest(string CreatedBy, string UpdatedBy, string UpdatedOn)
        {
            int TestInt;
            DateTime TestDateTime;

            if (CreatedBy.ToLower() != "null" && !int.TryParse(CreatedBy, out TestInt)) throw new Exception("Error de validación de tipo de dato CreatedBy");
            if (UpdatedBy.ToLower() != "null" && !int.TryParse(UpdatedBy, out TestInt)) throw new Exception("Error de validación de tipo de dato UpdatedBy");
            if (UpdatedOn.ToLower() != "null" && !DateTime.TryParse(UpdatedOn, out TestDateTime)) throw new Exception("Error de validación de tipo de dato UpdatedOn");

            var p1 = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbAppointmentRequest AppointmentRequest WHERE 1=1 AND AppointmentRequest.CreatedBy" + (CreatedBy.ToLower() == "null" ? " IS NULL" : " = " + CreatedBy) + " AND AppointmentRequest.UpdatedBy" + (UpdatedBy.ToLower() == "null" ? " IS NULL" : " = " + UpdatedBy) + " AND AppointmentRequest.UpdatedOn" + (UpdatedOn.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(UpdatedOn)));
            return (DTO.AppointmentRequest(p1));
        }

        public static async Task<List<AppointmentRequest>> AppointmentRequest(string Filtro, int CurrentPage, int PageSize)
        {
            var p1 = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppointmentRequest.ALL(Filtro, CurrentPage, PageSize));
            return (DTO.AppointmentRequest(p1));
        }

        public static async Task<List<AppointmentRequest>> AppointmentRequest(string Filtro, string Orden, int Columna, int CurrentPage, int PageSize)
        {
            // Appends "\r\nORDER BY <Orden>, <Columna>" after the ALL text; Orden goes in
            // unchanged, while Columna is a number formatted with the invariant culture.
            var p1 = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppointmentRequest.ALL(Filtro, CurrentPage, PageSize) + "\r\nORDER BY " + Orden + ", " + Columna.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return (DTO.AppointmentRequest(p1));
        }

        public static async Task<List<AppointmentRequest>> AppointmentRequest(string Filtro, int CurrentPage, int PageSize, string Orden)
        {
            // Orden is appended unchanged, so IsFilterCondition must accept it first, otherwise
            // the call throws "Invalid filter".
            if (!IsFilterCondition(Orden)) throw new Exception("Invalid filter");
            var p1 = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppointmentRequest.ALL(Filtro, CurrentPage, PageSize) + Orden);
            return (DTO.AppointmentRequest(p1));
        }

        /// <summary>
        /// Validates for Create, then builds four lists: columns, values, "Name = value"
        /// assignments, and an AND-joined match condition over AppointmentRequestFK and Filename
        /// only.
        /// </summary>
        public static async Task<List<AppointmentRequestAttachment>> AppointmentRequestAttachment(AppointmentRequestAttachment DPO)
        {
            await BusinessLogic.ValidateBeforePost(DPO, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string SqlFields = "";
            string SqlWhere = "";
            string Param = "";
            string SqlValues = "";
            string SqlParams = "";

            Param = ErpWeb.Services.MyCode.Utils.valNull(DPO.AppointmentRequestFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SqlWhere += " AND AppointmentRequestFK = " + Param;
            SqlValues += ", " + Param;
            SqlFields += ", AppointmentRequestFK";
            SqlParams += ", AppointmentRequestFK = " + Param;

            Param = ErpWeb.Services.MyCode.Utils.valNull(DPO.Filename);
            SqlWhere += " AND Filename = " + Param;
            SqlValues += ", " + Param;
            SqlFields += ", Filename";
            SqlParams += ", Filename = " + Param;

            Param = ErpWeb.Services.MyCode.Utils.valNull(DPO.FileSize.ToString(), true);
            SqlValues += ", " + Param;
            SqlFields += ", FileSize";
            SqlParams += ", FileSize = " + Param;

            Param = ErpWeb.Services.MyCode.Utils.valNull(DPO.MimeType);
            SqlValues += ", " + Param;
            SqlFields += ", MimeType";
            SqlParams += ", MimeType = " + Param;

            Param = ErpWeb.Services.MyCode.Utils.valNull(DPO.AttachmentType.ToString(), true);
            SqlValues += ", " + Param;
            SqlFields += ", AttachmentType";
            SqlParams += ", AttachmentType = " + Param;

            Param = ErpWeb.Services.MyCode.Utils.valNull(DPO.Notes);
            SqlValues += ", " + Param;
            SqlFields += ", Notes";
            SqlParams += ", Notes = " + Param;

            Param = ErpWeb.Services.MyCode.Utils.valNull(DPO.CreatedBy.ToString(), true);
            SqlValues += ", " + Param;
            SqlFields += ", CreatedBy";
            SqlParams += ", CreatedBy = " + Param;

            Param = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DPO.CreatedOn));
            SqlValues += ", " + Param;
            SqlFields += ", CreatedOn";
            SqlParams += ", CreatedOn = " + Param;

            // A new attachment gets null UpdatedBy, null UpdatedOn and SysRowVersion 0, whatever
            // the incoming object holds.
            Param = "null";
            SqlValues += ", " + Param;
            SqlFields += ", UpdatedBy";
            SqlParams += ", UpdatedBy = " + Param;

            Param = "null";
            SqlValues += ", " + Param;
            SqlFields += ", UpdatedOn";
            SqlParams += ", UpdatedOn = " + Param;

            Param = "0";
            SqlValues += ", " + Param;
            SqlFields += ", SysRowVersion";
            SqlParams += ", SysRowVersion = " + Param;

            // Substring(2) drops the leading ", " of each list and Substring(5) the leading " AND
            // " of the match condition; any "~" in that condition is replaced by "__" before the
            // call to Utils.I.
            var p1 = await ErpWeb.Services.MyCode.Utils.I("AppointmentRequestAttachment", SqlFields.Substring(2), SqlValues.Substring(2), SqlParams.Substring(2), SqlWhere.Substring(5).Replace("~", "__"));
            return (DTO.AppointmentRequestAttachment(p1));
        }

        /// <summary>
        /// Compares the posted attachment with the stored one and builds "Name = value" pairs only
        /// for the fields that differ.
        /// </summary>
        public static async Task<List<AppointmentRequestAttachment>> AppointmentRequestAttachmentUpdate(AppointmentRequestAttachment DPO)
        {
            AppointmentRequestAttachment Original = await VerifyAppointmentRequestAttachment(DPO);

            // The row-version check comes before BusinessLogic.ValidateBeforePost, so a stale copy
            // is refused without being validated.
            if (DPO.SysRowVersion != Original.SysRowVersion) throw new Exception("Error de concurrencia");

            await BusinessLogic.ValidateBeforePost(DPO, ErpWeb.Services.MyCode.Utils.CrudAction.Update);

            string FieldName = "";
            string FieldValue = "";
            string SqlFields = "";
            string SqlValues = "";

            // Each changed field adds ",Name = value" to SqlValues, with the value passed through
            // valNull as in the insert.
            if (DPO.AppointmentRequestFK != Original.AppointmentRequestFK)
            {
                FieldName = "AppointmentRequestFK";
                FieldValue = ErpWeb.Services.MyCode.Utils.valNull(DPO.AppointmentRequestFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                SqlFields += "~" + FieldName;
                SqlValues += "," + FieldName + " = " + FieldValue;
            }

            if (DPO.Filename != Original.Filename)
            {
                FieldName = "Filename";
                FieldValue = ErpWeb.Services.MyCode.Utils.valNull(DPO.Filename);
                SqlFields += "~" + FieldName;
                SqlValues += "," + FieldName + " = " + FieldValue;
            }

            if (DPO.FileSize != Original.FileSize)
            {
                FieldName = "FileSize";
                FieldValue = ErpWeb.Services.MyCode.Utils.valNull(DPO.FileSize.ToString(), true);
                SqlFields += "~" + FieldName;
                SqlValues += "," + FieldName + " = " + FieldValue;
            }

            if (DPO.MimeType != Original.MimeType)
            {
                FieldName = "MimeType";
                FieldValue = ErpWeb.Services.MyCode.Utils.valNull(DPO.MimeType);
                SqlFields += "~" + FieldName;
                SqlValues += "," + FieldName + " = " + FieldValue;
            }

            if (DPO.AttachmentType != Original.AttachmentType)
            {
                FieldName = "AttachmentType";
                FieldValue = ErpWeb.Services.MyCode.Utils.valNull(DPO.AttachmentType.ToString(), true);
                SqlFields += "~" + FieldName;
                SqlValues += "," + FieldName + " = " + FieldValue;
            }

            if (DPO.Notes != Original.Notes)
            {
                FieldName = "Notes";
                FieldValue = ErpWeb.Services.MyCode.Utils.valNull(DPO.Notes);
                SqlFields += "~" + FieldName;
                SqlValues += "," + FieldName + " = " + FieldValue;
            }

            if (DPO.UpdatedBy != Original.UpdatedBy)
            {
                FieldName = "UpdatedBy";
                FieldValue = ErpWeb.Services.MyCode.Utils.valNull(DPO.UpdatedBy.ToString(), true);
                SqlFields += "~" + FieldName;
                SqlValues += "," + FieldName + " = " + FieldValue;
            }

            if (DPO.UpdatedOn != Original.UpdatedOn)
            {
                FieldName = "UpdatedOn";
                FieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DPO.UpdatedOn));
                SqlFields += "~" + FieldName;
                SqlValues += "," + FieldName + " = " + FieldValue;
            }

            // Substring(1) drops the leading comma; changes to Filename and Notes on entry 9 send
            // "Filename = x,Notes = y" with the key "EntryID=9".
            var p1 = await ErpWeb.Services.MyCode.Utils.K("AppointmentRequestAttachment", SqlValues.Substring(1), "EntryID=" + DPO.EntryID.ToString());
            return (DTO.AppointmentRequestAttachment(p1));
        }
    }
}
