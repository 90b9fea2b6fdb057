namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

    [Table("tbIcePaymentDate", Schema = "dbo")]
    public partial class IcePaymentDate
    {
        private IcePayment _icePaymentIcePaymentFK;
        private Noncorporate _noncorporateReviewedBy;
        private Noncorporate _noncorporateApprovedBy;

        public IcePaymentDate() { }
    
        public string _ModelName { get { return "IcePaymentDate"; } }
        public string _TableName { get { return "tbIcePaymentDate"; } }
        public string _SelectSQL { get { return "EntryID, IcePaymentFK, CurrentPaymentDate, NewPaymentDate, Notes, ReviewedBy, ReviewedOn, ApprovedBy, ApprovedOn, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef"; } }
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("\"", "").Replace("&", "").Replace("&", "");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"", "").Replace("&", "").Replace("T00:00:00", "").Replace("&", "").Replace("null", "");
        }
        
        public string ToStringUrlParameters( bool withParents = false)
        {
            return "" +
               "" +(EntryID < 1 ? "&EntryID=null" : "&EntryID=" + EntryID + "&"  )
               +""+(IcePaymentFK < 1 ? "" : withParents ? "&IcePaymentIcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "&IcePaymentFK=" + IcePaymentFK + "&")
               +"&CurrentPaymentDate=\"" + CurrentPaymentDate + "\""
               +"&NewPaymentDate=\"" + NewPaymentDate
               +"&"+(Notes == null ? "&Notes=null" : "&Notes=" + Notes + "&"  )
               +""+(ReviewedBy == null ? "" : withParents ? "&NoncorporateReviewedBy=" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + "&" : "&ReviewedBy=" + ReviewedBy + "&")
               +""+(ReviewedOn == null ? "&ReviewedOn=null" : "&ReviewedOn=" + ReviewedOn + "&"  )
               +""+(ApprovedBy == null ? "" : withParents ? "&NoncorporateApprovedBy=" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + "&" : "&ApprovedBy=" + ApprovedBy + "&")
               +""+(ApprovedOn == null ? "&ApprovedOn=null" : "&ApprovedOn=" + ApprovedOn + "&"  )
               +""+(CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy + "&"  )
               +""+(CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn + "&"  )
               +""+(UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy + "&"  )
               +""+(UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn + "&"  )
               +"&IsDeleted=" + IsDeleted + "&"
               +"&SysRowVersion=" + SysRowVersion + "&"
               +""+(string.IsNullOrEmpty(SysRef)? "&SysRef=null" : "&SysRef=" + SysRef + "&")
               +"&"
            ; 
        }
        
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("?EntryID", "").Replace("&", "").Replace("&", "");
        }
        

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("IcePaymentDateIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK { 
           get { 
                return IcePaymentFK == null || IcePaymentFK < 1 ? null : _icePaymentIcePaymentFK ?? ( _icePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK.ToString()).FirstOrDefault() );
           }
        }
        
        [ForeignKey("ReviewedBy")]
        [InverseProperty("IcePaymentDateReviewedBys")]
        public virtual Noncorporate NoncorporateReviewedBy { 
           get { 
                return !ReviewedBy.HasValue ? null : _noncorporateReviewedBy ?? ( _noncorporateReviewedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ReviewedBy.ToString()).FirstOrDefault() );
           }
        }
        
        [InverseProperty("IcePaymentDateApprovedBys")]
        [ForeignKey("ApprovedBy")]
        public virtual Noncorporate NoncorporateApprovedBy { 
           get { 
                return !ApprovedBy.HasValue ? null : _noncorporateApprovedBy ?? ( _noncorporateApprovedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ApprovedBy.ToString()).FirstOrDefault() );
           }
        }
        
        private static string _sysDataSP = "sp_tbIcePaymentDate";
        public static string SysDataSP
        {
            private get { return IcePaymentDate._sysDataSP; }
            set { IcePaymentDate._sysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return " EXEC " + IcePaymentDate.SysDataSP 
             + " @pUserID=" + Utils.GetSessionValue( Sessions.UserEntryID ) 
             + ",@pCacheID=" + Utils.GetSessionValue( Sessions.SessionID ) 
             + ",@Search=" + Utils.valNull(search) 
             + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)  
             + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "") { return " EXEC " + IcePaymentDate.SysDataSP  
             + " @pUserID=" + Utils.GetSessionValue( Sessions.UserEntryID ) 
             + ",@pCacheID=" + Utils.GetSessionValue( Sessions.SessionID ) 
             + ",@Search=" + Utils.valNull(search) 
             + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "") { return " EXEC " + IcePaymentDate.SysDataSP 
             + " @pUserID=" + Utils.GetSessionValue( Sessions.UserEntryID ) 
             + ",@pCacheID=" + Utils.GetSessionValue( Sessions.SessionID ) 
             + ",@Search=" + Utils.valNull(search) 
             + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "") { return " EXEC " + IcePaymentDate.SysDataSP
             + " @pUserID=" + Utils.GetSessionValue( Sessions.UserEntryID ) 
             + ",@pCacheID=" + Utils.GetSessionValue( Sessions.SessionID ) 
             + ",@Search=" + Utils.valNull(search) 
             + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") { return " EXEC " + IcePaymentDate.SysDataSP 
             + " @pUserID=" + Utils.GetSessionValue( Sessions.UserEntryID ) 
             + ",@pCacheID=" + Utils.GetSessionValue( Sessions.SessionID ) 
             + ",@Search=" + Utils.valNull(search) 
             + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public int? ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? CurrentPaymentDate { get; set; }
        public int EntryID { get; set; }
        public int? IcePaymentFK { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? NewPaymentDate { get; set; }
        public string Notes { get; set; }
        public int? ReviewedBy { get; set; }
        public DateTime? ReviewedOn { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    
    public partial class IcePaymentDate_Search
    {
        public IcePaymentDate_Search()
        {
        }
    
        private string _sysDataSP = "sp_tbIcePaymentDate";
        #if REPEAT // built in IcePaymentDate_Search.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif
        public string Search() { return " EXEC " + this.SysDataSP 
             + " @pUserID=" + Utils.GetSessionValue( Sessions.UserEntryID ) 
             + ",@pCacheID=" + Utils.GetSessionValue( Sessions.SessionID )  
             +""+(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) )
             +""+(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) )
             +""+(IcePaymentFK_1 == null ? "" : ",@IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true) )
             +""+(IcePaymentFK_2 == null ? "" : ",@IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true) )
             +""+(CurrentPaymentDate_1 == null ? "" : ",@CurrentPaymentDate_1=" + Utils.valNull(Utils.ToDateString(CurrentPaymentDate_1)) )
             +""+(CurrentPaymentDate_2 == null ? "" : ",@CurrentPaymentDate_2=" + Utils.valNull(Utils.ToDateString(CurrentPaymentDate_2)) )
             +""+(NewPaymentDate_1 == null ? "" : ",@NewPaymentDate_1=" + Utils.valNull(Utils.ToDateString(NewPaymentDate_1)) )
             +""+(NewPaymentDate_2 == null ? "" : ",@NewPaymentDate_2=" + Utils.valNull(Utils.ToDateString(NewPaymentDate_2)) )
             +""+(Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1.ToString(), true) )
             +""+(Notes_2 == null ? "" : ",@Notes_2=" + Utils.valNull(Notes_2.ToString(), true) )
             +""+(ReviewedBy_1 == null ? "" : ",@ReviewedBy_1=" + Utils.valNull(ReviewedBy_1.ToString(), true) )
             +""+(ReviewedBy_2 == null ? "" : ",@ReviewedBy_2=" + Utils.valNull(ReviewedBy_2.ToString(), true) )
             +""+(ReviewedOn_1 == null ? "" : ",@ReviewedOn_1=" + Utils.valNull(Utils.ToDateString(ReviewedOn_1)) )
             +""+(ReviewedOn_2 == null ? "" : ",@ReviewedOn_2=" + Utils.valNull(Utils.ToDateString(ReviewedOn_2)) )
             +""+(ApprovedBy_1 == null ? "" : ",@ApprovedBy_1=" + Utils.valNull(ApprovedBy_1.ToString(), true) )
             +""+(ApprovedBy_2 == null ? "" : ",@ApprovedBy_2=" + Utils.valNull(ApprovedBy_2.ToString(), true) )
             +""+(ApprovedOn_1 == null ? "" : ",@ApprovedOn_1=" + Utils.valNull(Utils.ToDateString(ApprovedOn_1)) )
             +""+(ApprovedOn_2 == null ? "" : ",@ApprovedOn_2=" + Utils.valNull(Utils.ToDateString(ApprovedOn_2)) );
        }
    }
    
}
