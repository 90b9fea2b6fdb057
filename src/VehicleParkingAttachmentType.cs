/*
 * Maps the dbo.tbVehicleParkingAttachmentType table and turns one row into several text forms:
 * ToStringUrlParameters writes every column as an "&Name=value!" piece, and ToString, ToStringJson
 * and ToStringUrl rewrite that one string with Replace calls. The static select methods build
 * "exec" command strings for the stored procedure named in the static SysDataSP. Each command
 * carries the session's user entry ID and session ID, read through Utils.
 * VehicleParkingAttachmentAttachmentTypes loads the attachments of this type through DTO, keyed by
 * EntryID.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleParkingAttachmentType", Schema = "dbo")]
    public partial class VehicleParkingAttachmentType
    {
        #region Model Properties

        public string _ModelName => "vehicleParkingAttachmentType";

        public string _TableName => "tbVehicleParkingAttachmentType";

        public string _SelectSQL => "SELECT * FROM [dbo].[" + _TableName + "]";

        public override string ToString()
        {
            // Removes the "!" value markers, so "&EntryID=5!" becomes "&EntryID=5", and an EntryID
            // below 1 (",!!,") becomes ",,".
            return ToStringUrlParameters().Replace("&VehicleParkingFK=,", "&").Replace("AttachmentType=", "&").Replace("!", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Turns "=" into ":" and the closing "&!" into ",{", so "&EntryID=5!" becomes
            // "&EntryID:5!". The "!" markers stay in this form.
            return ToStringUrlParameters(withParents).Replace("&VehicleParkingFK=,", "&").Replace("AttachmentType=", "&").Replace("=", ":")
                                                                .Replace("tureey!", "&VehicleParkingVehicleParkingFK=").Replace("&!", ",{");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A null, empty or below-1 value writes "," in place of "value!". IsDeleted always
            // follows a literal "false,", so IsDeleted true gives "&IsDeleted=false,True!". The
            // other Replace-based methods depend on these "&", "!" and closing "&!" markers.
            return "&EntryID=" + (this.EntryID < 1 ? ",!!," : EntryID + "!") + "&VehicleParkingAttachmentTypeName=" + (string.IsNullOrEmpty(this.VehicleParkingAttachmentTypeName) ? "," : VehicleParkingAttachmentTypeName + "!") + "&IsRequired=" + IsRequired + "!"
                + "&CreatedBy=" + (this.CreatedBy == null ? "," : CreatedBy + "!") + "&CreatedOn=" + (this.CreatedOn == null ? "," : CreatedOn + "!") + "&UpdatedBy=" + (this.UpdatedBy == null ? "," : UpdatedBy + "!") + "&UpdatedOn=" + (this.UpdatedOn == null ? "," : UpdatedOn + "!") + "&IsDeleted=false,"
                + IsDeleted + "!" + "&SysRowVersion=" + SysRowVersion + "!"
                + "&!"; // last
        }

        public string ToStringUrl()
        {
            // Strips every "&" and "!", so the pieces run together, e.g.
            // "EntryID=5VehicleParkingAttachmentTypeName=Cab...".
            return ToStringUrlParameters().Replace("&", "").Replace("!", "");
        }

        #endregion Model Properties


        #region Navigation properties

        public virtual async System.Threading.Tasks.Task<ICollection<VehicleParkingAttachment>> VehicleParkingAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The filter is checked before any query runs. A filter that CRUD.IsFilterCondition
            // rejects throws an Exception with the message "Invalid filter".
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // The two string literals never match, so this always calls Select_Rows_Default with
            // @AttachmentType set to this row's EntryID. sqlFilter is checked above but does not
            // reach the query.
            return await DTO.VehicleParkingAttachment("VehicleParkingAttachment" == "User" ? "Select * From [User] Where " + sqlFilter : "Select_Rows_Default @AttachmentType=" + EntryID);
        }

        #endregion

        #region SelectCommands
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachmentType', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachmentType', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @FirstId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachmentType', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @LastId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachmentType', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @PreviousId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachmentType', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @NextId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion SelectCommands
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// An EntryID below 1 counts as absent when the text forms are built.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VehicleParkingAttachmentTypeName { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
