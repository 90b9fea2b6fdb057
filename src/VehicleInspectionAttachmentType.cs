/*
 * Builds SQL command strings for the attachment-type table and renders one row as key/value text.
 * ToStringUrlParameters produces the base "?Key=value;&...&EndOfKeys=!" form, and ToString,
 * ToStringJson and ToStringUrl each rewrite its markers. The static ALL and Row* methods all call
 * the same select procedure with SysDataSP, the session user, the session id and a search value.
 * The attachment query links back to attachment rows through this row's EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleInspectionAttachmentType", Schema = "dbo")]
    public partial class VehicleInspectionAttachmentType
    {
        private static string _searchTag = "SEARCH";

        public string _ModelName => "VehicleInspectionAttachmentType";
        public string _TableName => "tbVehicleInspectionAttachmentType";
        /// <summary>
        /// Unlike ALL, this string uses fixed arguments and reads no session values.
        /// </summary>
        public string _SelectSQL => "EXEC [dbo].[VehicleInspectionAttachmentType_SELECT] -1,0,'',''";
        
        /// <summary>
        /// Example: EntryID 5 and name Photo give
        /// "{EntryID:5&amp;VehicleInspectionAttachmentTypeName:Photo&amp;..." and the end marker
        /// becomes "&amp;EndOfKeys:!".
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("=", ":")
                    .Replace("?", "{").Replace(";", "");
        /// <summary>
        /// withParents changes nothing here, because this class's ToStringUrlParameters ignores it.
        /// The "!" in the end marker becomes a double quote.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("=", ":").Replace("?", "{")
                    .Replace("!", "\"").Replace("[{", "[").Replace("}]", "]");
        /// <summary>
        /// Every key is always written. The "=value;" part is left out when EntryID is below 1, the
        /// name is null or empty, or a nullable is null, so EntryID 0 yields "?EntryID&amp;...".
        /// The booleans and SysRowVersion always carry a value.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => "?EntryID" + (EntryID < 1 ? "" : "=" + EntryID + ";")
                    + "&VehicleInspectionAttachmentTypeName" + (string.IsNullOrEmpty(VehicleInspectionAttachmentTypeName) ? "" : "=" + VehicleInspectionAttachmentTypeName + ";")
                    + "&IsRequired=" + IsRequired + ";"
                    + "&CreatedBy" + (!CreatedBy.HasValue ? "" : "=" + CreatedBy + ";")
                    + "&CreatedOn" + (!CreatedOn.HasValue ? "" : "=" + CreatedOn + ";")
                    + "&UpdatedBy" + (!UpdatedBy.HasValue ? "" : "=" + UpdatedBy + ";")
                    + "&UpdatedOn" + (!UpdatedOn.HasValue ? "" : "=" + UpdatedOn + ";")
                    + "&IsDeleted=" + IsDeleted + ";"
                    + "&SysRowVersion=" + SysRowVersion + ";"
                    + "&EndOfKeys=!";
        /// <summary>
        /// Strips the leading "?", the end marker and every ";", so the result is, for example,
        /// "EntryID=5&amp;IsRequired=True&amp;...".
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&EndOfKeys=!", "").Replace(";", "");
        

        public virtual async Task<ICollection<VehicleInspectionAttachment>> VehicleInspectionAttachmentAttachmentTypes(string sqlFilter = "") => DTO.VehicleInspectionAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleInspectionAttachment] WHERE AttachmentType=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        
        /// <summary>
        /// Numbers use the invariant culture. The user id and session id default to "0" when the
        /// session has none. With the default arguments the call ends in ",1,25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC [dbo].[VehicleInspectionAttachmentType_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'," + (Utils.valNull(search)) + "," + (pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)) + "," + (pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
        /// <summary>
        /// The Row* methods share ALL's prefix but put a code where ALL puts pageNo: -2 in
        /// RowFirst, 2 in RowLast, -1 in RowPrevious and 1 in RowNext. The id goes last.
        /// </summary>
        public static string RowFirst(int id, string search = "") => "EXEC [dbo].[VehicleInspectionAttachmentType_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'," + (Utils.valNull(search)) + ",-2," + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        public static string RowLast(int id, string search = "") => "EXEC [dbo].[VehicleInspectionAttachmentType_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'," + (Utils.valNull(search)) + ",2," + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        public static string RowPrevious(int id, string search = "") => "EXEC [dbo].[VehicleInspectionAttachmentType_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'," + (Utils.valNull(search)) + ",-1," + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        public static string RowNext(int id, string search = "") => "EXEC [dbo].[VehicleInspectionAttachmentType_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'," + (Utils.valNull(search)) + ",1," + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 counts as unset in ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VehicleInspectionAttachmentTypeName { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
