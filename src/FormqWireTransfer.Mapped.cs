using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Table FormqWireTransfer
	/// </summary>
	[Table("tbFormqWireTransfer", Schema = "dbo")]
	public partial class FormqWireTransfer
	{
		private Formq _formqFormqFK;
        /// <summary>
        /// Table PK 
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

		/// <summary>
		/// Table FK 
		/// </summary>
		[ForeignKey("FormqFormqFK")]
		[Display(Name = "Formq")]
		[RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
		[Required]
		public int FormqFK { get; set; }

		[Display(Name = "Transfer Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		public DateTime TransferDate { get; set; }

		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Required]
		public decimal Amount { get; set; }

		[Display(Name = "Transfer Ref")]
		[MaxLength(20)]
		public string TransferRef { get; set; }

		/// <summary>
		/// Sys Created Col
		/// </summary>
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		/// <summary>
		/// Sys Created Col
		/// </summary>
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		/// <summary>
		/// Sys Modified Col
		/// </summary>
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		/// <summary>
		/// Sys Modified Col
		/// </summary>
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		/// <summary>
		/// Sys IsDeleted
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Sys Row Version
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		/// <summary>
		/// Sys Ref
		/// </summary>
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		public string _ModelName { get { return "FormqWireTransfer"; } }
		public string _TableName { get { return "dbo.tbFormqWireTransfer"; } }
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbFormqWireTransfer]"; } }
		#if REPEAT // built in FormqWireTransfer.cs
		public override string ToString() { return ToStringUrlParameters().Replace("=", ":").Replace(", ", ",").Replace(";", ""); } // JSON-less string
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("=", ":").Replace(", ", ",").Replace("'", "\"").Replace("True", "true").Replace("False", "false"); }
		#endif

		#if REPEAT // built in FormqWireTransfer.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ""
				 + (EntryID < 1 ? "&EntryID=NULL" : "&EntryID=" + EntryID + ";")
				 + (FormqFK < 1 ? "" : (!withParents ? "&FormqFK=" + FormqFK + ";" : "&FormqFormqFK=" + FormqFormqFK.ToStringUrlParameters(withParents) + ";"))
				 + "&TransferDate=" + TransferDate + ";"
				 + (Amount == 0 ? "&Amount=NULL" : "&Amount=" + Amount + ";")
				 + (string.IsNullOrEmpty(TransferRef) ? "&TransferRef=NULL" : "&TransferRef=" + TransferRef + ";")
				 + (CreatedBy == null ? "&CreatedBy=NULL" : "&CreatedBy=" + CreatedBy + ";")
				 + (CreatedOn == null ? "&CreatedOn=NULL" : "&CreatedOn=" + CreatedOn + ";")
				 + (UpdatedBy == null ? "&UpdatedBy=NULL" : "&UpdatedBy=" + UpdatedBy + ";")
				 + (UpdatedOn == null ? "&UpdatedOn=NULL" : "&UpdatedOn=" + UpdatedOn + ";")
				 + "&IsDeleted=" + IsDeleted
				 + "&SysRowVersion=" + SysRowVersion + ";"
				 + (string.IsNullOrEmpty(SysRef) ? "&SysRef=NULL" : "&SysRef=" + SysRef + ";")
				 + ""
				 ;
		}
		#endif

		#if REPEAT // built in FormqWireTransfer.cs
		public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace(";", ""); }
		#endif

		[ForeignKey("FormqFK")]
		[InverseProperty("FormqWireTransferFormqFKs")]
		public virtual Formq FormqFormqFK
		{
			get
			{
				if (FormqFK < 1)
				{
					return null;
				}

				return _formqFormqFK ?? (_formqFormqFK = DTO.Formq_X("SELECT * FROM dbo.tbFormq WHERE EntryID=" + FormqFK + "").FirstOrDefault());
			}
		}

		// Search

		public static string SysDataSP { private get; set; } = "dbo.sysdata";

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			string sql = "EXECUTE " + SysDataSP
				+ " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return sql;
		}

		public static string RowFirst(int id, string search="")
		{
			string sql = "EXECUTE " + SysDataSP
				+ " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @RowFirst=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
			return sql;
		}

		public static string RowLast(int id, string search = "")
		{
			string sql = "EXECUTE " + SysDataSP
				+ " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @RowLast=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
			return sql;
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			string sql = "EXECUTE " + SysDataSP
				+ " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @RowPrevious=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
			return sql;
		}

		public static string RowNext(int id, string search = "")
		{
			string sql = "EXECUTE " + SysDataSP
				+ " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @RowNext=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
			return sql;
		}

	}

}
