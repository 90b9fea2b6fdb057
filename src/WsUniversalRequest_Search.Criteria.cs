using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class WsUniversalRequest_Search
    {
		#region "PropertyDefinition"
	
        private int? _EntryID_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        private int? _WsUniversalAPIFK_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "WsUniversalAPIFK")]
        public int? WsUniversalAPIFK_1
        {
            get { return _WsUniversalAPIFK_1; }
            set { _WsUniversalAPIFK_1 = value; }
        }
        private string _UserName_1;
        [Display(Name = "UserName"), MaxLength(150)]
        public string UserName_1
        {
            get { return _UserName_1; }
            set { _UserName_1 = value; }
        }
        private string _EncryptedPassword_1;
        [Display(Name = "EncryptedPassword"), MaxLength(250)]
        public string EncryptedPassword_1
        {
            get { return _EncryptedPassword_1; }
            set { _EncryptedPassword_1 = value; }
        }
        private string _GrantType_1;
        [Display(Name = "GrantType"), MaxLength(50)]
        public string GrantType_1
        {
            get { return _GrantType_1; }
            set { _GrantType_1 = value; }
        }
        private string _AccessToken_1;
        [Display(Name = "AccessToken"), MaxLength(4000)]
        public string AccessToken_1
        {
            get { return _AccessToken_1; }
            set { _AccessToken_1 = value; }
        }
        private string _TokenType_1;
        [Display(Name = "TokenType"), MaxLength(50)]
        public string TokenType_1
        {
            get { return _TokenType_1; }
            set { _TokenType_1 = value; }
        }
        private string _ExpiresIn_1;
        [Display(Name = "ExpiresIn"), MaxLength(50)]
        public string ExpiresIn_1
        {
            get { return _ExpiresIn_1; }
            set { _ExpiresIn_1 = value; }
        }
        private DateTime? _Issued_1;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), Display(Name = "Issued")]
        public DateTime? Issued_1
        {
            get { return _Issued_1; }
            set { _Issued_1 = value; }
        }
        private DateTime? _Expires_1;
        [Display(Name = "Expires"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Expires_1
        {
            get { return _Expires_1; }
            set { _Expires_1 = value; }
        }
        private string _Error_1;
        [Display(Name = "Error"), MaxLength(50)]
        public string Error_1
        {
            get { return _Error_1; }
            set { _Error_1 = value; }
        }
        private string _ErrorDescription_1;
        [Display(Name = "ErrorDescription"), MaxLength(250)]
        public string ErrorDescription_1
        {
            get { return _ErrorDescription_1; }
            set { _ErrorDescription_1 = value; }
        }
        private string _MerchantCode_1;
        [Display(Name = "MerchantCode"), MaxLength(50)]
        public string MerchantCode_1
        {
            get { return _MerchantCode_1; }
            set { _MerchantCode_1 = value; }
        }
        private int? _EntryID_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        private int? _WsUniversalAPIFK_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "WsUniversalAPIFK"), GenericCompare(CompareToPropertyName = "WsUniversalAPIFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsUniversalAPIFK_2
        {
            get { return _WsUniversalAPIFK_2; }
            set { _WsUniversalAPIFK_2 = value; }
        }
        private string _UserName_2;
        [Display(Name = "UserName"), MaxLength(150)]
        public string UserName_2
        {
            get { return _UserName_2; }
            set { _UserName_2 = value; }
        }
        private string _EncryptedPassword_2;
        [Display(Name = "EncryptedPassword"), MaxLength(250)]
        public string EncryptedPassword_2
        {
            get { return _EncryptedPassword_2; }
            set { _EncryptedPassword_2 = value; }
        }
        private string _GrantType_2;
        [Display(Name = "GrantType"), MaxLength(50)]
        public string GrantType_2
        {
            get { return _GrantType_2; }
            set { _GrantType_2 = value; }
        }
        private string _AccessToken_2;
        [Display(Name = "AccessToken"), MaxLength(4000)]
        public string AccessToken_2
        {
            get { return _AccessToken_2; }
            set { _AccessToken_2 = value; }
        }
        private string _TokenType_2;
        [Display(Name = "TokenType"), MaxLength(50)]
        public string TokenType_2
        {
            get { return _TokenType_2; }
            set { _TokenType_2 = value; }
        }
        private string _ExpiresIn_2;
        [Display(Name = "ExpiresIn"), MaxLength(50)]
        public string ExpiresIn_2
        {
            get { return _ExpiresIn_2; }
            set { _ExpiresIn_2 = value; }
        }
        private DateTime? _Issued_2;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), Display(Name = "Issued"), GenericCompare(CompareToPropertyName = "Issued_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? Issued_2
        {
            get { return _Issued_2; }
            set { _Issued_2 = value; }
        }
        private DateTime? _Expires_2;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), Display(Name = "Expires"), GenericCompare(CompareToPropertyName = "Expires_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? Expires_2
        {
            get { return _Expires_2; }
            set { _Expires_2 = value; }
        }
        private string _Error_2;
        [Display(Name = "Error"), MaxLength(50)]
        public string Error_2
        {
            get { return _Error_2; }
            set { _Error_2 = value; }
        }
        private string _ErrorDescription_2;
        [Display(Name = "ErrorDescription"), MaxLength(250)]
        public string ErrorDescription_2
        {
            get { return _ErrorDescription_2; }
            set { _ErrorDescription_2 = value; }
        }
        private string _MerchantCode_2;
        [Display(Name = "MerchantCode"), MaxLength(50)]
        public string MerchantCode_2
        {
            get { return _MerchantCode_2; }
            set { _MerchantCode_2 = value; }
        }
		#endregion"

        #region "Search"
	    
		private string _SysDataSP="WsUniversalRequest_Get";	
		#if REPEAT // built in WsUniversalRequest_Search.cs
		public string SysDataSP
		{	
			private get{return this._SysDataSP;}
			set{this._SysDataSP = value;}
		}
		#endif

        public string Search()
        {
            string xSql = "Exec " + SysDataSP
                + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))

                + (this.EntryID_1 == null ? "" : (", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)))
                + (this.EntryID_2 == null ? "" : (", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)))
                + (this.WsUniversalAPIFK_1 == null ? "" : (", @WsUniversalAPIFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.WsUniversalAPIFK_1.ToString(), true)))
                + (this.WsUniversalAPIFK_2 == null ? "" : (", @WsUniversalAPIFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.WsUniversalAPIFK_2.ToString(), true)))
                                                    + (this.UserName_1 == null ? "" : (", @UserName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.UserName_1, false)))
                                                    + (this.EncryptedPassword_1 == null ? "" : (", @EncryptedPassword_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EncryptedPassword_1, false)))
                                                    + (this.GrantType_1 == null ? "" : (", @GrantType_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.GrantType_1, false)))
                                                    + (this.TokenType_1 == null ? "" : (", @TokenType_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.TokenType_1, false)))
                                                    + (this.ExpiresIn_1 == null ? "" : (", @ExpiresIn_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ExpiresIn_1, false)))
                + (this.Issued_1 == null ? "" : (", @Issued_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.Issued_1))))
                + (this.Issued_2 == null ? "" : (", @Issued_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.Issued_2))))
                + (this.Expires_1 == null ? "" : (", @Expires_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.Expires_1))))
                + (this.Expires_2 == null ? "" : (", @Expires_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.Expires_2))))
                                                    + (this.Error_1 == null ? "" : (", @Error_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Error_1, false)))
                                                    + (this.ErrorDescription_1 == null ? "" : (", @ErrorDescription_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ErrorDescription_1, false)))
                                                    + (this.MerchantCode_1 == null ? "" : (", @MerchantCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.MerchantCode_1, false)))

                ;
            return xSql;

        }
        #endregion
    }
}
