namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using ErpWeb.Services.MyCode;
    using System.Data.SqlClient;
    using Newtonsoft.Json;
    
    //Table  SQL=SELECT * FROM tbVehicleHackney
    [Table("tbVehicleHackney", Schema = "dbo")]
    public class VehicleHackney
    {
        public int EntryID { get; set; }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleHackneyAttachment>> VehicleHackneyAttachmentVehicleHackneyFKs(string sqlFilter = "") =>
            DTO.VehicleHackneyAttachment(await Utils.V("SELECT * FROM [dbo].[tbVehicleHackneyAttachment] WHERE VehicleHackneyFK=@EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        public int VehicleFK { get; set; }
        public DateTime HackneyStartDate { get; set; }
        public DateTime HackneyExpiryDate { get; set; }
        public string HackneyNumber { get; set; }
        public int? IssuedBy { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        private Vehicle _Vehicle;
        private Corporate _Corporate;
        private BillDetails _BillDetails;
        
        public string _ModelName { get { return "VehicleHackney"; } }
        public string _TableName { get { return "tbVehicleHackney"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbVehicleHackney"; } }
        
               
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(",, ", ", ").Replace("&, ", "&").Replace(", ,", "");
        }
        
        public string ToStringJson(bool withParents= true)
        {
            return this.ToStringUrlParameters( withParents).Replace(",, ", ", ").Replace("&, ", "&").Replace("&, ", "&").Replace("{, ", "{").Replace("} ,", "}");
        }

        public string ToStringUrlParameters(bool withParents=false )
        {
            return 
                    ", " + (this.EntryID < 1 ? "n/a": "EntryID=" + this.EntryID.ToString() +"&")+
                (this.VehicleFK <1 ?"":  (withParents ?"Vehicle="+this.VehicleVehicleFK.ToStringUrlParameters(withParents) +"&" : "VehicleFK="+this.VehicleFK.ToString() +"&")) +" StartDate=" + this.HackneyStartDate.ToString() +" "+
                ", ExpiryDate=" + this.HackneyExpiryDate.ToString() +"&"+
                (string.IsNullOrEmpty(this.HackneyNumber)?"n/a":"Hackney=" + this.HackneyNumber +"&")+
                (!this.IssuedBy.HasValue ?"":  (withParents ?"IssuedByCorporate="+this.CorporateIssuedBy.ToStringUrlParameters(withParents) +"&" : "IssuedBy="+this.IssuedBy.ToString() +"&") +"")+
                (!this.BillDetailsFK.HasValue ?"":  (withParents ?"BillNumber="+this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) +"&" : "BillDetailsFK="+this.BillDetailsFK.ToString() +"&") +"")+
                (!this.CreatedBy.HasValue ?"n/a": "CreatedBy=" + this.CreatedBy.ToString() +"&")+
                (!this.CreatedOn.HasValue ?"n/a": "CreatedOn=" + this.CreatedOn.ToString() +"&")+
                (!this.UpdatedBy.HasValue ?"n/a": "UpdatedBy=" + this.UpdatedBy.ToString() +"&")+
                (!this.UpdatedOn.HasValue ?"n/a": "UpdatedOn=" + this.UpdatedOn.ToString() +"&")+
                ", Deleted=" + this.IsDeleted.ToString() +"&"+
                ", "+this.SysRowVersion.ToString() +"&"+
                (string.IsNullOrEmpty(this.SysRef)?"n/a":"Ref=" + this.SysRef +"&")+
                               ",";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(", ","").Replace(",","").Replace("&","");
        }
        
        // Foreign keys

        /// <summary>
        /// Parent Vehicle pointed by [tbVehicleHackney].([VehicleFK]) (FK_tbVehicleHackney_tbVehicle_VehicleFK)
        /// </summary>
        [ForeignKey("VehicleFK"), InverseProperty("VehicleHackneyVehicleFKs")]
        virtual public Vehicle VehicleVehicleFK 
        { 
            get 
            {
                    if (VehicleFK < 1)
                        return null;
                    if (_Vehicle == null)
                        _Vehicle = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE [tbVehicle].[EntryID] = " + this.VehicleFK.ToString() + "").FirstOrDefault();
                    return _Vehicle;
            }
        }

        /// <summary>
        /// Parent Corporate pointed by [tbVehicleHackney].([IssuedBy]) (FK_tbVehicleHackney_tbCorporate_IssuedBy)
        /// </summary>
        [ForeignKey("IssuedBy"), InverseProperty("VehicleHackneyIssuedBys")]
        virtual public Corporate CorporateIssuedBy 
        { 
            get 
            {
                    if (this.IssuedBy == null)
                        return null;
                    if (_Corporate == null)
                        _Corporate = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE [tbCorporate].[EntryID] = " + this.IssuedBy.ToString() + "").FirstOrDefault();
                    return _Corporate;
            }
        }

        /// <summary>
        /// Parent BillDetails pointed by [tbVehicleHackney].([BillDetailsFK]) (FK_tbVehicleHackney_tbBillDetails_BillDetailsFK)
        /// </summary>
        [ForeignKey("BillDetailsFK"), InverseProperty("VehicleHackneyBillDetailsFKs")]
        virtual public BillDetails BillDetailsBillDetailsFK 
        { 
            get 
            {
                    if (this.BillDetailsFK == null)
                        return null;
                    if (_BillDetails == null)
                        _BillDetails = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE [tbBillDetails].[EntryID] = " + this.BillDetailsFK.ToString() + "").FirstOrDefault();
                    return _BillDetails;
            }
        }

        #region sys
        private static string _SysDataSP = "proc_Rpt_VehicleHackney";
        public static string SysDataSP { private get { return _SysDataSP;  }  set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
            "EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @Session_SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                   + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
 
          
        public static string RowFirst(int id, string search = "")
        {
            return
            "EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @Session_SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
          
        public static string RowLast(int id, string search = "")
        {
            return
            "EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @Session_SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
          
        public static string RowPrevious(int id, string search = "")
        {
            return
            "EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @Session_SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
 
        public static string RowNext(int id, string search = "")
        {
            return
            "EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @Session_SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

    }
    
    // VehicleHackney_Search
    public partial class VehicleHackney_Search
    {
        #if REPEAT // built in VehicleHackney_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? VehicleFK_1 { get; set; }
        public int? VehicleFK_2 { get; set; }
        public DateTime? HackneyStartDate_1 { get; set; }
        public DateTime? HackneyStartDate_2 { get; set; }
        public DateTime? HackneyExpiryDate_1 { get; set; }
        public DateTime? HackneyExpiryDate_2 { get; set; }
        public string HackneyNumber_1 { get; set; }
        public string HackneyNumber_2 { get; set; }
        public int? IssuedBy_1 { get; set; }
        public int? IssuedBy_2 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        #endif

        #region sys
        private string _SysDataSP = "proc_Rpt_VehicleHackney";
        #if REPEAT // built in VehicleHackney_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return "EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @Session_SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                            (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                                (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                                (!VehicleFK_1.HasValue ? "" : ", @VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true)) +
                                (!VehicleFK_2.HasValue ? "" : ", @VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true)) +
                                (!HackneyStartDate_1.HasValue ? "" : ", @HackneyStartDate_1=" + Utils.valNull(Utils.ToDateString(HackneyStartDate_1))) +
                                (!HackneyStartDate_2.HasValue ? "" : ", @HackneyStartDate_2=" + Utils.valNull(Utils.ToDateString(HackneyStartDate_2))) +
                                (!HackneyExpiryDate_1.HasValue ? "" : ", @HackneyExpiryDate_1=" + Utils.valNull(Utils.ToDateString(HackneyExpiryDate_1))) +
                                (!HackneyExpiryDate_2.HasValue ? "" : ", @HackneyExpiryDate_2=" + Utils.valNull(Utils.ToDateString(HackneyExpiryDate_2))) +
                                (HackneyNumber_1 == null ? "" : ", @HackneyNumber_1=" + Utils.valNull(HackneyNumber_1, false)) +
                                (!IssuedBy_1.HasValue ? "" : ", @IssuedBy_1=" + Utils.valNull(IssuedBy_1.ToString(), true)) +
                                (!IssuedBy_2.HasValue ? "" : ", @IssuedBy_2=" + Utils.valNull(IssuedBy_2.ToString(), true)) +
                                (!BillDetailsFK_1.HasValue ? "" : ", @BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
                                (!BillDetailsFK_2.HasValue ? "" : ", @BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) +
 "";
        }
        #endregion
        
    }
}
