using System.Linq;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models 
{
	#if REPEAT // built in NfcCard_Search-NfcCardAttachment.cs
	[Table("tbNfcCardAttachment", Schema="dbo")]
	#endif
	public partial class NfcCardAttachment 
	{
		public NfcCardAttachment()
		{
		}

		//
		//Primitive fields
		//
		[Key, Display(Name="Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID
		{
			set;


			get;
		}


		[Display(Name="Nfc Card"), ForeignKey("NfcCardNfcCardFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int NfcCardFK
		{
			set;


			get;
		}


		[Required, Display(Name="Filename"), MaxLength(250), DataType(DataType.MultilineText)]
		public string Filename
		{
			set;


			get;
		}


		[Display(Name="File Size")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> FileSize
		{
			set;


			get;
		}


		[Display(Name="Mime Type"), MaxLength(150)]
		public string MimeType
		{
			set;


			get;
		}


		[Display(Name="Notes"), MaxLength(150)]
		public string Notes
		{
			set;


			get;
		}


		[Display(Name="Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> AttachmentType
		{
			set;


			get;
		}


		[Display(Name="Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CreatedBy
		{
			set;


			get;
		}


		[Display(Name="Created On")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		public Nullable<DateTime> CreatedOn
		{
			set;


			get;
		}


		[Display(Name="Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> UpdatedBy
		{
			set;


			get;
		}


		[Display(Name="Updated On")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		public Nullable<DateTime> UpdatedOn
		{
			set;


			get;
		}


		[Required, Display(Name="Deleted?")]
		public bool IsDeleted
		{
			set;


			get;
		}


		[Display(Name="Sys Row Version"), HiddenInput]
		public long SysRowVersion
		{
			set;


			get;
		}


		[Display(Name="Sys Ref"), MaxLength(150)]
		public string SysRef
		{
			set;


			get;
		}


		public string Base64Data
		{
			set;


			get;
		}



		//
		//Foreign Keys
		//
		#if REPEAT // built in NfcCard_Search-NfcCardAttachment.cs
		private NfcCard _NfcCardNfcCardFK;
		#endif
		[ForeignKey("NfcCardFK"), InverseProperty("NfcCardAttachmentNfcCardFKs")]
		public virtual NfcCard NfcCardNfcCardFK
		{
			get
			{
				return NfcCardFK < 1 ? 
					null : _NfcCardNfcCardFK != null ? 
					_NfcCardNfcCardFK : 
					(_NfcCardNfcCardFK = DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE EntryID=" + NfcCardFK.ToString()).FirstOrDefault());
			}
		}

		#if REPEAT // built in NfcCard_Search-NfcCardAttachment.cs
		private NfcCardAttachmentType _NfcCardAttachmentTypeAttachmentType;
		#endif
		[ForeignKey("AttachmentType"), InverseProperty("NfcCardAttachmentAttachmentTypes")]
		public virtual NfcCardAttachmentType NfcCardAttachmentTypeAttachmentType
		{
			get
			{
				return !AttachmentType.HasValue ? 
					null : _NfcCardAttachmentTypeAttachmentType != null ? 
					_NfcCardAttachmentTypeAttachmentType : 
					(_NfcCardAttachmentTypeAttachmentType = DTO.NfcCardAttachmentType_X("SELECT * FROM tbNfcCardAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
			}
		}

		//
		//Helper properties and methods 
		//
		public string _ModelName
		{
			get { return "NfcCardAttachment"; }
		}

		public string _TableName
		{
			get { return "tbNfcCardAttachment"; }
		}

		#if REPEAT // built in NfcCard_Search-NfcCardAttachment.cs
		public string _SelectSQL
		{
			get { return "SELECT EntryID, NfcCardFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbNfcCardAttachment"; }
		}
		#endif

		public static string SysDataSP { private get; set; } = "pr_NfcCardAttachment_Search 'AND 1=1'";
		public override string ToString()
		{
			return this.ToStringUrlParameters()
				.Replace("&amp;", "&")
				.Replace("&#39;", "'")
				.Replace("?", "");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents)
				.Replace("&amp;", "&")
				.Replace("&#39;", "'")
				.Replace("=", ":")
				.Replace("&", "\",\"")
				.Replace("?", "\"");
		}
		#if REPEAT // built in NfcCard_Search-NfcCardAttachment.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
				+ "EntryID="  + (              EntryID<1 ?""                :    EntryID.ToString() ) +"&"
				+ (           NfcCardFK<1 ?"" : withParents   ?$"NfcCardFK={NfcCardNfcCardFK.ToStringUrlParameters(withParents)}&" :    $"NfcCardFK={NfcCardFK}&" )
				+ "Filename="  + (string.IsNullOrEmpty(Filename) ?""                :    Filename ) +"&"
				+ "FileSize="  + (             FileSize==null ?""                :    FileSize.ToString() ) +"&"
				+ "MimeType="  + (string.IsNullOrEmpty(MimeType) ?""                :    MimeType ) +"&"
				+ "Notes="  + (string.IsNullOrEmpty(Notes) ?""                :    Notes ) +"&"
				+ (     AttachmentType==null ? "" : withParents?$"AttachmentType={NfcCardAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)}&" :    $"AttachmentType={AttachmentType}&" )
				+ "CreatedBy="  + (             CreatedBy==null ?""                :    CreatedBy.ToString() ) +"&"
				+ "CreatedOn="  + (             CreatedOn==null ?""                :    CreatedOn.ToString() ) +"&"
				+ "UpdatedBy="  + (             UpdatedBy==null ?""                :    UpdatedBy.ToString() ) +"&"
				+ "UpdatedOn="  + (             UpdatedOn==null ?""                :    UpdatedOn.ToString() ) +"&"
				+ "IsDeleted="  + IsDeleted.ToString()                                 +"&"
				+ "SysRowVersion="  + SysRowVersion.ToString()                                 +"&"
				+ "SysRef="  + (string.IsNullOrEmpty(SysRef) ?""                :    SysRef ) +"&"
				+ "";
		}
		#endif
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters()
						.Replace("?","")
						.Replace("&","");
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return SysDataSP + ", '"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
				+ Utils.GetSessionValue(Sessions.SessionID, "") + "', "
				+ Utils.valNull(search) + ", "
				+ pageNo.ToString(CultureInfo.InvariantCulture) + ", "
				+ pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return SysDataSP + ", '"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
				+ Utils.GetSessionValue(Sessions.SessionID, "") + "', "
				+ Utils.valNull(search) + ", 'FIRST', "
				+ id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return SysDataSP + ", '"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
				+ Utils.GetSessionValue(Sessions.SessionID, "") + "', "
				+ Utils.valNull(search) + ", 'LAST', "
				+ id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return SysDataSP + ", '"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
				+ Utils.GetSessionValue(Sessions.SessionID, "") + "', "
				+ Utils.valNull(search) + ", 'PREVIOUS', "
				+ id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return SysDataSP + ", '"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
				+ Utils.GetSessionValue(Sessions.SessionID, "") + "', "
				+ Utils.valNull(search) + ", 'NEXT', "
				+ id.ToString(CultureInfo.InvariantCulture);
		}
    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NfcCardAttachment_Search 
	{
		#if REPEAT // built in NfcCard_Search-NfcCardAttachment.cs
		public NfcCardAttachment_Search()
		{
		}
		#endif

		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_1
		{
			set;


			get;
		}


		[Display(Name="NfcCardFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> NfcCardFK_1
		{
			set;


			get;
		}


		[Display(Name="Filename"), MaxLength(250)]
		public string Filename_1
		{
			set;


			get;
		}


		[Display(Name="FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> FileSize_1
		{
			set;


			get;
		}


		[Display(Name="MimeType"), MaxLength(150)]
		public string MimeType_1
		{
			set;


			get;
		}


		[Display(Name="Notes"), MaxLength(150)]
		public string Notes_1
		{
			set;


			get;
		}


		[Display(Name="AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> AttachmentType_1
		{
			set;


			get;
		}


		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> EntryID_2
		{
			set;


			get;
		}


		[Display(Name="NfcCardFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "NfcCardFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> NfcCardFK_2
		{
			set;


			get;
		}


		[Display(Name="Filename"), MaxLength(250)]
		public string Filename_2
		{
			set;


			get;
		}


		[Display(Name="FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> FileSize_2
		{
			set;


			get;
		}


		[Display(Name="MimeType"), MaxLength(150)]
		public string MimeType_2
		{
			set;


			get;
		}


		[Display(Name="Notes"), MaxLength(150)]
		public string Notes_2
		{
			set;


			get;
		}


		[Display(Name="AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> AttachmentType_2
		{
			set;


			get;
		}


		public string SysDataSP { private get; set; } = "pr_NfcCardAttachment_Search 'AND 1=1'";
		#if REPEAT // built in NfcCard_Search-NfcCardAttachment.cs
		public string Search()
		{
			return SysDataSP + " "
				+ Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
				+ Utils.GetSessionValue(Sessions.SessionID, "")
				+ (!EntryID_1.HasValue? ""                                :" AND EntryID>=" +Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue? ""                                :" AND EntryID<=" +Utils.valNull(EntryID_2.ToString(), true))
				+ (!NfcCardFK_1.HasValue? ""                                :" AND NfcCardFK>=" +Utils.valNull(NfcCardFK_1.ToString(), true))
				+ (!NfcCardFK_2.HasValue? ""                                :" AND NfcCardFK<=" +Utils.valNull(NfcCardFK_2.ToString(), true))
				+ (Filename_1==null? ""                                :" AND Filename LIKE '%' + " + Utils.valNull(Filename_1, false) + " + '%'")
				+ (!FileSize_1.HasValue? ""                                :" AND FileSize>=" +Utils.valNull(FileSize_1.ToString(), true))
				+ (!FileSize_2.HasValue? ""                                :" AND FileSize<=" +Utils.valNull(FileSize_2.ToString(), true))
				+ (MimeType_1==null? ""                                :" AND MimeType LIKE '%' + " + Utils.valNull(MimeType_1, false) + " + '%'")
				+ (Notes_1==null? ""                                :" AND Notes LIKE '%' + " + Utils.valNull(Notes_1, false) + " + '%'")
				+ (!AttachmentType_1.HasValue? ""                                :" AND AttachmentType>=" +Utils.valNull(AttachmentType_1.ToString(), true))
				+ (!AttachmentType_2.HasValue? ""                                :" AND AttachmentType<=" +Utils.valNull(AttachmentType_2.ToString(), true))
	;
		}
		#endif
	}
}
