/*
 * Inserts one BiometricFaceProcessing record after business validation. The object's fields are
 * rendered as SQL value text and collected into parallel strings: a column list, a value list, an
 * assignment list and a parameter list. MyCode.Utils.I receives these with the table name, and the
 * reader it returns is mapped back through DTO.BiometricFaceProcessing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BiometricFaceProcessing>> Create(BiometricFaceProcessing obj)
        {
            // Validation runs before any text is built, so an exception thrown there stops the
            // insert entirely.
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Create);
            // Each field appends to these strings in the same order, which keeps colName and
            // colVal aligned position by position. Every entry starts with a separator that is
            // trimmed off before the call.
            string colName = "", colParam = "", serverValue = "", colVal = "", colNameVal = "";
            serverValue = MyCode.Utils.valNull(obj.BiometricFaceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only the two foreign keys, ActionBy and DateStarted are added to colParam. The later
            // fields skip it.
            colParam += "\r\n , @BiometricFaceFK = " + serverValue;
            colVal += ", " + serverValue;
            colName += ", BiometricFaceFK";
            colNameVal += ", BiometricFaceFK = " + serverValue;
            serverValue = MyCode.Utils.valNull(obj.BiometricFaceProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            colParam += "\r\n , @BiometricFaceProcessingActionFK = " + serverValue;
            colVal += ", " + serverValue;
            colName += ", BiometricFaceProcessingActionFK";
            colNameVal += ", BiometricFaceProcessingActionFK = " + serverValue;
            serverValue = MyCode.Utils.valNull(obj.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            colParam += "\r\n , @ActionBy = " + serverValue;
            colVal += ", " + serverValue;
            colName += ", ActionBy";
            colNameVal += ", ActionBy = " + serverValue;
            serverValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.DateStarted));
            colParam += "\r\n , @DateStarted = " + serverValue;
            colVal += ", " + serverValue;
            colName += ", DateStarted";
            colNameVal += ", DateStarted = " + serverValue;
            serverValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.DateCompleted));
            colVal += ", " + serverValue;
            colName += ", DateCompleted";
            colNameVal += ", DateCompleted = " + serverValue;
            serverValue = MyCode.Utils.valNull(obj.Notes);
            colVal += ", " + serverValue;
            colName += ", Notes";
            colNameVal += ", Notes = " + serverValue;
            serverValue = MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
            colVal += ", " + serverValue;
            colName += ", CreatedBy";
            colNameVal += ", CreatedBy = " + serverValue;
            serverValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.CreatedOn));
            colVal += ", " + serverValue;
            colName += ", CreatedOn";
            colNameVal += ", CreatedOn = " + serverValue;
            // The update audit fields are always written as null and IsActive as 1, so every
            // created row starts out active and not yet updated.
            serverValue = "null";
            colVal += ", " + serverValue;
            colName += ", UpdatedBy";
            colNameVal += ", UpdatedBy = " + serverValue;
            serverValue = "null";
            colVal += ", " + serverValue;
            colName += ", UpdatedOn";
            colNameVal += ", UpdatedOn = " + serverValue;
            serverValue = "1";
            colVal += ", " + serverValue;
            colName += ", IsActive";
            colNameVal += ", IsActive = " + serverValue;
            // Substring(2) drops the leading comma and space from the lists. Substring(6) drops
            // the leading line break, comma and @ from colParam, and Replace joins the rest with
            // AND, giving BiometricFaceFK = a AND BiometricFaceProcessingActionFK = b AND ActionBy
            // = c AND DateStarted = d.
            System.Data.SqlClient.SqlDataReader item = await MyCode.Utils.I("tbBiometricFaceProcessing", colName.Substring(2), colVal.Substring(2), colNameVal.Substring(2), colParam.Substring(6).Replace("\r\n , @", " AND "));
            return DTO.BiometricFaceProcessing(item);
        }
    }
}
