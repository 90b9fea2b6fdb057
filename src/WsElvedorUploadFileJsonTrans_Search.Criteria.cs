using System.Globalization;
namespace ErpWeb.Services.Models { 
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Diagnostics;
	using System.Data.SqlClient;
	using ErpWeb.Services.MyCode;
	
		[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
		public partial class WsElvedorUploadFileJsonTrans_Search {	//Search
	
			#region formzoom

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private Nullable<int> _EntryID_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private Nullable<int> _WsElvedorUploadFileJsonFK_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private Nullable<decimal> _Amount_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private Nullable<DateTime> _PaymentDate_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Reference_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Remarks_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _VendorCode_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _VendorName_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _VendorAcctNumber_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _VendorBankCode_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Hash_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private Nullable<int> _VendorFK_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Responsecode_1;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Responsedesc_1;

            
            // Properties
            //--------------------------

            	[Display(Name = "EntryID")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				public Nullable<int> EntryID_1 {
					get {
						return _EntryID_1;
					}
					set {
						_EntryID_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "WsElvedorUploadFileJsonFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				public Nullable<int> WsElvedorUploadFileJsonFK_1 {
					get {
						return _WsElvedorUploadFileJsonFK_1;
					}
					set {
						_WsElvedorUploadFileJsonFK_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Amount")]
				[DataType(DataType.Currency)]
				[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
				public Nullable<decimal> Amount_1 {
					get {
						return _Amount_1;
					}
					set {
						_Amount_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "PaymentDate")]
				[DataType(DataType.Date)]
				[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
				public Nullable<DateTime> PaymentDate_1 {
					get {
						return _PaymentDate_1;
					}
					set {
						_PaymentDate_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Reference")]
				[MaxLength(50)]
				public string Reference_1 {
					get {
						return _Reference_1;
					}
					set {
						_Reference_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Remarks")]
				[MaxLength(150)]
				public string Remarks_1 {
					get {
						return _Remarks_1;
					}
					set {
						_Remarks_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "VendorCode")]
				[MaxLength(50)]
				public string VendorCode_1 {
					get {
						return _VendorCode_1;
					}
					set {
						_VendorCode_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "VendorName")]
				[MaxLength(250)]
				public string VendorName_1 {
					get {
						return _VendorName_1;
					}
					set {
						_VendorName_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "VendorAcctNumber")]
				[MaxLength(50)]
				public string VendorAcctNumber_1 {
					get {
						return _VendorAcctNumber_1;
					}
					set {
						_VendorAcctNumber_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "VendorBankCode")]
				[MaxLength(50)]
				public string VendorBankCode_1 {
					get {
						return _VendorBankCode_1;
					}
					set {
						_VendorBankCode_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Hash")]
				[MaxLength(250)]
				public string Hash_1 {
					get {
						return _Hash_1;
					}
					set {
						_Hash_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "VendorFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				public Nullable<int> VendorFK_1 {
					get {
						return _VendorFK_1;
					}
					set {
						_VendorFK_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Responsecode")]
				[MaxLength(10)]
				public string Responsecode_1 {
					get {
						return _Responsecode_1;
					}
					set {
						_Responsecode_1 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Responsedesc")]
				[MaxLength(250)]
				public string Responsedesc_1 {
					get {
						return _Responsedesc_1;
					}
					set {
						_Responsedesc_1 = value;
					}
				}

            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private Nullable<int> _EntryID_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private Nullable<int> _WsElvedorUploadFileJsonFK_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private Nullable<decimal> _Amount_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private Nullable<DateTime> _PaymentDate_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Reference_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Remarks_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _VendorCode_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _VendorName_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _VendorAcctNumber_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _VendorBankCode_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Hash_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private Nullable<int> _VendorFK_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Responsecode_2;

            
            // Fields
            //--------------------------

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _Responsedesc_2;

            
            // Properties
            //--------------------------

            	[Display(Name = "EntryID")]
				[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				public Nullable<int> EntryID_2 {
					get {
						return _EntryID_2;
					}
					set {
						_EntryID_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "WsElvedorUploadFileJsonFK")]
				[GenericCompare(CompareToPropertyName = "WsElvedorUploadFileJsonFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				public Nullable<int> WsElvedorUploadFileJsonFK_2 {
					get {
						return _WsElvedorUploadFileJsonFK_2;
					}
					set {
						_WsElvedorUploadFileJsonFK_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Amount")]
				[DataType(DataType.Currency)]
				[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
				[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
				public Nullable<decimal> Amount_2 {
					get {
						return _Amount_2;
					}
					set {
						_Amount_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "PaymentDate")]
				[DataType(DataType.Date)]
				[GenericCompare(CompareToPropertyName = "PaymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
				[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
				public Nullable<DateTime> PaymentDate_2 {
					get {
						return _PaymentDate_2;
					}
					set {
						_PaymentDate_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Reference")]
				[MaxLength(50)]
				public string Reference_2 {
					get {
						return _Reference_2;
					}
					set {
						_Reference_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Remarks")]
				[MaxLength(150)]
				public string Remarks_2 {
					get {
						return _Remarks_2;
					}
					set {
						_Remarks_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "VendorCode")]
				[MaxLength(50)]
				public string VendorCode_2 {
					get {
						return _VendorCode_2;
					}
					set {
						_VendorCode_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "VendorName")]
				[MaxLength(250)]
				public string VendorName_2 {
					get {
						return _VendorName_2;
					}
					set {
						_VendorName_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "VendorAcctNumber")]
				[MaxLength(50)]
				public string VendorAcctNumber_2 {
					get {
						return _VendorAcctNumber_2;
					}
					set {
						_VendorAcctNumber_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "VendorBankCode")]
				[MaxLength(50)]
				public string VendorBankCode_2 {
					get {
						return _VendorBankCode_2;
					}
					set {
						_VendorBankCode_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Hash")]
				[MaxLength(250)]
				public string Hash_2 {
					get {
						return _Hash_2;
					}
					set {
						_Hash_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "VendorFK")]
				[GenericCompare(CompareToPropertyName = "VendorFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				public Nullable<int> VendorFK_2 {
					get {
						return _VendorFK_2;
					}
					set {
						_VendorFK_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Responsecode")]
				[MaxLength(10)]
				public string Responsecode_2 {
					get {
						return _Responsecode_2;
					}
					set {
						_Responsecode_2 = value;
					}
				}

            
            // Properties
            //--------------------------

            	[Display(Name = "Responsedesc")]
				[MaxLength(250)]
				public string Responsedesc_2 {
					get {
						return _Responsedesc_2;
					}
					set {
						_Responsedesc_2 = value;
					}
				}

			#endregion
	
			public string SysDataSP {
				private get {
					return _SysDataSP;
				}
				set {
					_SysDataSP = value;
				}
			}
			private string _SysDataSP = "WsElvedorUploadFileJsonTransRpt";
	
			#if REPEAT // built in WsElvedorUploadFileJsonTrans_Search.cs
			public string Search() {
				string sqlStmt = @"RPT." + new SqlCommandBuilder().QuoteIdentifier(SysDataSP) + @" 'SEARCH', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + @""

				#region " Setup sql queries "
					+ (EntryID_1!=null ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") 
					+ (EntryID_2!=null ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") 
					+ (WsElvedorUploadFileJsonFK_1!=null ? ", @WsElvedorUploadFileJsonFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorUploadFileJsonFK_1.ToString(), true) : "") 
					+ (WsElvedorUploadFileJsonFK_2!=null ? ", @WsElvedorUploadFileJsonFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorUploadFileJsonFK_2.ToString(), true) : "") 
					+ (Amount_1!=null ? ", @Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") 
					+ (Amount_2!=null ? ", @Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") 
					+ (PaymentDate_1!=null ? ", @PaymentDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentDate_1)) : "") 
					+ (PaymentDate_2!=null ? ", @PaymentDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentDate_2)) : "") 
					+ (Reference_1!=null ? ", @Reference_1=" + ErpWeb.Services.MyCode.Utils.valNull(Reference_1, false) : "") 
					+ (Remarks_1!=null ? ", @Remarks_1=" + ErpWeb.Services.MyCode.Utils.valNull(Remarks_1, false) : "") 
					+ (VendorCode_1!=null ? ", @VendorCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(VendorCode_1, false) : "") 
					+ (VendorName_1!=null ? ", @VendorName_1=" + ErpWeb.Services.MyCode.Utils.valNull(VendorName_1, false) : "") 
					+ (VendorAcctNumber_1!=null ? ", @VendorAcctNumber_1=" + ErpWeb.Services.MyCode.Utils.valNull(VendorAcctNumber_1, false) : "") 
					+ (VendorBankCode_1!=null ? ", @VendorBankCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(VendorBankCode_1, false) : "") 
					+ (Hash_1!=null ? ", @Hash_1=" + ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false) : "") 
					+ (VendorFK_1!=null ? ", @VendorFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VendorFK_1.ToString(), true) : "") 
					+ (VendorFK_2!=null ? ", @VendorFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VendorFK_2.ToString(), true) : "") 
					+ (Responsecode_1!=null ? ", @Responsecode_1=" + ErpWeb.Services.MyCode.Utils.valNull(Responsecode_1, false) : "") 
					+ (Responsedesc_1!=null ? ", @Responsedesc_1=" + ErpWeb.Services.MyCode.Utils.valNull(Responsedesc_1, false) : "")
					
					;
				#endregion
				return sqlStmt;
			}
			#endif
	
		} 	
}
