using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CorporateIdentification_Search
    {
        #region Fields
        #region EntryID
        int? _EntryID1; 
        int? _EntryID2;
        #endregion
        #region CorporateFK
        int? _CorporateFK1; 
        int? _CorporateFK2;
        #endregion
        #region IdentificationTypeFK
        int? _IdentificationTypeFK1; 
        int? _IdentificationTypeFK2;
        #endregion
        #region IssuedBy
        int? _IssuedBy1; 
        int? _IssuedBy2;
        #endregion
        #region RefCode
        string _RefCode1; 
        string _RefCode2;
        #endregion
        #region IssuedDate
        DateTime? _IssuedDate1; 
        DateTime? _IssuedDate2;
        #endregion
        #region ExpiryDate
        DateTime? _ExpiryDate1; 
        DateTime? _ExpiryDate2;
        #endregion
        #region StateOfIssue
        int? _StateOfIssue1; 
        int? _StateOfIssue2;
        #endregion
        #endregion

        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return this._EntryID1; }
            set { this._EntryID1 = value; }
        }
        [Display(Name = "CorporateFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateFK_1
        {
            get { return this._CorporateFK1; }
            set { this._CorporateFK1 = value; }
        }
        [Display(Name = "IdentificationTypeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IdentificationTypeFK_1
        {
            get { return this._IdentificationTypeFK1; }
            set { this._IdentificationTypeFK1 = value; }
        }
        [Display(Name = "IssuedBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuedBy_1
        {
            get { return this._IssuedBy1; }
            set { this._IssuedBy1 = value; }
        }
        [Display(Name = "RefCode"), MaxLength(50)]
        public string RefCode_1
        {
            get { return this._RefCode1; }
            set { this._RefCode1 = value; }
        }
        [Display(Name = "IssuedDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? IssuedDate_1
        {
            get { return this._IssuedDate1; }
            set { this._IssuedDate1 = value; }
        }
        [Display(Name = "ExpiryDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpiryDate_1
        {
            get { return this._ExpiryDate1; }
            set { this._ExpiryDate1 = value; }
        }
        [Display(Name = "StateOfIssue"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StateOfIssue_1
        {
            get { return this._StateOfIssue1; }
            set { this._StateOfIssue1 = value; }
        }
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return this._EntryID2; }
            set { this._EntryID2 = value; }
        }
        [Display(Name = "CorporateFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CorporateFK_2
        {
            get { return this._CorporateFK2; }
            set { this._CorporateFK2 = value; }
        }
        [Display(Name = "IdentificationTypeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "IdentificationTypeFK_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IdentificationTypeFK_2
        {
            get { return this._IdentificationTypeFK2; }
            set { this._IdentificationTypeFK2 = value; }
        }
        [Display(Name = "IssuedBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "IssuedBy_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IssuedBy_2
        {
            get { return this._IssuedBy2; }
            set { this._IssuedBy2 = value; }
        }
        [Display(Name = "RefCode"), MaxLength(50)]
        public string RefCode_2
        {
            get { return this._RefCode2; }
            set { this._RefCode2 = value; }
        }
        [Display(Name = "IssuedDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "IssuedDate_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? IssuedDate_2
        {
            get { return this._IssuedDate2; }
            set { this._IssuedDate2 = value; }
        }
        [Display(Name = "ExpiryDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "ExpiryDate_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ExpiryDate_2
        {
            get { return this._ExpiryDate2; }
            set { this._ExpiryDate2 = value; }
        }
        [Display(Name = "StateOfIssue"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "StateOfIssue_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? StateOfIssue_2
        {
            get { return this._StateOfIssue2; }
            set { this._StateOfIssue2 = value; }
        }
        private string _SysDataSP = "";
        public string SysDataSP
        {
            private get { return this._SysDataSP; }
            set { this._SysDataSP = value; }
        }
        #if REPEAT // built in CorporateIdentification.cs
        public string Search()
        {
            return (("execute " + this.SysDataSP + ", @UserEntryID " + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "") + ", @SessionID" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "")) + (this.EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") + (this.EntryID_2.HasValue ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.CorporateFK_1.HasValue ? ", @CorporateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.CorporateFK_1.ToString(), true) : "") + (this.CorporateFK_2.HasValue ? ", @CorporateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.CorporateFK_2.ToString(), true) : "") + (this.IdentificationTypeFK_1.HasValue ? ", @IdentificationTypeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IdentificationTypeFK_1.ToString(), true) : "") + (this.IdentificationTypeFK_2.HasValue ? ", @IdentificationTypeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.IdentificationTypeFK_2.ToString(), true) : "") + (this.IssuedBy_1.HasValue ? ", @IssuedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IssuedBy_1.ToString(), true) : "") + (this.IssuedBy_2.HasValue ? ", @IssuedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.IssuedBy_2.ToString(), true) : "") + (this.RefCode_1 != null ? ", @RefCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.RefCode_1, false) : "") + (this.IssuedDate_1.HasValue ? ", @IssuedDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.IssuedDate_1)) : "") + (this.IssuedDate_2.HasValue ? ", @IssuedDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.IssuedDate_2)) : "") + (this.ExpiryDate_1.HasValue ? ", @ExpiryDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ExpiryDate_1)) : "") + (this.ExpiryDate_2.HasValue ? ", @ExpiryDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ExpiryDate_2)) : "") + (this.StateOfIssue_1.HasValue ? ", @StateOfIssue_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.StateOfIssue_1.ToString(), true) : "") + (this.StateOfIssue_2.HasValue ? ", @StateOfIssue_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.StateOfIssue_2.ToString(), true) : ""));
        }
        #endif
    }
}
