/*
 * Covers two entities. VehicleTestFee only has readers, which build query text from
 * VehicleTestFee.PAGE or ALL plus ordering or filter pieces and map the reader with
 * DTO.VehicleTestFee. VehicleTestAttachmentType has create, update and delete, each starting with
 * BusinessLogic.ValidateBeforePost. Update and delete reload the stored row through
 * GetVehicleTestAttachmentTypeForChange, which applies the row-version and approval checks before
 * anything is written. SQL fragments are collected as comma-led strings whose leading separator is
 * cut off with Substring just before the Utils I, K or M call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.VehicleTestTexts;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region VehicleTestFee
        public static async Task<List<VehicleTestFee>> VehicleTestFee(string EntryID, string Date)
        {
            // EntryID and Date arrive as text: each must be Constants.NL, compared after ToLower,
            // or parse as an int or a DateTime, otherwise an Indonesian error message is thrown.
            if (EntryID.ToLower() != Constants.NL && !int.TryParse(EntryID, out int intEntryID)) throw new Exception("Data tidak valid!");
            if (Date.ToLower() != Constants.NL && !DateTime.TryParse(Date, out DateTime dtDate)) throw new Exception("Tanggal tidak valid!");
            // The validated strings are joined into the query as given, so a date string that
            // parsed is sent in its original spelling.
            var rdr = await V(ErpWeb.Services.Models.VehicleTestFee.PAGE + ID + EntryID + DATE + Date);
            return DTO.VehicleTestFee(rdr);
        }
        public static async Task<List<VehicleTestFee>> VehicleTestFee(string Search, int RowOffset, int FetchRows) => DTO.VehicleTestFee(await V(ErpWeb.Services.Models.VehicleTestFee.ALL(Search, RowOffset, FetchRows)));
        /// <summary>
        /// SortName and the numeric SortOrder are appended after OB and Constants.SO; SortOrder is
        /// formatted with the invariant culture.
        /// </summary>
        public static async Task<List<VehicleTestFee>> VehicleTestFee(string Search, string SortName, int SortOrder, int RowOffset, int FetchRows) => DTO.VehicleTestFee(await V(ErpWeb.Services.Models.VehicleTestFee.ALL(Search, RowOffset, FetchRows) + OB + SortName + Constants.SO + SortOrder.ToString(CultureInfo.InvariantCulture)));
        /// <summary>
        /// The throw expression sits inside the string concatenation, so an invalid filter throws
        /// before V is awaited and no query is sent.
        /// </summary>
        public static async Task<List<VehicleTestFee>> VehicleTestFee(string Search, int RowOffset, int FetchRows, string Filter) => DTO.VehicleTestFee(await V(ErpWeb.Services.Models.VehicleTestFee.ALL(Search, RowOffset, FetchRows) + (IsFilterCondition(Filter) ? Filter : throw new Exception("Invalid filter"))));
        #endregion

        #region VehicleTestAttachmentType
        public static async Task<List<VehicleTestAttachmentType>> VehicleTestAttachmentTypePost(VehicleTestAttachmentType v)
        {
            // Create-mode validation runs before any SQL text is assembled.
            await BusinessLogic.ValidateBeforePost(v, MyCode.Utils.CrudAction.Create);

            // sqlfield collects column names, value collects values joined by Constants.SC,
            // valuelog collects name=value pairs for logging, and sqlvalue collects the condition
            // passed as the last argument of I.
            string sqlfield = "", sqlvalue = "", field = "", value = "", valuelog = "";
            #region GENARATE SQL
            sqlfield = "";
            sqlvalue = "";
            field = "";
            value = "";
            valuelog = "";

            field = valNull(v.VehicleTestAttachmentTypeName);
            sqlvalue = sqlvalue + AND + "VehicleTestAttachmentTypeName=" + field;
            value = value + Constants.SC + field;
            sqlfield += ", VehicleTestAttachmentTypeName";
            valuelog = valuelog + ", VehicleTestAttachmentTypeName=" + field;

            field = valNull(v.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            value = value + Constants.SC + field;
            sqlfield += ", IsRequired";
            valuelog = valuelog + ", IsRequired=" + field;

            field = valNull(v.CreatedBy.ToString(), true);
            value = value + Constants.SC + field;
            sqlfield += ", CreatedBy";
            valuelog = valuelog + ", CreatedBy=" + field;

            field = valNull(v.CreatedOn.ToDateString());
            value = value + Constants.SC + field;
            sqlfield += ", CreatedOn";
            valuelog = valuelog + ", CreatedOn=" + field;

            // UpdatedBy and UpdatedOn are always inserted as Constants.NL, and IsDeleted as
            // Constants.FALSE, whatever the incoming object holds.
            field = Constants.NL;
            value = value + Constants.SC + field;
            sqlfield += ", UpdatedBy";
            valuelog = valuelog + ", UpdatedBy=" + field;

            field = Constants.NL;
            value = value + Constants.SC + field;
            sqlfield += ", UpdatedOn";
            valuelog = valuelog + ", UpdatedOn=" + field;

            field = Constants.FALSE;
            value = value + Constants.SC + field;
            sqlfield += ", IsDeleted";
            valuelog = valuelog + ", IsDeleted=" + field;
            #endregion

            // Each Substring trims the leading separator of the first piece: two characters from
            // the comma-led lists, five from the condition, whose comma-plus-SP joins are then
            // rewritten to AND.
            var rdr = await MyCode.Utils.I(ErpWeb.Services.Models.VehicleTestAttachmentType.PAGE, sqlfield.Substring(2), value.Substring(2), valuelog.Substring(2), sqlvalue.Substring(5).Replace(Constants.COMMA + VehicleTestTexts.SP, AND));
            return DTO.VehicleTestAttachmentType(rdr);
        }
        public static async Task<List<VehicleTestAttachmentType>> VehicleTestAttachmentTypePut(VehicleTestAttachmentType v)
        {
            await BusinessLogic.ValidateBeforePost(v, MyCode.Utils.CrudAction.Edit);

            string sqlfield = "", sqlvalue = "", fieldnew = "", fieldold = "";
            // The stored row is loaded before any field is compared; this call throws on a missing
            // row, a stale version or a refused approval.
            VehicleTestAttachmentType objold = await GetVehicleTestAttachmentTypeForChange(v);
            #region GENARATE SQL
            fieldnew = valNull(v.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only builds the key condition; it is never part of the SET list.
            sqlvalue = sqlvalue + AND + "EntryID=" + fieldnew;

            fieldnew = valNull(v.VehicleTestAttachmentTypeName);
            fieldold = valNull(objold.VehicleTestAttachmentTypeName);
            // Each column is added to the SET list only when its valNull form differs from the
            // stored one, e.g. renaming "A" to "B" adds ", VehicleTestAttachmentTypeName=" plus
            // valNull("B").
            if (fieldnew != fieldold)
            {
                sqlfield = sqlfield + ", VehicleTestAttachmentTypeName=" + fieldnew;
            }

            fieldnew = valNull(v.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            fieldold = valNull(objold.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (fieldnew != fieldold)
            {
                sqlfield = sqlfield + ", IsRequired=" + fieldnew;
            }

            fieldnew = valNull(v.UpdatedBy.ToString(), true);
            fieldold = valNull(objold.UpdatedBy.ToString(), true);
            if (fieldnew != fieldold)
            {
                sqlfield = sqlfield + ", UpdatedBy=" + fieldnew;
            }

            // UpdatedOn is compared as ToDateString text on both sides.
            fieldnew = valNull(v.UpdatedOn.ToDateString());
            fieldold = valNull(objold.UpdatedOn.ToDateString());
            if (fieldnew != fieldold)
            {
                sqlfield = sqlfield + ", UpdatedOn=" + fieldnew;
            }

            fieldnew = valNull(v.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fieldold = valNull(objold.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldnew != fieldold)
            {
                sqlfield = sqlfield + ", IsDeleted=" + fieldnew;
            }

            // No changed column means no update; the caller receives null, not an empty list.
            if (sqlfield == "") return null;
            #endregion

            // sqlfield.Substring(2) removes the leading ", "; the key condition is trimmed by five
            // characters and rewritten the same way as in Post.
            var rdr = await MyCode.Utils.K(ErpWeb.Services.Models.VehicleTestAttachmentType.PAGE, sqlfield.Substring(2), sqlvalue.Substring(5).Replace(Constants.COMMA + VehicleTestTexts.SP, AND));
            return DTO.VehicleTestAttachmentType(rdr);
        }
        public static async Task<int> VehicleTestAttachmentTypeDelete(VehicleTestAttachmentType v)
        {
            await BusinessLogic.ValidateBeforePost(v, MyCode.Utils.CrudAction.Delete);

            string sqlvalue = "", field = "";
            // objold is not read afterwards; the call is made so the concurrency and approval
            // checks run before the delete.
            VehicleTestAttachmentType objold = await GetVehicleTestAttachmentTypeForChange(v);
            #region GENARATE SQL
            field = v.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(field)) field = Constants.NL;
            sqlvalue = sqlvalue + AND + "EntryID=" + field;
            #endregion

            // M deletes by the EntryID condition and its int result is returned as is.
            return await MyCode.Utils.M(ErpWeb.Services.Models.VehicleTestAttachmentType.PAGE, sqlvalue.Substring(5).Replace(Constants.COMMA + VehicleTestTexts.SP, AND));
        }
        #endregion
        #region VehicleTestAttachmentTypeFile
        #region GP
        /// <summary>
        /// Returns the stored row only if exactly one exists and its SysRowVersion matches the
        /// caller's; otherwise it throws with an Indonesian message.
        /// </summary>
        public static async Task<VehicleTestAttachmentType> GetVehicleTestAttachmentTypeForChange(VehicleTestAttachmentType value)
        {
            List<VehicleTestAttachmentType> data = await CRUD.VehicleTestAttachmentType(value.EntryID);
            if (data == null || data.Count != 1) throw new Exception("Data tidak ditemukan!");
            VehicleTestAttachmentType objold = data[0];
            if (objold.SysRowVersion != value.SysRowVersion) throw new Exception("Data telah diubah oleh pengguna lain. Silahkan refresh halaman ini untuk melihat datanya!");
            #region validasiPengubah
            // Approval checks run only when both UpdatedBy and CreatedBy are set and differ;
            // otherwise the stored row is returned directly.
            if (value.UpdatedBy.HasValue && objold.CreatedBy.HasValue && objold.CreatedBy.Value != value.UpdatedBy.Value)
            {
                // A Config row under WebConfig with PropName VehicleTestAttachmentType.Approve and
                // a DataValue equal to the editor's id lets the change through without further
                // checks.
                List<Config> cfg = await DTO.Config("WHERE GroupName = " + Constants.QT + "WebConfig" + Constants.QT + " AND PropName = " + Constants.QT + "VehicleTestAttachmentType.Approve" + Constants.QT + " AND DataValue = " + value.UpdatedBy.Value.ToString() + "");
                if (cfg == null || cfg.Count == 0)
                {
                    // Matches the current session user, excluding rows whose GroupLevelID equals
                    // the creator id; missing session values fall back to Constants.NL.
                    List<UserData> usr = await DTO.UserData("WHERE ApplicationUserID = " + GetSessionValue(Sessions.UserEntryID, Constants.NL) + @" AND SessionID = '" + GetSessionValue(Sessions.SessionID, Constants.NL) + "' AND GroupLevelID <> " + objold.CreatedBy.Value.ToString() + @" AND IsActive = " + 1.ToString() + @" AND IsDeleted <> " + 1.ToString());
                    // The status query runs only when the first user row is active and not
                    // deleted; with no such row the method returns without it.
                    if (usr != null && usr.Count > 0 && usr[0].IsActive == true && usr[0].IsDeleted == false)
                    {
                        // The batch stores the editor's GroupLevel StatusValue in a variable, then
                        // selects Status config rows for the creator's group, wrapping each
                        // DataValue in <chk> tags.
                        System.Data.DataTable dt = await GetDTAsync("DECLARE @StatusValueData NVARCHAR(MAX) \nSELECT @StatusValueData = (SELECT StatusValue FROM GroupLevel WHERE EntryID = " + value.UpdatedBy.Value.ToString() + ") \nSELECT ('<chk>' + DataValue + '</chk>') FROM Config WHERE GroupName = '" + objold.CreatedBy.Value.ToString() + "' AND PropName = 'Status' AND EntryID IN('+@StatusValueData+')", false, "", "");
                        // No rows, or a first cell equal to Constants.FALSE, throws and blocks the
                        // change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Constants.FALSE) throw new Exception("Lanjut approve hanya untuk group yang berbeda! Atau pengguna Anda tidak aktif!");
                        dt = null;
                    }
                    usr = null;
                }
                cfg = null;
            }
            #endregion
            return objold;
        }
        #endregion
        #endregion

        public static async Task<List<VehicleTestAttachmentType>> VehicleTestAttachmentType(int EntryID)
        {
            // The id is sent as the @EntryID parameter instead of being joined into the query
            // text.
            return DTO.VehicleTestAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleTestAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
