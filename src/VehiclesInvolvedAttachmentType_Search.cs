/*
 * Holds optional filter values for VehiclesInvolvedAttachmentType records and turns them into one
 * EXEC command string for the stored procedure named by SysDataSP plus _SEARCH. A caller sets only
 * the fields it wants to filter on and then calls Search.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Mail;
    using System.Runtime.CompilerServices;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Fields come in _1 and _2 pairs per column. Any field left null is treated as no filter.
    /// </summary>
    public class VehiclesInvolvedAttachmentType_Search
    { 
        ///<summary>VehiclesInvolvedAttachmentTypePK database PK field. Unique; part of composite index.  EntryID INT database field. Key; unique; part of composite index. </summary>
        public Nullable<int> EntryID_1 { get; set; }
        ///<summary>VehiclesInvolvedAttachmentTypePK database PK field. Unique; part of composite index.  EntryID INT database field. Key; unique; part of composite index. </summary>
        public Nullable<int> EntryID_2 { get; set; }
        ///<summary>VehiclesInvolvedAttachmentTypeName database field. VehiclesInvolvedAttachmentTypeName Table: tbVehiclesInvolvedAttachmentType</summary>
        public string VehiclesInvolvedAttachmentTypeName_1 { get; set; }
        ///<summary>VehiclesInvolvedAttachmentTypeName database field. VehiclesInvolvedAttachmentTypeName Table: tbVehiclesInvolvedAttachmentType</summary>
        public string VehiclesInvolvedAttachmentTypeName_2 { get; set; }
        ///<summary>IsRequired database field. IsRequired Table: tbVehiclesInvolvedAttachmentType</summary>
        public Nullable<bool> IsRequired_1 { get; set; }
        ///<summary>IsRequired database field. IsRequired Table: tbVehiclesInvolvedAttachmentType</summary>
        public Nullable<bool> IsRequired_2 { get; set; }

        /// <summary>
        /// Instance field, unlike the static one on the model class, so each search object carries
        /// its own procedure prefix.
        /// </summary>
        private string SysDataSP = "";

        public string Search()
        {
            return "" +
            "EXEC [" + SysDataSP + "_SEARCH]" +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
            ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (VehiclesInvolvedAttachmentTypeName_1 == null ? "" : ",@VehiclesInvolvedAttachmentTypeName_1=N" + Utils.valNull(VehiclesInvolvedAttachmentTypeName_1, false)) +
            (IsRequired_1 == null ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true)) +
            "";
        }
    }
}
