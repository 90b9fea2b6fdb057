using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class AllatiaAccountCorporate_Search
	{

		#region Fields
		
			private  int?       _EntryID_1;
			private  int?       _Id_1;
			private  int?       _AllatiaBankAccountId_1;
			private  int?       _AllatiaBankAccountFK_1;
			private  string     _CorporateFullname_1;
			private  string     _CompanyRegNumber_1;
			private  string     _CompanyTIN_1;

			private  int?       _EntryID_2;
			private  int?       _Id_2;
			private  int?       _AllatiaBankAccountId_2;
			private  int?       _AllatiaBankAccountFK_2;
			private  string     _CorporateFullname_2;
			private  string     _CompanyRegNumber_2;
			private  string     _CompanyTIN_2;
				private string _SysDataSP; 
		#endregion 

		#region Constructors

		#if REPEAT // built in AllatiaAccountCorporate.Search.cs
		public     AllatiaAccountCorporate_Search() {}
		#endif

		#endregion

		#region Public Properties
		
						[Display(Name = "EntryID")]
						[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int?       EntryID_1 {
				get { return _EntryID_1; }
				set { _EntryID_1 = value; }
			}

						[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
						[Display(Name = "Id")]
			public int?       Id_1 {
				get { return _Id_1; }
				set { _Id_1 = value; }
			}

						[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
						[Display(Name = "AllatiaBankAccountId")]
			public int?       AllatiaBankAccountId_1 {
				get { return _AllatiaBankAccountId_1; }
				set { _AllatiaBankAccountId_1 = value; }
			}

						[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
						[Display(Name = "AllatiaBankAccountFK")]
			public int?       AllatiaBankAccountFK_1 {
				get { return _AllatiaBankAccountFK_1; }
				set { _AllatiaBankAccountFK_1 = value; }
			}

						[MaxLength(250)]
						[Display(Name = "CorporateFullname")]
			public string     CorporateFullname_1 {
				get { return _CorporateFullname_1; }
				set { _CorporateFullname_1 = value; }
			}

						[MaxLength(50)]
						[Display(Name = "CompanyRegNumber")]
			public string     CompanyRegNumber_1 {
				get { return _CompanyRegNumber_1; }
				set { _CompanyRegNumber_1 = value; }
			}

						[MaxLength(50)]
						[Display(Name = "CompanyTIN")]
			public string     CompanyTIN_1 {
				get { return _CompanyTIN_1; }
				set { _CompanyTIN_1 = value; }
			}

						[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
						[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
						[Display(Name = "EntryID")]
			public int?       EntryID_2 {
				get { return _EntryID_2; }
				set { _EntryID_2 = value; }
			}

						[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
						[GenericCompare(CompareToPropertyName = "Id_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
						[Display(Name = "Id")]
			public int?       Id_2 {
				get { return _Id_2; }
				set { _Id_2 = value; }
			}

						[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
						[GenericCompare(CompareToPropertyName = "AllatiaBankAccountId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
						[Display(Name = "AllatiaBankAccountId")]
			public int?       AllatiaBankAccountId_2 {
				get { return _AllatiaBankAccountId_2; }
				set { _AllatiaBankAccountId_2 = value; }
			}

						[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
						[GenericCompare(CompareToPropertyName = "AllatiaBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
						[Display(Name = "AllatiaBankAccountFK")]
			public int?       AllatiaBankAccountFK_2 {
				get { return _AllatiaBankAccountFK_2; }
				set { _AllatiaBankAccountFK_2 = value; }
			}

						[MaxLength(250)]
						[Display(Name = "CorporateFullname")]
			public string     CorporateFullname_2 {
				get { return _CorporateFullname_2; }
				set { _CorporateFullname_2 = value; }
			}

						[MaxLength(50)]
						[Display(Name = "CompanyRegNumber")]
			public string     CompanyRegNumber_2 {
				get { return _CompanyRegNumber_2; }
				set { _CompanyRegNumber_2 = value; }
			}

						[MaxLength(50)]
						[Display(Name = "CompanyTIN")]
			public string     CompanyTIN_2 {
				get { return _CompanyTIN_2; }
				set { _CompanyTIN_2 = value; }
			}
				#if REPEAT // built in AllatiaAccountCorporate.Search.cs
				public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
				#endif
		#endregion

		#region Public Methods

		#if REPEAT // built in AllatiaAccountCorporate.Search.cs
		public string Search()
		{
			return   "exec " + SysDataSP + " F4546DE9_Search " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
						   ( EntryID_1 == null ?"":", @EntryID_1 =" + Utils.valNull(EntryID_1.ToString(), true) )+ ( EntryID_2 == null ?"":", @EntryID_2 =" + Utils.valNull(EntryID_2.ToString(), true) )
+ ( Id_1 == null ?"":", @Id_1 =" + Utils.valNull(Id_1.ToString(), true) )+ ( Id_2 == null ?"":", @Id_2 =" + Utils.valNull(Id_2.ToString(), true) ) + ( AllatiaBankAccountId_1 == null ?"":", @AllatiaBankAccountId_1 =" + Utils.valNull(AllatiaBankAccountId_1.ToString(), true) )+ ( AllatiaBankAccountId_2 == null ?"":", @AllatiaBankAccountId_2 =" + Utils.valNull(AllatiaBankAccountId_2.ToString(), true) ) + ( AllatiaBankAccountFK_1 == null ?"":", @AllatiaBankAccountFK_1 =" + Utils.valNull(AllatiaBankAccountFK_1.ToString(), true) )+ ( AllatiaBankAccountFK_2 == null ?"":", @AllatiaBankAccountFK_2 =" + Utils.valNull(AllatiaBankAccountFK_2.ToString(), true) ) + ( CorporateFullname_1 == null ?"":", @CorporateFullname_1 =" + Utils.valNull(CorporateFullname_1, false) )+ ( CompanyRegNumber_1 == null ?"":", @CompanyRegNumber_1 =" + Utils.valNull(CompanyRegNumber_1, false) )+ ( CompanyTIN_1 == null ?"":", @CompanyTIN_1 =" + Utils.valNull(CompanyTIN_1, false) )
;
		}
		#endif
		#endregion	
	}
}
