/*
 * Maps rows of tbBillBoardBookingAttachment to a validated model and builds the text that other
 * code sends to the database. ToStringUrlParameters is the core text form, and ToString,
 * ToStringJson and ToStringUrl each reshape its output. With withParents set, it also embeds the
 * text of the parent booking and attachment type, which the two navigation properties load through
 * DTO on first read and then keep in P and Q. The static ALL and Row* builders share one static
 * SysDataSP name. BillBoardBookingAttachment_Search carries range criteria and turns the filled
 * ones into procedure parameters in Search.
 */
using System.Linq;
using System.Runtime;
using System.Xml.Schema;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using System.Diagnostics;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace ErpWeb.Services.Models
{
  [Table("tbBillBoardBookingAttachment", Schema= "dbo")]
  public partial class BillBoardBookingAttachment
  {
    public BillBoardBookingAttachment()
    {
    }

    //  Create Fields
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int A;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int B;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string C;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? D;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string E;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string F;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? G;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? H;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? I;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? J;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? K;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool L;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long M;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string N;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string O;
    private BillBoardBooking P;
    private BillBoardBookingAttachmentType Q;

    //  Create Properties
    [System.ComponentModel.DataAnnotations.Key]
    [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int EntryID { 
      get { return this.A; } 
      set { this.A = value; }
    }

    /// <summary>
    /// The ForeignKey here names the navigation property, and the navigation property's ForeignKey
    /// names this column, so both describe one relation. As an int this always has a value, so
    /// Required cannot reject 0; ToStringUrlParameters and the navigation getter treat any value
    /// below 1 as no booking.
    /// </summary>
    [ForeignKey("BillBoardBookingBillBoardBookingFK")]
    [System.ComponentModel.DataAnnotations.Display(Name = "Bill Board Booking")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Required]
    public int BillBoardBookingFK { 
      get { return this.B; } 
      set { this.B = value; }
    }

    [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
    [MaxLength(250)]
    [System.ComponentModel.DataAnnotations.Required]
    public string Filename { 
      get { return this.C; } 
      set { this.C = value; }
    }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "File Size")]
    public int? FileSize { 
      get { return this.D; } 
      set { this.D = value; }
    }

    [MaxLength(150)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Mime Type")]
    public string MimeType { 
      get { return this.E; } 
      set { this.E = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes { 
      get { return this.F; } 
      set { this.F = value; }
    }

    /// <summary>
    /// Nullable and also the key behind BillBoardBookingAttachmentTypeAttachmentType, so an
    /// attachment with no type yields a null navigation value and no query.
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "Attachment Type")]
    public int? AttachmentType { 
      get { return this.G; } 
      set { this.G = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy { 
      get { return this.H; } 
      set { this.H = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
    [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? CreatedOn { 
      get { return this.I; } 
      set { this.I = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy { 
      get { return this.J; } 
      set { this.J = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
    [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? UpdatedOn { 
      get { return this.K; } 
      set { this.K = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
    [System.ComponentModel.DataAnnotations.Required]
    public bool IsDeleted { 
      get { return this.L; } 
      set { this.L = value; }
    }

    /// <summary>
    /// Rendered as a hidden form field, and ToStringUrlParameters always writes it, even when it is
    /// 0.
    /// </summary>
    [System.Web.Mvc.HiddenInput]
    [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
    public long SysRowVersion { 
      get { return this.M; } 
      set { this.M = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
    [MaxLength(150)]
    public string SysRef { 
      get { return this.N; } 
      set { this.N = value; }
    }

    /// <summary>
    /// Appears neither in _SelectSQL nor in ToStringUrlParameters, so it takes no part in the text
    /// forms or the listed columns.
    /// </summary>
    public string Base64Data {
      get { return this.O; }
      set { this.O = value; }
    }

    public string _ModelName
    {
      get { return "BillBoardBookingAttachment"; }
    }
    public string _TableName
    {
      get { return "tbBillBoardBookingAttachment"; }
    }

    /// <summary>
    /// Lists every mapped column except Base64Data, with no WHERE clause, so it selects all rows of
    /// the table.
    /// </summary>
    public string _SelectSQL
    {
      get { return "SELECT [EntryID], [BillBoardBookingFK], [Filename], [FileSize], [MimeType], [Notes], [AttachmentType], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbBillBoardBookingAttachment]"; }
    }

    //  Create Methods
    public override string ToString()
    {
      // Drops any ")%7B" and "%7D" sequences, and turns "%7D," into ",", in the text from
      // ToStringUrlParameters, which is called without parents.
      return ToStringUrlParameters().Replace(")%7B", "").Replace("%7D,", ",").Replace("%7D", "");
    }

		public string ToStringJson(bool withParents = true)
		{
			// Same clean-up as ToString, plus "%3E" and "%3C" become ">" and "<"; unlike ToString
			// it includes parents by default.
			return ToStringUrlParameters(withParents).Replace(")%7B", "").Replace("%7D,", ",").Replace("%7D", "").Replace("%3E", ">").Replace("%3C", "<");
		}

    public string ToStringUrlParameters(bool withParents = false)
    {
      // Wraps the pairs in a leading "s" and trailing "e", writing each filled value as
      // "Name=value,". With EntryID 7, BillBoardBookingFK 3, Filename "a.pdf", IsDeleted false,
      // SysRowVersion 2 and the rest empty, the result is
      // "sEntryID=7,BillBoardBookingFK=3,Filename=a.pdf,IsDeleted=False,SysRowVersion=2,e".
      // EntryID 0, as on a new record, is left out.
      return ""
          + "s"
          + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + ",")
          + (BillBoardBookingFK < 1 ? "" : 
             (!withParents ? "BillBoardBookingFK=" + BillBoardBookingFK.ToString() + "," : "BillBoardBookingFK=s" + BillBoardBookingBillBoardBookingFK.ToStringUrlParameters(withParents) + ")"))
          + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + ",")
          + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + ",")
          + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + ",")
          + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + ",")
          + (!AttachmentType.HasValue ? "" : 
                  (withParents == false ? "AttachmentType=" + AttachmentType.ToString() + ","
                                        : "AttachmentType=s" + BillBoardBookingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ")")
            )
          + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + ",")
          + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + ",")
          + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ",")
          + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ",")
          + "IsDeleted=" + IsDeleted
          + ",SysRowVersion=" + SysRowVersion + ","
          + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + ",")
          + "e";
    }

    public string ToStringUrl()
    {
      string parameters = ToStringUrlParameters();
      // Strips the first and last character, the "s" and "e" markers:
      // "sEntryID=7,IsDeleted=False,SysRowVersion=2,e" becomes
      // "EntryID=7,IsDeleted=False,SysRowVersion=2,".
      return parameters.Substring(1, parameters.Length - 2);
    }

    // Create Virtual Objects
    [ForeignKey("BillBoardBookingFK")]
    [InverseProperty("BillBoardBookingAttachmentBillBoardBookingFKs")]
    public virtual BillBoardBooking BillBoardBookingBillBoardBookingFK
    {
      get
      {
        // A key below 1 counts as no booking, so null is returned without touching the database.
        if (this.BillBoardBookingFK < 1) return null;
        else
        {
          BillBoardBooking booking;
          booking = P;
          // The booking loaded on an earlier read is reused from P, so only the first read runs a
          // query.
          if (booking == null)
          {
            // FirstOrDefault gives null when no row matches, and P then stays null, so the next
            // read queries again.
            booking = P = DTO.BillBoardBooking_X("SELECT * FROM tbBillBoardBooking WHERE [tbBillBoardBooking].[EntryID]=" + BillBoardBookingFK.ToString()).FirstOrDefault();
          }

          return booking;
        }
      }
    }

    [ForeignKey("AttachmentType")]
    [InverseProperty("BillBoardBookingAttachmentAttachmentTypes")]
    public virtual BillBoardBookingAttachmentType BillBoardBookingAttachmentTypeAttachmentType
    {
      get
      {
        // No attachment type set means null, with no query.
        if (!this.AttachmentType.HasValue) return null;
        else
        {
          BillBoardBookingAttachmentType attachmentType;
          attachmentType = Q;
          if (attachmentType == null)
          {
            // Loads the type row by key and keeps it in Q; a missing row leaves Q null and the
            // next read queries again.
            attachmentType = Q = DTO.BillBoardBookingAttachmentType_X("SELECT * FROM tbBillBoardBookingAttachmentType WHERE [tbBillBoardBookingAttachmentType].[EntryID]=" + AttachmentType.ToString()).FirstOrDefault();
          }

          return attachmentType;
        }
      }
    }

    // Create SP-Data
    private static string R = "[dbo].[sp_BillBoardBookingAttachmentData]";
		/// <summary>
		/// Static, so a value set here changes the procedure name for every later ALL and Row* call
		/// in the process; it can be set but not read from outside.
		/// </summary>
		public static string SysDataSP {
			private get { return R; }
			set { R = value; }
		}

  public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Builds one EXECUTE statement. With pageNo 2 and pageSize 25 it ends
			// ",@pPageNo=2,@pPageSize=25", after the user, session and search values.
			// InvariantCulture keeps the numbers free of culture-specific formatting.
			return "EXECUTE " + SysDataSP +
				" @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				",@pSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-99") +
				",@pSearch=" + Utils.valNull(search) +
				",@pPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				",@pPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share ALL's user, session and search
		/// parameters, and each swaps the paging pair for a single id parameter whose name says
		/// which row to fetch relative to that id.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXECUTE " + SysDataSP +
				" @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				",@pSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-99") +
				",@pSearch=" + Utils.valNull(search) + 
				",@pRowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXECUTE " + SysDataSP +
				" @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				",@pSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-99") +
				",@pSearch=" + Utils.valNull(search) + 
				",@pRowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXECUTE " + SysDataSP +
				" @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				",@pSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-99") +
				",@pSearch=" + Utils.valNull(search) + 
				",@pRowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXECUTE " + SysDataSP +
				" @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				",@pSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-99") +
				",@pSearch=" + Utils.valNull(search) + 
				",@pRowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
  }

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class BillBoardBookingAttachment_Search 
  {

    public BillBoardBookingAttachment_Search ()
    {
    }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? A;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? B;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string C;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? D;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string E;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string F;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? G;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? H;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? I;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string J;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? K;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string L;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string M;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? N;

    [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 {
      get { return this.A; } 
      set { this.A = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "BillBoardBookingFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BillBoardBookingFK_1 {
      get { return this.B; } 
      set { this.B = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
    [MaxLength(250)]
    public string Filename_1 {
      get { return this.C; } 
      set { this.C = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? FileSize_1 {
      get { return this.D; } 
      set { this.D = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
    [MaxLength(150)]
    public string MimeType_1 {
      get { return this.E; } 
      set { this.E = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_1 {
      get { return this.F; } 
      set { this.F = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? AttachmentType_1 {
      get { return this.G; } 
      set { this.G = value; }
    }

    /// <summary>
    /// With EntryID_1 10, an EntryID_2 of 5 fails the GreaterThanOrEqual comparison and shows this
    /// message; the other _2 numeric fields below pair with their _1 fields the same way.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? EntryID_2 {
      get { return this.H; } 
      set { this.H = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "BillBoardBookingFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "BillBoardBookingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? BillBoardBookingFK_2 {
      get { return this.I; } 
      set { this.I = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
    [MaxLength(250)]
    public string Filename_2 {
      get { return this.J; } 
      set { this.J = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? FileSize_2 {
      get { return this.K; } 
      set { this.K = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
    [MaxLength(150)]
    public string MimeType_2 {
      get { return this.L; } 
      set { this.L = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_2 {
      get { return this.M; } 
      set { this.M = value; }
    }

    [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? AttachmentType_2 {
      get { return this.N; } 
      set { this.N = value; }
    }

		private string O = "[dbo].[sp_BillBoardBookingAttachmentData]";
		/// <summary>
		/// An instance copy with the same default as the entity's static name, so changing it
		/// affects only this search object; Bind(Exclude) keeps form posts from setting it.
		/// </summary>
		public string SysDataSP {
			private get { return O; }
			set { O = value; }
		}

		public string Search()
		{
			// Appends a parameter only for criteria that are filled, so the procedure gets just
			// those. With EntryID_1 5, Filename_1 "" and the rest unset, it adds ",@pEntryID_1="
			// with the valNull result for "5", then ",@pFilename_1=" with the valNull result for
			// "".
			return "EXECUTE " + SysDataSP +
				" @pUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				",@pSessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99") +
				(!EntryID_1.HasValue ? "" : ",@pEntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ",@pEntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(!BillBoardBookingFK_1.HasValue ? "" : ",@pBillBoardBookingFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillBoardBookingFK_1.ToString(), true)) +
				(!BillBoardBookingFK_2.HasValue ? "" : ",@pBillBoardBookingFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillBoardBookingFK_2.ToString(), true)) +
				(Filename_1 == null ? "" : ",@pFilename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) +
				(!FileSize_1.HasValue ? "" : ",@pFileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
				(!FileSize_2.HasValue ? "" : ",@pFileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
				(MimeType_1 == null ? "" : ",@pMimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) +
				(Notes_1 == null ? "" : ",@pNotes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
				(!AttachmentType_1.HasValue ? "" : ",@pAttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
				(!AttachmentType_2.HasValue ? "" : ",@pAttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
		}
	
	}
}
