using System.Linq;
namespace ErpWeb.Services.Models
{
    //Begin Table Model [tbDonationRequestAttachment]
    [System.ComponentModel.DataAnnotations.Schema.Table("tbDonationRequestAttachment", Schema = "dbo")]
    public partial class DonationRequestAttachment
    {

        private int entryID;
        private int donationRequestFK;
        private string filename;
        private int? fileSize;
        private string mimeType;
        private string notes;
        private int? attachmentType;
        private int? createdBy;
        private System.DateTime? createdOn;
        private int? updatedBy;
        private System.DateTime? updatedOn;
        private bool isDeleted;
        private long sysRowVersion;
        private string sysRef;
        private DonationRequest donationRequestCache;
        private DonationRequestAttachmentType attachmentTypeCache;

        public DonationRequestAttachment()
        {

            // When creating a new entry set default values here

        }

        //Begin Table Description
        #if REPEAT // built in DonationRequestAttachment.cs
        public static string SysDataSP { private get; set; } = A.OTWB.B(1274715);
        #endif

        public string _ModelName { get { return A.OTWB.B(1274431); } }
        public string _TableName { get { return A.OTWB.B(1274482); } }
        public string _SelectSQL { get { return A.OTWB.B(1274537); } }

        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID
        { get { return this.entryID; } set { this.entryID = value; } }

        public string Base64Data { get; set; }



        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Donation Request")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("DonationRequestDonationRequestFK")]
        public int DonationRequestFK
        { get { return this.donationRequestFK; } set { this.donationRequestFK = value; } }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Filename
        { get { return this.filename; } set { this.filename = value; } }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "File Size")]
        public int? FileSize
        { get { return this.fileSize; } set { this.fileSize = value; } }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Mime Type")]
        public string MimeType
        { get { return this.mimeType; } set { this.mimeType = value; } }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes
        { get { return this.notes; } set { this.notes = value; } }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Attachment Type")]
        public int? AttachmentType
        { get { return this.attachmentType; } set { this.attachmentType = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        { get { return this.createdBy; } set { this.createdBy = value; } }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        public System.DateTime? CreatedOn
        { get { return this.createdOn; } set { this.createdOn = value; } }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        public int? UpdatedBy
        { get { return this.updatedBy; } set { this.updatedBy = value; } }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? UpdatedOn
        { get { return this.updatedOn; } set { this.updatedOn = value; } }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted
        { get { return this.isDeleted; } set { this.isDeleted = value; } }

        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion
        { get { return this.sysRowVersion; } set { this.sysRowVersion = value; } }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef
        { get { return this.sysRef; } set { this.sysRef = value; } }
        //End Table Model

        //Begin Used for VueJS
	    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("DonationRequestAttachmentDonationRequestFKs")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("DonationRequestFK")]
		public virtual DonationRequest DonationRequestDonationRequestFK
		{
			get
            {
				if (this.DonationRequestFK >= 1)
                {
					DonationRequest ODonationRequest1 = donationRequestCache;
					if (ODonationRequest1 == null)
						ODonationRequest1 = donationRequestCache = DTO.DonationRequest_X(A.OTWB.B(1272065) + this.DonationRequestFK).FirstOrDefault();
					return ODonationRequest1;
				}
				else
					return null;
			}
		}





		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("DonationRequestAttachmentAttachmentTypes")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
		public virtual DonationRequestAttachmentType DonationRequestAttachmentTypeAttachmentType
		{
			get
            {
				if (this.AttachmentType.HasValue)
                {
					DonationRequestAttachmentType ODonationRequestAttachmentType1 = attachmentTypeCache;
					if (ODonationRequestAttachmentType1 == null)
						ODonationRequestAttachmentType1 = attachmentTypeCache = DTO.DonationRequestAttachmentType_X(A.OTWB.B(1274630) + this.AttachmentType).FirstOrDefault();
					return ODonationRequestAttachmentType1;
				}
				else
					return null;
			}
		}


    //End Used for VueJS

    public override string ToString()
    {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
    }
    
	public string ToStringJson(bool withParents = true)
    {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
    }

	public string ToStringUrlParameters(bool withParents = false)
    {
        return A.OTWB.B(8419) +
        (this.EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + this.EntryID.ToString() + A.OTWB.B(6461)) +
        (DonationRequestFK < 1 ? "" : withParents ? A.OTWB.B(1271699) + DonationRequestDonationRequestFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(1271654) + this.DonationRequestFK.ToString() + A.OTWB.B(6461)) +
        (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574) : A.OTWB.B(23547) + this.Filename + A.OTWB.B(6461)) +
        (!FileSize.HasValue ? A.OTWB.B(23630) : A.OTWB.B(23603) + FileSize.ToString() + A.OTWB.B(6461)) +
        (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + this.MimeType + A.OTWB.B(6461)) +
        (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + this.Notes + A.OTWB.B(6461)) +
        (!AttachmentType.HasValue ? "" : withParents ? A.OTWB.B(23754) + DonationRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(23715) + AttachmentType.ToString() + A.OTWB.B(6461)) +
        (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +
        (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +
        (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +
        (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) +
        A.OTWB.B(16108) + IsDeleted.ToString() +
        A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) +
        (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + this.SysRef + A.OTWB.B(6461)) +
        A.OTWB.B(16224);
    }
    
	public string ToStringUrl()
    {
        return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
    }

 
  public static string ALL(
      string search = "",
      int pageNo = 1,
      int pageSize = 25
      )
  {
      return A.OTWB.B(5722) + DonationRequestAttachment.SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
          A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
          ErpWeb.Services.MyCode.Utils.valNull(search) +
          A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
          A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +

          "";
  }

  public static string RowFirst(
      int id,
      string search = ""
      )
  {
      return A.OTWB.B(5722) + DonationRequestAttachment.SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
          A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
          ErpWeb.Services.MyCode.Utils.valNull(search) +
          A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +

          "";
  }

   public static string RowLast(
      int id,
      string search = ""
      )
      {
      return A.OTWB.B(5722) + DonationRequestAttachment.SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
          A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
          ErpWeb.Services.MyCode.Utils.valNull(search) +
          A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +

          "";


  }

   public static string RowPrevious(
      int id,
      string search = ""
      )
      {
      return A.OTWB.B(5722) + DonationRequestAttachment.SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
          A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
          ErpWeb.Services.MyCode.Utils.valNull(search) +
          A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +

          "";


  }

    public static string RowNext(
      int id,
      string search = ""
      )
    {

      return A.OTWB.B(5722) + DonationRequestAttachment.SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
          A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
          ErpWeb.Services.MyCode.Utils.valNull(search) +
          A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +

          "";
    }
  }

}
//End Table Model
