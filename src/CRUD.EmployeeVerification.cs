/*
 * Reads employee verification rows and writes employee verification attachments. Each
 * FetchCustomersAsync overload builds SQL text from EmployeeVerification.ALL or OTWB.B fragments,
 * sends it to Utils.V and maps the reader through DTO.EmployeeVerification. Before caller text is
 * appended it is checked by parsing, by IsFilterCondition or by character filtering; paging values
 * are not checked. CreateAsync and UpdateAsync call BusinessLogic.ValidateBeforePost. UpdateAsync
 * and DeleteAsync reload the stored row through EmployeeVerificationAttachment_Load for its
 * version and access checks, and DeleteAsync finishes in EmployeeVerificationAttachment_Verify.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Default page of verifications, from ALL with an empty match and the Utils page defaults.
        /// </summary>
        public static async Task<List<EmployeeVerification>> FetchCustomersAsync()
        {
            SqlDataReader dr = await Utils.V(EmployeeVerification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<EmployeeVerification> data = DTO.EmployeeVerification(dr);
            return data;
        }

        /// <summary>
        /// Key lookup: the id is appended after a fragment as an invariant-culture integer.
        /// </summary>
        public static async Task<List<EmployeeVerification>> FetchCustomersAsync(int employeeVerificationId)
        {
            SqlDataReader dr = await Utils.V( OTWB.B(2040839) + employeeVerificationId.ToString(CultureInfo.InvariantCulture) );
            List<EmployeeVerification> data = DTO.EmployeeVerification(dr);
            return data;
        }

        /// <summary>
        /// Each argument must either equal the OTWB.B(1525) fragment ignoring case or parse: match
        /// and employeeVerificationId as int, and expirationDate as a DateTime under the current
        /// culture. For example, "12" passes and "12a" throws. A null argument throws at ToLower.
        /// </summary>
        public static async Task<List<EmployeeVerification>> FetchCustomersAsync(string match , string employeeVerificationId , string expirationDate )
        {
            if (match.ToLower() != OTWB.B(1525) && !int.TryParse(match, out int _n))
                { throw new Exception(OTWB.B(1521893)); }
            if (employeeVerificationId.ToLower() != OTWB.B(1525) && !int.TryParse(employeeVerificationId, out int _n2))
                { throw new Exception(OTWB.B(2040966)); }
            if (expirationDate.ToLower() != OTWB.B(1525) && !DateTime.TryParse(expirationDate, out DateTime _dt))
                { throw new Exception(OTWB.B(2041051)); }

            // The checked strings are appended as the caller passed them, not re-formatted from
            // the parsed values.
            SqlDataReader dr = await Utils.V(OTWB.B(2041136) + match + OTWB.B(2040348) + employeeVerificationId + OTWB.B(2040453) + expirationDate);
            List<EmployeeVerification> data = DTO.EmployeeVerification(dr);
            return data;
        }

        /// <summary>
        /// fieldName keeps only letters, digits, '_', '.', '[' and ']', so "Emp ID;--" becomes
        /// "EmpID". A null fieldName stays null and adds nothing when concatenated.
        /// </summary>
        public static async Task<List<EmployeeVerification>> FetchCustomersAsync64(string match, string fieldName, int fieldValue, int PageNumber = 1, int RowsOfPage = 25)
        {
            string safeFieldName = fieldName == null ? null : new string(fieldName.Where(c => char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '[' || c == ']').ToArray());
            // The filtered name and the invariant-culture value are placed between two fragments
            // after the paged ALL text.
            SqlDataReader dr = await Utils.V(EmployeeVerification.ALL(match, PageNumber, RowsOfPage) + OTWB.B(1493668) + safeFieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            List<EmployeeVerification> data = DTO.EmployeeVerification(dr);
            return data;
        }

        /// <summary>
        /// Paged read; PageNumber defaults to 1 and RowsOfPage to 25 when they are left out.
        /// </summary>
        public static async Task<List<EmployeeVerification>> FetchCustomersAsync(string match, int PageNumber = 1, int RowsOfPage = 25)
        {
            SqlDataReader dr = await Utils.V(EmployeeVerification.ALL(match, PageNumber, RowsOfPage));
            List<EmployeeVerification> data = DTO.EmployeeVerification(dr);
            return data;
        }

        /// <summary>
        /// sqlFilter is appended directly after the ALL text once IsFilterCondition accepts it;
        /// otherwise "Invalid filter" is thrown before any query.
        /// </summary>
        public static async Task<List<EmployeeVerification>> FetchCustomersAsync(string match, int PageNumber, int RowsOfPage, string sqlFilter)
        {
            if (!IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(EmployeeVerification.ALL(match, PageNumber, RowsOfPage) + sqlFilter);
            List<EmployeeVerification> data = DTO.EmployeeVerification(dr);
            return data;
        }

        /// <summary>
        /// Inserts one attachment, validating before any string is built. Per column four strings
        /// grow and reach Utils.I in this order: sDebugInfo, sDebugValues, sValues, then sFields as
        /// the condition. Only EmployeeVerificationFK and Filename feed sFields.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachment>> CreateAsync(EmployeeVerificationAttachment employeeverificationattachment)
        {
            string sFields = "", sValues = "", sValue = "", sDebugInfo = "", sDebugValues = "";

            await BusinessLogic.ValidateBeforePost(employeeverificationattachment, Utils.CrudAction.Create);

            sValue = Utils.valNull(employeeverificationattachment.EmployeeVerificationFK.ToString(CultureInfo.InvariantCulture), true);
            sFields += OTWB.B(2041270) + sValue;
            sDebugValues += OTWB.B(2226) + sValue;
            sDebugInfo += OTWB.B(2041331);
            sValues += OTWB.B(2041380) + sValue;

            sValue = Utils.valNull(employeeverificationattachment.Filename);
            sFields += OTWB.B(1510186) + sValue;
            sDebugValues += OTWB.B(2226) + sValue;
            sDebugInfo += OTWB.B(1510219);
            sValues += OTWB.B(1510240) + sValue;

            // FileSize, AttachmentType and CreatedBy pass true as valNull's second argument;
            // CreatedOn is formatted by Utils.ToDateString first.
            sValue = Utils.valNull(employeeverificationattachment.FileSize.ToString(), true);
            sDebugValues += OTWB.B(2226) + sValue;
            sDebugInfo += OTWB.B(1510267);
            sValues += OTWB.B(1510288) + sValue;

            sValue = Utils.valNull(employeeverificationattachment.MimeType);
            sDebugValues += OTWB.B(2226) + sValue;
            sDebugInfo += OTWB.B(1510315);
            sValues += OTWB.B(1510336) + sValue;

            sValue = Utils.valNull(employeeverificationattachment.Notes);
            sDebugValues += OTWB.B(2226) + sValue;
            sDebugInfo += OTWB.B(1493949);
            sValues += OTWB.B(1493964) + sValue;

            sValue = Utils.valNull(employeeverificationattachment.AttachmentType.ToString(), true);
            sDebugValues += OTWB.B(2226) + sValue;
            sDebugInfo += OTWB.B(1510363);
            sValues += OTWB.B(1510396) + sValue;

            sValue = Utils.valNull(employeeverificationattachment.CreatedBy.ToString(), true);
            sDebugValues += OTWB.B(2226) + sValue;
            sDebugInfo += OTWB.B(1492285);
            sValues += OTWB.B(1492308) + sValue;

            sValue = Utils.valNull(Utils.ToDateString(employeeverificationattachment.CreatedOn));
            sDebugValues += OTWB.B(2226) + sValue;
            sDebugInfo += OTWB.B(1492337);
            sValues += OTWB.B(1492360) + sValue;

            // The last three columns take fixed fragments, the same column fragments that
            // UpdateAsync pairs with UpdatedBy, UpdatedOn and IsDeleted, so the entity's own
            // values for those are not inserted.
            sValue = OTWB.B(1525);
            sDebugValues += OTWB.B(2226) + sValue;
            sDebugInfo += OTWB.B(1492389);
            sValues += OTWB.B(1492412) + sValue;

            sValue = OTWB.B(1525);
            sDebugValues += OTWB.B(2226) + sValue;
            sDebugInfo += OTWB.B(1492441);
            sValues += OTWB.B(1492464) + sValue;

            sValue = OTWB.B(1534);
            sDebugValues += OTWB.B(2226) + sValue;
            sDebugInfo += OTWB.B(1492493);
            sValues += OTWB.B(1492516) + sValue;

            // Every string had content appended above, so the Substring calls always find enough
            // characters. They drop two leading characters from each list and five from the
            // condition.
            SqlDataReader DataReader = await Utils.I(
                OTWB.B(2041435), sDebugInfo.Substring(2),
                sDebugValues.Substring(2),
                sValues.Substring(2), sFields.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))
                );
            List<EmployeeVerificationAttachment> data = DTO.EmployeeVerificationAttachment(DataReader);
            return data;
        }

        /// <summary>
        /// Updates only the changed columns. EmployeeVerificationAttachment_Load throws on a
        /// missing row, a SysRowVersion mismatch or a refused access check, so no update is sent
        /// for stale data. Here sDebugInfo collects the column and value pairs, and sConditions the
        /// key.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachment>> UpdateAsync(EmployeeVerificationAttachment employeeverificationattachment)
        {
            string sValueTemp = "", sValueOld = "", sDebugInfo = "", sConditions = "";
            EmployeeVerificationAttachment OldRecord, p;

            await BusinessLogic.ValidateBeforePost(employeeverificationattachment, Utils.CrudAction.Edit);

            OldRecord = await EmployeeVerificationAttachment_Load(employeeverificationattachment);

            p = OldRecord;
            OldRecord = null;

            // The EntryID condition is built before any column, so sConditions is never empty when
            // Substring(5) runs.
            sValueTemp = Utils.valNull(employeeverificationattachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sConditions += OTWB.B(1492638) + sValueTemp;

            // Both values go through the same formatting before comparison. For example, Filename
            // "a.pdf" sent and stored is skipped, while "b.pdf" sent adds that pair.
            sValueTemp = Utils.valNull(employeeverificationattachment.EmployeeVerificationFK.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(p.EmployeeVerificationFK.ToString(CultureInfo.InvariantCulture), true);
            if (sValueTemp != sValueOld) sDebugInfo += OTWB.B(2041380) + sValueTemp;

            sValueTemp = Utils.valNull(employeeverificationattachment.Filename);
            sValueOld = Utils.valNull(p.Filename);
            if (sValueTemp != sValueOld) sDebugInfo += OTWB.B(1510240) + sValueTemp;

            sValueTemp = Utils.valNull(employeeverificationattachment.FileSize.ToString(), true);
            sValueOld = Utils.valNull(p.FileSize.ToString(), true);
            if (sValueTemp != sValueOld) sDebugInfo += OTWB.B(1510288) + sValueTemp;

            sValueTemp = Utils.valNull(employeeverificationattachment.MimeType);
            sValueOld = Utils.valNull(p.MimeType);
            if (sValueTemp != sValueOld) sDebugInfo += OTWB.B(1510336) + sValueTemp;

            sValueTemp = Utils.valNull(employeeverificationattachment.Notes);
            sValueOld = Utils.valNull(p.Notes);
            if (sValueTemp != sValueOld) sDebugInfo += OTWB.B(1493964) + sValueTemp;

            sValueTemp = Utils.valNull(employeeverificationattachment.AttachmentType.ToString(), true);
            sValueOld = Utils.valNull(p.AttachmentType.ToString(), true);
            if (sValueTemp != sValueOld) sDebugInfo += OTWB.B(1510396) + sValueTemp;

            // CreatedBy and CreatedOn are not compared at all, so an update never changes them.
            sValueTemp = Utils.valNull(employeeverificationattachment.UpdatedBy.ToString(), true);
            sValueOld = Utils.valNull(p.UpdatedBy.ToString(), true);
            if (sValueTemp != sValueOld) sDebugInfo += OTWB.B(1492412) + sValueTemp;

            sValueTemp = Utils.valNull(Utils.ToDateString(employeeverificationattachment.UpdatedOn));
            sValueOld = Utils.valNull(Utils.ToDateString(p.UpdatedOn));
            if (sValueTemp != sValueOld) sDebugInfo += OTWB.B(1492464) + sValueTemp;

            sValueTemp = Utils.valNull(employeeverificationattachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sValueTemp != sValueOld) sDebugInfo += OTWB.B(1492516) + sValueTemp;


            // When no column changed, null is returned without calling Utils.K, so callers must
            // handle a null list.
            if (sDebugInfo == "") { return null; }

            SqlDataReader DataReader = await Utils.K(OTWB.B(2041435), sDebugInfo.Substring(2),
                sConditions.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            List<EmployeeVerificationAttachment> data = DTO.EmployeeVerificationAttachment(DataReader);
            return data;
        }

        /// <summary>
        /// Reloads the row through EmployeeVerificationAttachment_Load, so a stale version or a
        /// refused access throws here. EmployeeVerificationAttachment_Verify then validates for
        /// Delete, loads once more and returns the integer from Utils.M.
        /// </summary>
        public static async Task<int> DeleteAsync(EmployeeVerificationAttachment employeeverificationattachment)
        {
            EmployeeVerificationAttachment NewRow;
            NewRow = await EmployeeVerificationAttachment_Load(employeeverificationattachment);

            int iResp = await EmployeeVerificationAttachment_Verify(employeeverificationattachment);
            return iResp;
        }

    }
}
