/*
 * Maps one fee row of table dbo.tbBirthRegistrationFee and builds the text of `Exec
 * [dbo].[sp_sysData]` commands that list or step through fee rows. Each static builder starts the
 * same way: the procedure name held in SysDataSP, the session user id and the session id. It then
 * adds a search value and either paging values or a row id. Instance members load related data
 * through DTO. Payments are found by this row's EntryID, and the Births row is found by BirthsFK
 * and cached in a private field after the first read.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbBirthRegistrationFee", Schema="dbo")]
	public class BirthRegistrationFee
	{
		/// <summary>
		/// Backing cache for BirthsBirthsFK; stays null until that getter runs, and stays null if
		/// the query finds no row, so the next read queries again.
		/// </summary>
		private Births _BirthsBirthsFK;

		public BirthRegistrationFee()
		{
		}

		/// <summary>
		/// Static, so one assignment changes the procedure name in every command built by ALL and
		/// the Row* methods for all callers; it can only be read inside this class.
		/// </summary>
		public static string SysDataSP {private get; set;} = "[tbGenericCrud_BirthRegistrationFee]";
		
		public static string ALL(string search = "",int pageNo = 1, int pageSize = 25) 
		{
			return "Exec [dbo].[sp_sysData] @ExecObject = '"+SysDataSP+"', @SessionUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",  @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Param1 = " + ErpWeb.Services.MyCode.Utils.valNull(search) +", @Param2='" + pageNo.ToString() + "', @Param3='" + pageSize.ToString() +"'";
		}

		/// <summary>
		/// The four Row* builders differ only in which parameter carries the id: First uses Param4,
		/// Last Param5, Previous Param6 and Next Param7; none of them sends paging values.
		/// </summary>
		public static string RowFirst(int id,string search = "") 
		{
			return "Exec [dbo].[sp_sysData] @ExecObject = '"+SysDataSP+"', @SessionUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Param1 = " + ErpWeb.Services.MyCode.Utils.valNull(search) +",@Param4=" +id.ToString();
		}

		public static string RowLast(int id,string search = "") 
		{
			return "Exec [dbo].[sp_sysData] @ExecObject = '"+SysDataSP+"', @SessionUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Param1 = " + ErpWeb.Services.MyCode.Utils.valNull(search) +",@Param5=" +id.ToString();
		}

		public static string RowPrevious(int id,string search = "") 
		{
			return "Exec [dbo].[sp_sysData] @ExecObject = '"+SysDataSP+"', @SessionUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Param1 = " + ErpWeb.Services.MyCode.Utils.valNull(search) +",@Param6=" +id.ToString();
		}

		public static string RowNext(int id,string search = "") 
		{
			return "Exec [dbo].[sp_sysData] @ExecObject = '"+SysDataSP+"', @SessionUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Param1 = " + ErpWeb.Services.MyCode.Utils.valNull(search) +",@Param7=" +id.ToString();
		}
		
		[Display(Name="Id")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID {get; set;}
		
		/// <summary>
		/// Key used by BirthsBirthsFK; changing it after that property has been read does not
		/// refresh the cached Births row.
		/// </summary>
		[Display(Name="Births")]
		[Required]
		[ForeignKey("BirthsBirthsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int BirthsFK {get; set;}
		
		[Display(Name="Amount")]
		[Required]
		[DataType(DataType.Currency)]
		public decimal Amount {get; set;}
		
		[Display(Name="Due Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DueDate {get; set;}
		
		[Display(Name="Web GUID")]
		[MaxLength(50)]
		public string WebGUID {get; set;}
		
		[Display(Name="Notes")]
		[Required]
		[MaxLength(150)]
		public string Notes {get; set;}
		
		[Display(Name="Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? CreatedBy {get; set;}
		
		[Display(Name="Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? CreatedOn {get; set;}
		
		[Display(Name="Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy {get; set;}
		
		[Display(Name="Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? UpdatedOn {get; set;}
		
		[Display(Name="Deleted?")]
		[Required]
		public bool IsDeleted {get; set;}
		
	    /// <summary>
	    /// Rendered as a hidden form field, so the value round-trips through edit forms unchanged.
	    /// </summary>
	    [Display(Name="Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion {get; set;}
		
		[Display(Name="Sys Ref")]
		[MaxLength(150)]
		public string SysRef {get; set;}
		
		
		
		/// <summary>
		/// Runs a fresh query on every call; nothing is cached. A blank or whitespace filter leaves
		/// only the EntryID match, and a null filter throws on Trim.
		/// </summary>
		public virtual async Task<ICollection<BirthRegistrationPayment>> BirthRegistrationPaymentBirthRegistrationFeeFKs(string sqlFilter = "")
        {
			if(sqlFilter.Trim() != "")
			{
				// A filter starting with "where" in any case loses those five letters before " and
				// " is prefixed, e.g. "WHERE Amount > 0" becomes " and  Amount > 0"; any other
				// filter is appended untrimmed.
				sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<BirthRegistrationPayment> list=await DTO.BirthRegistrationPayment("SELECT * FROM tbBirthRegistrationPayment WHERE BirthRegistrationFeeFK = " + this.EntryID.ToString() + sqlFilter+" ");
			
			return list;
        }

		[InverseProperty("BirthRegistrationFeeBirthsFKs")]
		[ForeignKey("BirthsFK")]
		public virtual Births BirthsBirthsFK 
		{
             // Blocks on the DTO.Births task with .Result and keeps the first row returned, or
             // null when none matches.
             get
             {
			   if (_BirthsBirthsFK == null)
			   {
			     _BirthsBirthsFK = DTO.Births("SELECT * FROM tbBirths WHERE EntryID = " + (this.BirthsFK).ToString()).Result.FirstOrDefault();
			   }
			   return _BirthsBirthsFK;
             }
        }
		/// <summary>
		/// Plain properties with none of the display or validation attributes carried by the
		/// columns above.
		/// </summary>
		public int CustomerFK { get; set; }
		public DateTime? DateTimeStamp { get; set; }
		public decimal? TotalAmount { get; set; }
		public string _TableName { get; set; }
	}
}
