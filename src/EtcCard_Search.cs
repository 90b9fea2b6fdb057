using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class EtcCard_Search
    {
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get;
			set;
		}
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_1
		{
			get;
			set;
		}
		[MaxLength(50)]
		[Display(Name = "ClientName")]
		public string ClientName_1
		{
			get;
			set;
		}
		[MaxLength(10)]
		[Display(Name = "PrintBatch")]
		public string PrintBatch_1
		{
			get;
			set;
		}
		[Display(Name = "FileUrlFront")]
		[MaxLength(500)]
		public string FileUrlFront_1
		{
			get;
			set;
		}
		[MaxLength(500)]
		[Display(Name = "FileUrlBack")]
		public string FileUrlBack_1
		{
			get;
			set;
		}
		[MaxLength(500)]
		[Display(Name = "ImageFileLocation")]
		public string ImageFileLocation_1
		{
			get;
			set;
		}
		[Display(Name = "SignatureFileLocation")]
		[MaxLength(500)]
		public string SignatureFileLocation_1
		{
			get;
			set;
		}
		[Display(Name = "DatePrinted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DatePrinted_1
		{
			get;
			set;
		}
		[Display(Name = "AccessCode")]
		[MaxLength(20)]
		public string AccessCode_1
		{
			get;
			set;
		}
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2
		{
			get;
			set;
		}
		[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_2
		{
			get;
			set;
		}
		[MaxLength(50)]
		[Display(Name = "ClientName")]
		public string ClientName_2
		{
			get;
			set;
		}
		[MaxLength(10)]
		[Display(Name = "PrintBatch")]
		public string PrintBatch_2
		{
			get;
			set;
		}
		[Display(Name = "FileUrlFront")]
		[MaxLength(500)]
		public string FileUrlFront_2
		{
			get;
			set;
		}
		[MaxLength(500)]
		[Display(Name = "FileUrlBack")]
		public string FileUrlBack_2
		{
			get;
			set;
		}
		[MaxLength(500)]
		[Display(Name = "ImageFileLocation")]
		public string ImageFileLocation_2
		{
			get;
			set;
		}
		[MaxLength(500)]
		[Display(Name = "SignatureFileLocation")]
		public string SignatureFileLocation_2
		{
			get;
			set;
		}
		[Display(Name = "DatePrinted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DatePrinted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		public DateTime? DatePrinted_2
		{
			get;
			set;
		}
		[MaxLength(20)]
		[Display(Name = "AccessCode")]
		public string AccessCode_2
		{
			get;
			set;
		}
		#if REPEAT // built in EtcCard_Search-NqrApplication.cs
		public string SysDataSP { private get; set; } = "sys_Data_2Sap";
		#endif


		#if REPEAT // built in EtcCard_Search-NqrApplication.cs
		public string Search() 
        {
            string mySql = $" exec {this.SysDataSP} 'EtcCard'" + "," + "'" + (MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + "','" + (MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "',6 " + ((this.EntryID_1.HasValue == true) ? ",'EntryID'," + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") + ((this.EntryID_2.HasValue == true) ? ",'EntryID'," + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "") + ((this.NoncorporateFK_1.HasValue == true) ? ",'NoncorporateFK'," + MyCode.Utils.valNull(this.NoncorporateFK_1.ToString(), true) : "") + ((this.NoncorporateFK_2.HasValue == true) ? ",'NoncorporateFK'," + MyCode.Utils.valNull(this.NoncorporateFK_2.ToString(), true) : "") + ((this.ClientName_1 != null) ? ",'ClientName'," + MyCode.Utils.valNull(this.ClientName_1, false) : "") + ((this.PrintBatch_1 != null) ? ",'PrintBatch'," + MyCode.Utils.valNull(this.PrintBatch_1, false) : "") + ((this.FileUrlFront_1 != null) ? ",'FileUrlFront'," + MyCode.Utils.valNull(this.FileUrlFront_1, false) : "") + ((this.FileUrlBack_1 != null) ? ",'FileUrlBack'," + MyCode.Utils.valNull(this.FileUrlBack_1, false) : "") + ((this.ImageFileLocation_1 != null) ? ",'ImageFileLocation'," + MyCode.Utils.valNull(this.ImageFileLocation_1, false) : "") + ((this.SignatureFileLocation_1 != null) ? ",'SignatureFileLocation'," + MyCode.Utils.valNull(this.SignatureFileLocation_1, false) : "") + ((this.DatePrinted_1.HasValue == true) ? ",'DatePrinted'," + MyCode.Utils.valNull(Utils.ToDateString(this.DatePrinted_1)) : "") + ((this.DatePrinted_2.HasValue == true) ? ",'DatePrinted'," + MyCode.Utils.valNull(Utils.ToDateString(this.DatePrinted_2)) : "") + ((this.AccessCode_1 != null) ? ",'AccessCode'," + MyCode.Utils.valNull(this.AccessCode_1, false) : "");

            return mySql.ToString();

        }
		#endif
    }
}
