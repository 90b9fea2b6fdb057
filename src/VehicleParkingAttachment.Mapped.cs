namespace ErpWeb.Services.Models
{
using System.Linq;
using ErpWeb.Services.MyCode;

#pragma warning disable 1591

	    [System.ComponentModel.DataAnnotations.Schema.Table("tbVehicleParkingAttachment", Schema="dbo")]
	    public partial class VehicleParkingAttachment
    {
    
    
    
    public VehicleParkingAttachment()
    {
    }
    
	private static string _SysDataSP = "tbVehicleParkingAttachment_SearchAll";
	public static string SysDataSP
    {
     private get
	 {
			return _SysDataSP;
	 }
	 set
	 {
			_SysDataSP = value;
	 }
    }

		[System.ComponentModel.DataAnnotations.Display(Name="Id")]
    	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

        [System.ComponentModel.DataAnnotations.Required()]
		[System.ComponentModel.DataAnnotations.Display(Name="Vehicle Parking")]
    	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("VehicleParkingVehicleParkingFK")]
		public int VehicleParkingFK { get; set; }

        [System.ComponentModel.DataAnnotations.Required()]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
		[System.ComponentModel.DataAnnotations.Display(Name="Filename")]
		public string Filename { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="File Size")]
    	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> FileSize { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Mime Type")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string MimeType { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Notes")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string Notes { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Attachment Type")]
    	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> AttachmentType { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Created By")]
    	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> CreatedBy { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Created On")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.Nullable<System.DateTime> CreatedOn { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Updated By")]
    	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> UpdatedBy { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Updated On")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.Nullable<System.DateTime> UpdatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.Required()]
		[System.ComponentModel.DataAnnotations.Display(Name="Deleted?")]
		public bool IsDeleted { get; set; }

		[System.Web.Mvc.HiddenInput()]
		[System.ComponentModel.DataAnnotations.Display(Name="Sys Row Version")]
		public long SysRowVersion { get; set; }

		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name="Sys Ref")]
		public string SysRef { get; set; }

    public string Base64Data { get; set; }
	
	    
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("VehicleParkingFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("VehicleParkingAttachmentVehicleParkingFKs")]
	    public virtual VehicleParking VehicleParkingVehicleParkingFK {
		  get
		  {
		    if(VehicleParkingFK >= 1)
		    {
		       if(_VehicleParkingVehicleParkingFK==null)
		       {
                _VehicleParkingVehicleParkingFK = DTO.VehicleParking_X("SELECT * FROM tbVehicleParking WHERE tbVehicleParking.EntryID = " + VehicleParkingFK.ToString()).FirstOrDefault();
			   }
		       return _VehicleParkingVehicleParkingFK;
		    }else
		    {
		      return null;
		    }
		  }
		}
		private VehicleParking _VehicleParkingVehicleParkingFK;
		
		
		
	    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("VehicleParkingAttachmentAttachmentTypes")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
	    public virtual VehicleParkingAttachmentType VehicleParkingAttachmentTypeAttachmentType {
		  get
		  {
		    if(AttachmentType.HasValue)
		    {
		       if(_VehicleParkingAttachmentTypeAttachmentType==null)
		       {
                _VehicleParkingAttachmentTypeAttachmentType = DTO.VehicleParkingAttachmentType_X("SELECT * FROM tbVehicleParkingAttachmentType WHERE tbVehicleParkingAttachmentType.EntryID = " + AttachmentType.ToString()).FirstOrDefault();
			   }
		       return _VehicleParkingAttachmentTypeAttachmentType;
		    }else
		    {
		      return null;
		    }
		  }
		}
		private VehicleParkingAttachmentType _VehicleParkingAttachmentTypeAttachmentType;
		
    
    
     public string _ModelName { get { return "VehicleParkingAttachment"; } }
     public string _TableName { get { return "tbVehicleParkingAttachment"; } }
     public string _SelectSQL { get { return @"
SELECT a.*
FROM tbVehicleParkingAttachment AS a 
"; } }

    public override string ToString()
    {
        return ToStringUrlParameters().Replace("?","").Replace("&amp;","&").Replace("&","");
    }
    #if REPEAT // built in VehicleParkingAttachment.cs
    public string ToStringJson(bool withParents=true)
    {
       return ToStringUrlParameters(withParents).Replace("?", "").Replace("&amp;", "&").Replace("&", ",").Replace("=", ":").Replace("^", "'");
    }
    #endif
    public string ToStringUrlParameters(bool withParents=false)
    {
    return "?" + 
            (EntryID < 1 ? "" : ("EntryID=" + EntryID.ToString() + "&")) +
            (VehicleParkingFK < 1 ? "" : (withParents ? "{VehicleParking:" + VehicleParkingVehicleParkingFK.ToStringUrlParameters(withParents) + "}&" : ("VehicleParkingFK=" + VehicleParkingFK.ToString() + "&"))) +
            (string.IsNullOrEmpty(Filename) ? "" : ("Filename=" + Filename + "&")) +
            (!FileSize.HasValue ? "" : ("FileSize=" + FileSize.ToString() + "&")) +
            (string.IsNullOrEmpty(MimeType) ? "" : ("MimeType=" + MimeType + "&")) +
            (string.IsNullOrEmpty(Notes) ? "" : ("Notes=" + Notes + "&")) +
            (!AttachmentType.HasValue ? "" : (withParents ? "{VehicleParkingAttachmentType:" + VehicleParkingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}&" : ("AttachmentType=" + AttachmentType.ToString() + "&"))) +
            (!CreatedBy.HasValue ? "" : ("CreatedBy=" + CreatedBy.ToString() + "&")) +
            (!CreatedOn.HasValue ? "" : ("CreatedOn=" + CreatedOn.ToString() + "&")) +
            (!UpdatedBy.HasValue ? "" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) +
            (!UpdatedOn.HasValue ? "" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) +
            "IsDeleted=" + IsDeleted.ToString() + "&" +
            "SysRowVersion=" + SysRowVersion.ToString() + "&" +
            (string.IsNullOrEmpty(SysRef) ? "" : ("SysRef=" + SysRef + "&")) +
            "";
    }
    public string ToStringUrl()
    {
        return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "").Replace("&", "");
    }
    
    public static string ALL(string search = "", int pageNo=1, int pageSize=25)
    {
        return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"1")) + "," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
    }
    public static string RowFirst(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"1")) + "," + Utils.valNull(search) + ",null,null," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"1")) + "," + Utils.valNull(search) + ",null,null,null," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"1")) + "," + Utils.valNull(search) + ",null,null,null,null,null," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"1")) + "," + Utils.valNull(search) + ",null,null,null,null,null,null," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    
    }
}
