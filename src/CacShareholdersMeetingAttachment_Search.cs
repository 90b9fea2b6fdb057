using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CacShareholdersMeetingAttachment_Search
    {
       
        #region Search Properties
		
			[Display(Name = "EntryID")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; }

			[Display(Name = "CacShareholdersMeetingFK")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? CacShareholdersMeetingFK_1 { get; set; }

			[MaxLength(250)]  
			[Display(Name = "Filename")]
        public string Filename_1 { get; set; }

			[Display(Name = "FileSize")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? FileSize_1 { get; set; }

			[MaxLength(150)]  
			[Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

			[Display(Name = "Notes")]
			[MaxLength(150)]  
        public string Notes_1 { get; set; }

			[Display(Name = "AttachmentType")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

			[Display(Name = "EntryID")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
			[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2 { get; set; }

			[Display(Name = "CacShareholdersMeetingFK")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
			[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CacShareholdersMeetingFK_1")]
        public int? CacShareholdersMeetingFK_2 { get; set; }

			[MaxLength(250)]  
			[Display(Name = "Filename")]
        public string Filename_2 { get; set; }

			[Display(Name = "FileSize")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
			[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1")]
        public int? FileSize_2 { get; set; }

			[MaxLength(150)]  
			[Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

			[Display(Name = "Notes")]
			[MaxLength(150)]  
        public string Notes_2 { get; set; }

			[Display(Name = "AttachmentType")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
			[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1")]
        public int? AttachmentType_2 { get; set; }


        private string _SysDataSP = "spu_Data";
        #if REPEAT // built in CacShareholdersMeetingAttachment.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        public string Search()
        {
            return "EXEC " +SysDataSP+ " 'CacShareholdersMeetingAttachment', 'G', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
					+ (!EntryID_1.HasValue ? "" : " AND EntryID" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
					+ (!EntryID_2.HasValue ? "" : " AND EntryID" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
					+ (!CacShareholdersMeetingFK_1.HasValue ? "" : " AND CacShareholdersMeetingFK" + MyCode.Utils.valNull(CacShareholdersMeetingFK_1.ToString(), true))
					+ (!CacShareholdersMeetingFK_2.HasValue ? "" : " AND CacShareholdersMeetingFK" + MyCode.Utils.valNull(CacShareholdersMeetingFK_2.ToString(), true))
					+ (Filename_1 == null ? "" : " AND Filename" + MyCode.Utils.valNull(this.Filename_1, false))
					+ (!FileSize_1.HasValue ? "" : " AND FileSize" + MyCode.Utils.valNull(FileSize_1.ToString(), true))
					+ (!FileSize_2.HasValue ? "" : " AND FileSize" + MyCode.Utils.valNull(FileSize_2.ToString(), true))
					+ (MimeType_1 == null ? "" : " AND MimeType" + MyCode.Utils.valNull(this.MimeType_1, false))
					+ (Notes_1 == null ? "" : " AND Notes" + MyCode.Utils.valNull(this.Notes_1, false))
					+ (!AttachmentType_1.HasValue ? "" : " AND AttachmentType" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
					+ (!AttachmentType_2.HasValue ? "" : " AND AttachmentType" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
            ;
        }

        #endregion Search Properties  
   }
}
