/*
 * Reads VehiclePlateNumberAppn rows, and creates, edits and deletes
 * VehiclePlateNumberAppnAttachment rows, by building SQL text, passing it to Utils helpers and
 * handing each returned reader to DTO for mapping. The read methods differ only in how the WHERE
 * and ORDER BY text is put together, and the sort variants pass their order text through
 * CheckOrder first. Every write first awaits BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Edit and delete then load the stored record through
 * VehiclePlateNumberAppnAttachmentCheckBeforeUpdate, whose exceptions stop the write before any
 * SQL is built.
 */
#region "Imports"
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic; using System.Linq; using System.Web;
using System.Net; using System.Net.Http;
using System.Data; using System.Data.SqlClient;
using System.Globalization;
#endregion
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "CRUD"
        /// <summary>
        /// Each argument is either the text "null", in any case, which becomes an IS NULL test, or
        /// a value that must parse as an int (a DateTime for pDate); anything else throws an
        /// exception naming the parameter. A null reference instead of the text throws at ToLower.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehiclePlateNumberAppn>> VehiclePlateNumberAppnALL(string pEntryID, string pCompanyID, string pDate)
        {
            if (pEntryID.ToLower() != "null" && !int.TryParse(pEntryID, out int intEntryID)) { throw new Exception("Invalid Parameter: @EntryID"); }
            if (pCompanyID.ToLower() != "null" && !int.TryParse(pCompanyID, out int intCompanyID)) { throw new Exception("Invalid Parameter: @CompanyID"); }
            if (pDate.ToLower() != "null" && !System.DateTime.TryParse(pDate, out DateTime dtDate)) { throw new Exception("Invalid Parameter: @Date"); }
            // All three conditions are always present, joined by AND. For example ("12", "NULL",
            // "null") gives "... WHERE EntryID = 12 AND CompanyID IS NULL AND Date IS NULL". The
            // ints are appended as typed and the date goes through Utils.SingleQuotesExceptNull.
            SqlDataReader dtrData = await Utils.V("SELECT * FROM VehiclePlateNumberAppn WHERE EntryID" + (pEntryID.ToLower() == "null" ? " IS NULL" : " = " + pEntryID) + " AND CompanyID" + (pCompanyID.ToLower() == "null" ? " IS NULL" : " = " + pCompanyID) + " AND Date" + (pDate.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(pDate)));
            List<VehiclePlateNumberAppn> l = DTO.VehiclePlateNumberAppn(dtrData);
            return l;
        }
        /// <summary>
        /// Leaves the filter, load option and row limit entirely to
        /// Models.VehiclePlateNumberAppn.ALL and only maps the resulting reader.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehiclePlateNumberAppn>> VehiclePlateNumberAppnALLtop(string pFilter, int pLoadOption, int pTop)
        {
            SqlDataReader dtrData = await Utils.V(Models.VehiclePlateNumberAppn.ALL(pFilter, pLoadOption, pTop));
            List<VehiclePlateNumberAppn> l = DTO.VehiclePlateNumberAppn(dtrData);
            return l;
        }

        public static async System.Threading.Tasks.Task<List<VehiclePlateNumberAppn>> VehiclePlateNumberAppnSORT(string pFilter, string pOrder, int pOrderColumn, int pLoadOption, int pTop)
        {
            CheckOrder(pOrder);
            // The order text follows " order by " and is followed by the column position, so
            // pOrder "EntryID desc" with pOrderColumn 2 ends the query with " order by EntryID
            // desc, 2".
            SqlDataReader dtrData = await Utils.V(Models.VehiclePlateNumberAppn.ALL(pFilter, pLoadOption, pTop) + " order by " + pOrder + ", " + pOrderColumn.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumberAppn(dtrData);
        }

        public static async System.Threading.Tasks.Task<List<VehiclePlateNumberAppn>> VehiclePlateNumberAppnSORTkey(string pFilter, int pLoadOption, int pTop, string pOrder)
        {
            CheckOrder(pOrder);
            // Unlike SORT, pOrder is appended with no separator or keyword, so it must bring its
            // own leading space and ORDER BY.
            SqlDataReader dtrData = await Utils.V(Models.VehiclePlateNumberAppn.ALL(pFilter, pLoadOption, pTop) + pOrder);
            return DTO.VehiclePlateNumberAppn(dtrData);
        }

        private static void CheckOrder(string pOrder)
        {
            if (pOrder != null && (pOrder.Contains(";") || pOrder.Contains("'") || pOrder.Contains("--") || pOrder.Contains("/*"))) { throw new Exception("Invalid Parameter: @Order"); }
        }

        /// <summary>
        /// Builds four strings in step, one field at a time: vNames holds the columns, vCols the
        /// values, vSets the "column = value" lines, and vValues a condition made only from
        /// VehiclePlateNumberAppnFK and Filename. Non-string fields go through Utils.valNull with
        /// true as the second argument.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachmentCREATE(VehiclePlateNumberAppnAttachment pVehiclePlateNumberAppnAttachment)
        {
            await BusinessLogic.ValidateBeforePost(pVehiclePlateNumberAppnAttachment, Utils.CrudAction.Create);
            string vNames = "", vValues = "", sValue = "", vSets = "", vCols = "";
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.VehiclePlateNumberAppnFK.ToString(CultureInfo.InvariantCulture), true);
            vValues = vValues + " AND VehiclePlateNumberAppnFK = " + sValue; vCols = vCols + ", " + sValue; vNames = vNames + ", VehiclePlateNumberAppnFK";
            vSets = vSets + "\r\n, VehiclePlateNumberAppnFK = " + sValue;
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.Filename);
            vValues = vValues + " AND Filename = " + sValue; vCols = vCols + ", " + sValue; vNames = vNames + ", Filename";
            vSets = vSets + "\r\n, Filename = " + sValue;
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.FileSize.ToString(), true);
            vCols = vCols + ", " + sValue; vNames = vNames + ", FileSize";
            vSets = vSets + "\r\n, FileSize = " + sValue;
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.MimeType);
            vCols = vCols + ", " + sValue; vNames = vNames + ", MimeType";
            vSets = vSets + "\r\n, MimeType = " + sValue;
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.Notes);
            vCols = vCols + ", " + sValue; vNames = vNames + ", Notes";
            vSets = vSets + "\r\n, Notes = " + sValue;
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.AttachmentType.ToString(), true);
            vCols = vCols + ", " + sValue; vNames = vNames + ", AttachmentType";
            vSets = vSets + "\r\n, AttachmentType = " + sValue;
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.CreatedBy.ToString(), true);
            vCols = vCols + ", " + sValue; vNames = vNames + ", CreatedBy";
            vSets = vSets + "\r\n, CreatedBy = " + sValue;
            sValue = Utils.valNull(Utils.ToDateString(pVehiclePlateNumberAppnAttachment.CreatedOn));
            vCols = vCols + ", " + sValue; vNames = vNames + ", CreatedOn";
            vSets = vSets + "\r\n, CreatedOn = " + sValue;
            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as
            // 'false', whatever the incoming object holds.
            sValue = "null";
            vCols = vCols + ", " + sValue; vNames = vNames + ", UpdatedBy";
            vSets = vSets + "\r\n, UpdatedBy = " + sValue;
            sValue = "null";
            vCols = vCols + ", " + sValue; vNames = vNames + ", UpdatedOn";
            vSets = vSets + "\r\n, UpdatedOn = " + sValue;
            sValue = "'false'";
            vCols = vCols + ", " + sValue; vNames = vNames + ", IsDeleted";
            vSets = vSets + "\r\n, IsDeleted = " + sValue;
            // Each string starts with a separator that is cut here: ", " (2 characters) from
            // vNames and vCols, "\r\n, " (4) from vSets and " AND " (5) from vValues. For example
            // " AND VehiclePlateNumberAppnFK = 3 AND Filename = ..." becomes
            // "VehiclePlateNumberAppnFK = 3 AND Filename = ...". The Replace then turns any ", "
            // left inside the condition into "'; '".
            SqlDataReader dtrData = await Utils.I("VehiclePlateNumberAppnAttachment", vNames.Substring(2), vCols.Substring(2), vSets.Substring(4), vValues.Substring(5).Replace(", ", "'; '"));
            return DTO.VehiclePlateNumberAppnAttachment(dtrData);
        }

        /// <summary>
        /// Only fields whose Utils.valNull text differs from the stored record are sent. CreatedBy
        /// and CreatedOn are never compared, so an edit never changes them.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachmentEDIT(VehiclePlateNumberAppnAttachment pVehiclePlateNumberAppnAttachment)
        {
            await BusinessLogic.ValidateBeforePost(pVehiclePlateNumberAppnAttachment, Utils.CrudAction.Edit);
            string vNames = "", Vals = "", sValue = "";
            // Throws if the row is missing, if its SysRowVersion has moved on, or if the editing
            // user is refused, so nothing below runs in those cases.
            VehiclePlateNumberAppnAttachment objRecord = await CRUD.VehiclePlateNumberAppnAttachmentCheckBeforeUpdate(pVehiclePlateNumberAppnAttachment);
            VehiclePlateNumberAppnAttachment originalRecord = objRecord;
            objRecord = null;
            // The key goes into vNames, not Vals, and is used only as the row selector. "\r\n,
            // EntryID = 7" is cut to "EntryID = 7" at the call, where the Replace finds no ", ".
            vNames = vNames + "\r\n, EntryID = " + Utils.valNull(pVehiclePlateNumberAppnAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.VehiclePlateNumberAppnFK.ToString(CultureInfo.InvariantCulture), true); if (sValue != Utils.valNull(originalRecord.VehiclePlateNumberAppnFK.ToString(CultureInfo.InvariantCulture), true))
            { Vals = Vals + "\r\n, VehiclePlateNumberAppnFK = " + sValue; }
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.Filename); if (sValue != Utils.valNull(originalRecord.Filename))
            { Vals = Vals + "\r\n, Filename = " + sValue; }
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.FileSize.ToString(), true); if (sValue != Utils.valNull(originalRecord.FileSize.ToString(), true))
            { Vals = Vals + "\r\n, FileSize = " + sValue; }
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.MimeType); if (sValue != Utils.valNull(originalRecord.MimeType))
            { Vals = Vals + "\r\n, MimeType = " + sValue; }
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.Notes); if (sValue != Utils.valNull(originalRecord.Notes))
            { Vals = Vals + "\r\n, Notes = " + sValue; }
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.AttachmentType.ToString(), true); if (sValue != Utils.valNull(originalRecord.AttachmentType.ToString(), true))
            { Vals = Vals + "\r\n, AttachmentType = " + sValue; }
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.UpdatedBy.ToString(), true); if (sValue != Utils.valNull(originalRecord.UpdatedBy.ToString(), true))
            { Vals = Vals + "\r\n, UpdatedBy = " + sValue; }
            sValue = Utils.valNull(Utils.ToDateString(pVehiclePlateNumberAppnAttachment.UpdatedOn)); if (sValue != Utils.valNull(Utils.ToDateString(originalRecord.UpdatedOn)))
            { Vals = Vals + "\r\n, UpdatedOn = " + sValue; }
            sValue = Utils.valNull(pVehiclePlateNumberAppnAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (sValue != Utils.valNull(originalRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
            { Vals = Vals + "\r\n, IsDeleted = " + sValue; }
            // Returns null rather than an empty list when nothing changed, so callers must test
            // for null. If only Notes changed, Vals is "\r\n, Notes = ...", which the Substring(4)
            // below cuts to "Notes = ...".
            if (Vals == "") { return null; }
            SqlDataReader dtrData = await Utils.K("VehiclePlateNumberAppnAttachment", Vals.Substring(4), vNames.Substring(4).Replace(", ", "'; '"));
            return DTO.VehiclePlateNumberAppnAttachment(dtrData);
        }

        /// <summary>
        /// Runs validation and the same version and rights checks as EDIT, then passes only the
        /// EntryID condition to Utils.M and returns the integer it yields.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> VehiclePlateNumberAppnAttachmentDELETE(VehiclePlateNumberAppnAttachment pVehiclePlateNumberAppnAttachment)
        {
            await BusinessLogic.ValidateBeforePost(pVehiclePlateNumberAppnAttachment, Utils.CrudAction.Delete);
            string SQL = "", sValue = "";
            // Called for its exceptions; the returned record is not used afterwards.
            VehiclePlateNumberAppnAttachment originalRecord = await CRUD.VehiclePlateNumberAppnAttachmentCheckBeforeUpdate(pVehiclePlateNumberAppnAttachment);
            sValue = pVehiclePlateNumberAppnAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sValue)) { sValue = "null"; } SQL = SQL + "\r\n, EntryID = " + sValue;
            int recordsAffected = await Utils.M("VehiclePlateNumberAppnAttachment", SQL.Substring(4).Replace(", ", "'; '"));
            return recordsAffected;
        }
        #endregion
    }
}
