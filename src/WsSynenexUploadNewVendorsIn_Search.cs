using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class WsSynenexUploadNewVendorsIn_Search
    {
        #region Properties
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "WsSynenexUploadNewVendorsHdrFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsSynenexUploadNewVendorsHdrFK_1 { get; set; }
        [MaxLength(50), Display(Name = "VendorNumber")]
        public string VendorNumber_1 { get; set; }
        [MaxLength(50), Display(Name = "AccountName")]
        public string AccountName_1 { get; set; }
        [MaxLength(10), Display(Name = "AccountNumber")]
        public string AccountNumber_1 { get; set; }
        [MaxLength(3), Display(Name = "SortCode")]
        public string SortCode_1 { get; set; }
        [MaxLength(3), Display(Name = "Status")]
        public string Status_1 { get; set; }
        [MaxLength(50), Display(Name = "ErrorReason")]
        public string ErrorReason_1 { get; set; }
        [MaxLength(50), Display(Name = "TransactionId")]
        public string TransactionId_1 { get; set; }
        [Display(Name = "VendorFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VendorFK_1 { get; set; }
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "WsSynenexUploadNewVendorsHdrFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsSynenexUploadNewVendorsHdrFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsSynenexUploadNewVendorsHdrFK_2 { get; set; }
        [MaxLength(50), Display(Name = "VendorNumber")]
        public string VendorNumber_2 { get; set; }
        [MaxLength(50), Display(Name = "AccountName")]
        public string AccountName_2 { get; set; }
        [MaxLength(10), Display(Name = "AccountNumber")]
        public string AccountNumber_2 { get; set; }
        [MaxLength(3), Display(Name = "SortCode")]
        public string SortCode_2 { get; set; }
        [MaxLength(3), Display(Name = "Status")]
        public string Status_2 { get; set; }
        [MaxLength(50), Display(Name = "ErrorReason")]
        public string ErrorReason_2 { get; set; }
        [MaxLength(50), Display(Name = "TransactionId")]
        public string TransactionId_2 { get; set; }
        [Display(Name = "VendorFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VendorFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VendorFK_2 { get; set; }
        #if REPEAT // built in WsSynenexUploadNewVendorsIn.cs
        public string SysDataSP { private get; set; } = "usp_WsSynenexUploadNewVendorsIn_SelectWhere";
        #endif
        #endregion
        #region Procedures
        #if REPEAT // built in WsSynenexUploadNewVendorsIn.cs
        public string Search()
        {
            var str = "declare	@RC		    int; exec @RC = " + QuoteProcedureName(SysDataSP) + " @UserEntryPK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionPK = " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                      (EntryID_1 != null ? ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                      (EntryID_2 != null ? ", @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                      (WsSynenexUploadNewVendorsHdrFK_1 != null ? ", @WsSynenexUploadNewVendorsHdrFK = " + Utils.valNull(WsSynenexUploadNewVendorsHdrFK_1.ToString(), true) : "") +
                      (WsSynenexUploadNewVendorsHdrFK_2 != null ? ", @WsSynenexUploadNewVendorsHdrFK2 = " + Utils.valNull(WsSynenexUploadNewVendorsHdrFK_2.ToString(), true) : "") +
                      (VendorNumber_1 != null ? ", @VendorNumber = " + Utils.valNull(VendorNumber_1, false) : "") +
                      (AccountName_1 != null ? ", @AccountName = " + Utils.valNull(AccountName_1, false) : "") +
                      (AccountNumber_1 != null ? ", @AccountNumber = " + Utils.valNull(AccountNumber_1, false) : "") +
                      (SortCode_1 != null ? ", @SortCode = " + Utils.valNull(SortCode_1, false) : "") +
                      (Status_1 != null ? ", @Status = " + Utils.valNull(Status_1, false) : "") +
                      (ErrorReason_1 != null ? ", @ErrorReason = " + Utils.valNull(ErrorReason_1, false) : "") +
                      (TransactionId_1 != null ? ", @TransactionId = " + Utils.valNull(TransactionId_1, false) : "") +
                      (VendorFK_1 != null ? ", @VendorFK = " + Utils.valNull(VendorFK_1.ToString(), true) : "") +
                      (VendorFK_2 != null ? ", @VendorFK2 = " + Utils.valNull(VendorFK_2.ToString(), true) : "");
            return str;
        }
        #endif
        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            var parts = name.Split('.');
            for (var i = 0; i < parts.Length; i++)
            {
                var part = parts[i];
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
        #endregion
    }
}
