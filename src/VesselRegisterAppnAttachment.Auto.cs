using System.Linq;
#pragma warning disable 1591
namespace ErpWeb.Services.Models
{
	/// <summary>Class VesselRegisterAppnAttachment</summary>

	#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
	[global::System.ComponentModel.DataAnnotations.Schema.Table("tbVesselRegisterAppnAttachment", Schema="dbo")]
	#endif
	public partial class VesselRegisterAppnAttachment
	{
		private VesselRegisterAppn VesselRegisterAppnFK_VesselRegisterAppn;
		private VesselRegisterAppnAttachmentType AttachmentTypeAttachmentTypeVesselRegisterAppnAttachmentTypeAttachmentType;

		public VesselRegisterAppnAttachment()
		{
		}

		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		public static string SysDataSP { private get; set; } = global::A.OTWB.B(974787);
		#endif
	
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"exec {SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{MyCode.Utils.valNull(search)}, {pageNo.ToString(global::System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(global::System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		public static string RowFirst(int id, string search = "") 
		{
			return $"exec {SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{MyCode.Utils.valNull(search)}, 0, 1, {id.ToString(global::System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		public static string RowLast(int id, string search = "") 
		{
			return $"exec {SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{MyCode.Utils.valNull(search)}, 1, 1, {id.ToString(global::System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		public static string RowPrevious(int id, string search = "") 
		{
			return $"exec {SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{MyCode.Utils.valNull(search)}, 2, 1, {id.ToString(global::System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		public static string RowNext(int id, string search = "") 
		{
			return $"exec {SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{MyCode.Utils.valNull(search)}, 3, 1, {id.ToString(global::System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif
		
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Key]
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Id")]
		[global::System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Vessel Register Appn")]
		[global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("VesselRegisterAppnVesselRegisterAppnFK")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int VesselRegisterAppnFK { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.MaxLength(250)]
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Filename")]
		[global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.MultilineText)]
		public string Filename { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"File Size")]
		public int? FileSize { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Mime Type")]
		[global::System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string MimeType { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.MaxLength(150)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Notes")]
		public string Notes { get; set; }
		#endif

		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Attachment Type")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Created By")]
		public int? CreatedBy { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Created On")]
		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.Date)]
		public global::System.DateTime? CreatedOn { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Updated By")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Updated On")]
		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.Date)]
		public global::System.DateTime? UpdatedOn { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Deleted?")]
		public bool IsDeleted { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Sys Row Version")]
		[global::System.Web.Mvc.HiddenInput]
		public long SysRowVersion { get; set; }
		#endif
		
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Display(Name = @"Sys Ref")]
		[global::System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string SysRef { get; set; }
		#endif
		
        public string Base64Data { get; set; }

		#region DropdownsData
		public string _ModelName
		{
			get
			{
				return global::A.OTWB.B(974479);
			}
		}

		public string _TableName
		{
			get
			{
				return global::A.OTWB.B(974536);
			}
		}
		
		public string _SelectSQL
		{
			get
			{
				return global::A.OTWB.B(974597);
			}
		}
 		#endregion
		
		//Converts the basic Model object back to the appropriate string representation that can be used in a URL
        #if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
        public override string ToString()
        {
			return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), @"");
        }
        #endif
        //Converts the basic Model object back to the appropriate string representation that can be used in a URL
        //Keep the Parent details true that FKed to the StringURL returned 
        #if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
        public string ToStringJson(bool withParents = true)
        {
			return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        #endif
        //Converts the basic Model object back to the appropriate string representation that can be used in a URL
        //Keep the Parent details true that FKed to the StringURL returned 
        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419) +
            $@"{((EntryID < 1) ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + $@"{EntryID}" + global::A.OTWB.B(6461))}" + 
            $@"{((VesselRegisterAppnFK < 1) ? "" : (withParents ? global::A.OTWB.B(973747) + VesselRegisterAppnVesselRegisterAppnFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(973696) + $@"{VesselRegisterAppnFK}" + global::A.OTWB.B(6461)))}" + 
            $@"{((string.IsNullOrEmpty(Filename)) ? global::A.OTWB.B(23574) : global::A.OTWB.B(23547) + $@"{Filename}" + global::A.OTWB.B(6461))}" + 
            $@"{((!(FileSize.HasValue)) ? global::A.OTWB.B(23630) : global::A.OTWB.B(23603) + $@"{FileSize}" + global::A.OTWB.B(6461))}" + 
            $@"{((string.IsNullOrEmpty(MimeType)) ? global::A.OTWB.B(23686) : global::A.OTWB.B(23659) + $@"{MimeType}" + global::A.OTWB.B(6461))}" + 
            $@"{((string.IsNullOrEmpty(Notes)) ? global::A.OTWB.B(15845) : global::A.OTWB.B(15824) + $@"{Notes}" + global::A.OTWB.B(6461))}" + 
            $@"{((!(AttachmentType.HasValue)) ? "" : (withParents ? global::A.OTWB.B(23754) + VesselRegisterAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(23715) + $@"{AttachmentType}" + global::A.OTWB.B(6461)))}" + 
            $@"{((!(CreatedBy.HasValue)) ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + $@"{CreatedBy}" + global::A.OTWB.B(6461))}" + 
            $@"{((!(CreatedOn.HasValue)) ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + $@"{CreatedOn}" + global::A.OTWB.B(6461))}" + 
            $@"{((!(UpdatedBy.HasValue)) ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + $@"{UpdatedBy}" + global::A.OTWB.B(6461))}" + 
            $@"{((!(UpdatedOn.HasValue)) ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + $@"{UpdatedOn}" + global::A.OTWB.B(6461))}" + 
            global::A.OTWB.B(16108) + $@"{IsDeleted}" + 
            global::A.OTWB.B(16137) + $@"{SysRowVersion}" + 
            $@"{(global::A.OTWB.B(6461))}" + 
            $@"{((string.IsNullOrEmpty(SysRef)) ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + $@"{SysRef}" + global::A.OTWB.B(6461))}" + 
            global::A.OTWB.B(16224);
        }
        //Converts the basic Model object back to the appropriate string representation that can be used in a URL
        #if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), @"").Replace(global::A.OTWB.B(16224), @"")
                    .Replace(global::A.OTWB.B(6461), @"");
        }
        #endif
		
		#region ParentObjects

		/// <summary>
		/// Parent VesselRegisterAppn VesselRegisterAppnVesselRegisterAppnFK subquery using VesselRegisterAppnFK
		/// </summary>
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("VesselRegisterAppnAttachmentVesselRegisterAppnFKs")]
		[global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("VesselRegisterAppnFK")]
		public virtual VesselRegisterAppn VesselRegisterAppnVesselRegisterAppnFK 
		{
			// The actual field that points to the id for the lookup is the VesselRegisterAppnFK field

			get {
				if (VesselRegisterAppnFK < 1)
				{
					return null;
				}
				else if (this.VesselRegisterAppnFK_VesselRegisterAppn == null)
				{	this.VesselRegisterAppnFK_VesselRegisterAppn = DTO.VesselRegisterAppn_X("SELECT * FROM tbVesselRegisterAppn WHERE EntryID = " + VesselRegisterAppnFK).FirstOrDefault();
				}
				return this.VesselRegisterAppnFK_VesselRegisterAppn;
			}
		}
		#endif
    

		/// <summary>
		/// Parent VesselRegisterAppnAttachmentType VesselRegisterAppnAttachmentTypeAttachmentType subquery using AttachmentType
		/// </summary>
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("VesselRegisterAppnAttachmentAttachmentTypes")]
		[global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
		public virtual VesselRegisterAppnAttachmentType VesselRegisterAppnAttachmentTypeAttachmentType 
		{
			// The actual field that points to the id for the lookup is the AttachmentType field

			get {
				if (!AttachmentType.HasValue)
				{
					return null;
				}
				else if (this.AttachmentTypeAttachmentTypeVesselRegisterAppnAttachmentTypeAttachmentType == null)
				{	this.AttachmentTypeAttachmentTypeVesselRegisterAppnAttachmentTypeAttachmentType = DTO.VesselRegisterAppnAttachmentType_X("SELECT * FROM tbVesselRegisterAppnAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault();
				}
				return this.AttachmentTypeAttachmentTypeVesselRegisterAppnAttachmentTypeAttachmentType;
			}
		}
		#endif
		#endregion

    }
}
#pragma warning restore 1591
