/*
 * Maps a sales tax payment row of dbo.tbSalesTaxPayment for table mapping and MVC forms, and
 * builds command strings for the spSalesTaxPayment procedure. The parent VatFiling is loaded on
 * first read by a direct query keyed on VatFilingFK and cached on the instance. The static ALL and
 * Row* builders share one procedure name. Each emits a fixed leading argument, the session user,
 * the session ID and an escaped search text. ALL then adds page number and size, and the Row*
 * methods add the current id.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{       
	[Table("tbSalesTaxPayment", Schema = "dbo")]
	public partial class SalesTaxPayment
	{
		public string _TableName { get { return "tbSalesTaxPayment"; } } // read by BusinessLogic.Revenue-SalesTaxPayment.cs
		/// <summary>
		/// Identity key assigned by the database, so a new instance holds 0 until it is saved.
		/// </summary>
		[Display(Name = "Id")]      
		[Key]
		[RegularExpression(@"^\d+$",
         ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
		/// <summary>
		/// Required link to the VatFiling row. It is also the key used by the lazy
		/// VatFilingVatFilingFK lookup.
		/// </summary>
		[ForeignKey("VatFilingVatFilingFK")]
		[Display(Name = "Vat Filing")]
		[RegularExpression(@"^\d+$",
         ErrorMessage = "Please enter only numbers")]
		[Required]
		public int VatFilingFK { get; set; }
		/// <summary>
		/// Two-decimal display, so 12.5 shows as 12.50.
		/// </summary>
		[Display(Name = "Amount Paid")]
		[Required]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal AmountPaid { get; set; }
		[Display(Name = "Payment Date")]
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime PaymentDate { get; set; }
		[Display(Name = "Payment Ref")]
		[Required]
		[MaxLength(150)]
		public string PaymentRef { get; set; }
		[MaxLength(50)]
		[Display(Name = "Receipt Ref")]
		public string ReceiptRef { get; set; }
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$",
         ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$",
         ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		/// <summary>
		/// The row version goes out as a hidden input, so it returns with an edit post.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

            //Lookup Tables
		private VatFiling _VatFilingVatFilingFK;
            [ForeignKey("VatFilingFK")]
            [InverseProperty("SalesTaxPaymentVatFilingFKs")]
            public virtual VatFiling VatFilingVatFilingFK
            {
            get
            {            
                // Only a null cache triggers the query. A filing that is not found leaves the
                // field null, so the query runs again on every read.
                if ((_VatFilingVatFilingFK == null))
                {
                		// The WHERE clause holds only the integer key. The call's Result is taken,
                		// and its first row, or null, is kept.
                		_VatFilingVatFilingFK = DTO.VatFiling("SELECT * FROM tbVatFiling WHERE EntryId=" + VatFilingFK.ToString()).Result.FirstOrDefault();
                }
                return _VatFilingVatFilingFK;
            }
            }

		private static string _SysDataSP = @"spSalesTaxPayment";
		/// <summary>
		/// Static, so setting it changes the procedure for every later ALL and Row* call in the
		/// process.
		/// </summary>
		public static string SysDataSP{ private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// With search a'b, page 2 and size 25, the output is Exec spSalesTaxPayment
			// 0,U,S,'a''b',2,25, where U and S are the session values. The search literal's quotes
			// come from this format string. SingleQuotesExceptNull handles the session ID.
			return System.String.Format(@"Exec {0} 0,{1},{2},'{3}',{4},{5}", SysDataSP,
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID),
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)),
			EscapeLiteral(search),
			pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture), pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		private static string EscapeLiteral(object value)
		{
			// Convert.ToString returns an empty string for null, so a null search becomes ''.
			// Doubling each single quote keeps the text inside the quoted literal the callers
			// build.
			return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture).Replace("'", "''");
		}
		public static string RowFirst(int id, string search = "")
		{
			// Same prefix as ALL, but the leading argument is 2 and the current id replaces the
			// paging values.
			return System.String.Format(@"Exec {0} 2,{1},{2},'{3}',{4}", SysDataSP,
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID),
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)),
			EscapeLiteral(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		public static string RowLast(int id, string search = "")
		{
			// Differs from RowFirst only in its leading argument, 3.
			return System.String.Format(@"Exec {0} 3,{1},{2},'{3}',{4}", SysDataSP, 
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID),
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)),
			EscapeLiteral(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		public static string RowPrevious(int id, string search = "")
		{
			// Leading argument 4, otherwise identical to RowFirst.
			return System.String.Format(@"Exec {0} 4,{1},{2},'{3}',{4}", SysDataSP,
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID),
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)),
			EscapeLiteral(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		public static string RowNext(int id, string search = "")
		{
			// Leading argument 5, otherwise identical to RowFirst.
			return System.String.Format(@"Exec {0} 5,{1},{2},'{3}',{4}", SysDataSP,
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID),
			MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)),
			EscapeLiteral(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
	}
}
