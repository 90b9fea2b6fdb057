using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in BilledCustomerClass.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbBilledCustomerClass", Schema = "dbo")]
	#endif
	public partial class BilledCustomerClass
	{
		#region ConnectionStringsUtility
		static String _SysDataSP = "DataBRIVALIN";
		public static String SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion ConnectionStringsUtility




		#region ConnectionStringsUtility
		public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
		{
			return "sys_" + SysDataSP + ".dbo.ssp_billedcustomerclass_("
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "'," + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static String RowFirst(int id, String search = "")
		{
			return "sys_" + SysDataSP + ".dbo.ssp_billedcustomerclass_("
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "'," + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static String RowLast(int id, String search = "")
		{
			return "sys_" + SysDataSP + ".dbo.ssp_billedcustomerclass_("
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "'," + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static String RowPrevious(int id, String search = "")
		{
			return "sys_" + SysDataSP + ".dbo.ssp_billedcustomerclass_("
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "'," + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static String RowNext(int id, String search = "")
		{
			return "sys_" + SysDataSP + ".dbo.ssp_billedcustomerclass_("
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "'," + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion ConnectionStringsUtility
		//Types of columns:
		//---bit
		//---integer
		//---money
		//---datetime
		//---varchar
		#region Computed Fields
        private int _EntryID;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
		public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        private String _BilledCustomerClassName;
		/// <summary>
		/// Required - [MaximumLength=150] max length: 150  character(s)
		/// </summary>
		[MaxLength(150)]
		[Required]
		[Display(Name = "Billed Customer Class Name")]
		public String BilledCustomerClassName
        {
            get { return _BilledCustomerClassName; }
            set { _BilledCustomerClassName = value; }
        }

        private decimal? _CustomerClassRate;
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[Display(Name = "Customer Class Rate")]
		public decimal? CustomerClassRate
		{
		    get { return _CustomerClassRate; }
		    set { _CustomerClassRate = value; }
		}

        private int? _CreatedBy;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        private DateTime? _CreatedOn;
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        private int? _UpdatedBy;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        private DateTime? _UpdatedOn;
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        private bool _IsDeleted;
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        private long _SysRowVersion;
		[System.Web.Mvc.HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

		
		#endregion Fields
		#region Basic Methods
		public String _ModelName { get { return "BilledCustomerClass"; } }
		public String _TableName { get { return "Main.tbBilledCustomerClass"; } }
	
		//String getting data SQL
		public String _SelectSQL
		{
			get
			{
				return "cmd.CommandText = \"sys_DataBRIVALIN.dbo.ssp_billedcustomerclass_\"" +
				"\r\n"+"Sp_AddParam(cmd, \"EntryID\", ModelField.FieldTypes.Integer, EntryID);" +
"\r\n"+"Sp_AddParam(cmd, \"BilledCustomerClassName\", ModelField.FieldTypes.VarChar, BilledCustomerClassName);" +
"\r\n"+"Sp_AddParam(cmd, \"CustomerClassRate\", ModelField.FieldTypes.Money, CustomerClassRate);" +
"\r\n"+"Sp_AddParam(cmd, \"CreatedBy\", ModelField.FieldTypes.Integer, CreatedBy);" +
"\r\n"+"Sp_AddParam(cmd, \"CreatedOn\", ModelField.FieldTypes.DateTime, CreatedOn);" +
"\r\n"+"Sp_AddParam(cmd, \"UpdatedBy\", ModelField.FieldTypes.Integer, UpdatedBy);" +
"\r\n"+"Sp_AddParam(cmd, \"UpdatedOn\", ModelField.FieldTypes.DateTime, UpdatedOn);" +
"\r\nSp_AddParam(cmd, \"IsDeleted\", ModelField.FieldTypes.Bool, IsDeleted);" +
"\r\nSp_AddParam(cmd, \"SysRowVersion\", ModelField.FieldTypes.Long, SysRowVersion);"
;
			}
		}
        public override String ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("=", ":")
			.Replace("&", "");
        }
		public String ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("=", ":")
				.Replace("&", ",").Replace("\"", "\'").Replace("{", "").Replace("}", "");
		}
        #if REPEAT // built in BilledCustomerClass.cs
        public String ToStringUrlParameters(bool withParents = false)
        {
			return "?" 
			+ ((EntryID >= 1) ? "EntryID=" + EntryID + "&" : "")
			+ (String.IsNullOrEmpty(BilledCustomerClassName) ? "" : "BilledCustomerClassName=" + BilledCustomerClassName + "&")
			+ ((CustomerClassRate == null) ? "" : "CustomerClassRate=" + CustomerClassRate + "&")
			+ ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy + "&")
			+ ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn + "&")
			+ ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy + "&")
			+ ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn + "&")
			+ "IsDeleted=" + IsDeleted + "&"
			+ "SysRowVersion=" + SysRowVersion + "";
        }
        #endif
        public String ToStringUrl()
        {
			return ToStringUrlParameters(false).Replace("?", "").Replace("BilledCustomerClassName=", "").Replace("&", "");
		}
		#region Links Methods
		public virtual async Task<ICollection<BilledCustomer>>
			BilledCustomerBilledCustomerClassFKs(String sqlFilter = "")
		{
			if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
			{
				sqlFilter = " and " + sqlFilter;
			}
			var linkData = await DTO.BilledCustomer(" BilledCustomerClassID=" + EntryID + sqlFilter + " ");
			return linkData;
        }
		public virtual async Task<ICollection<BilledCustomerItem>>
			BilledCustomerItemBilledCustomerClassFKs(String sqlFilter = "")
		{
			if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
			{
				sqlFilter = " and " + sqlFilter;
			}
			var linkData = await DTO.BilledCustomerItem(" BilledCustomerClassID=" + EntryID + sqlFilter + " ");
			return linkData;
        }
		public virtual async Task<ICollection<BilledStockItem>>
			BilledStockItemBilledCustomerClassFKs(String sqlFilter = "")
		{
			if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
			{
				sqlFilter = " and " + sqlFilter;
			}
			var linkData = await DTO.BilledStockItem(" BilledCustomerClassID=" + EntryID + sqlFilter + " ");
			return linkData;
        }
		public virtual async Task<ICollection<BillHeader>>
			BillHeaderBilledCustomerClassFKs(String sqlFilter = "")
		{
			if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
			{
				sqlFilter = " and " + sqlFilter;
			}
			var linkData = await DTO.BillHeader(" BilledCustomerClassID=" + EntryID + sqlFilter + " ");
			return linkData;
        }
		
        #endregion Links Methods
		#endregion Basic Methods
	}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BilledCustomerClass_Search
	{
        #region Fields
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[MaxLength(150)]
		[Display(Name = "BilledCustomerClassName")]
		public String BilledCustomerClassName_1 { get; set; }
		[DataType(DataType.Currency)]
		[Display(Name = "CustomerClassRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? CustomerClassRate_1 { get; set; }
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }
		[Display(Name = "BilledCustomerClassName")]
		[MaxLength(150)]
		public String BilledCustomerClassName_2 { get; set; }
		[DataType(DataType.Currency)]
		[Display(Name = "CustomerClassRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CustomerClassRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? CustomerClassRate_2 { get; set; }
		#endregion Fields
		#region ConnectionStringsUtility
		String _SysDataSP = "DataBRIVALIN";
		public String SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion ConnectionStringsUtility
		#region Search
		public String Search()
		{
			return "sys_" + SysDataSP + ".dbo.ssp_billedcustomerclass_("
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) 
				+ "'" + ((EntryID_1 == null) ? "" : ", @EntryID_1="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ ((EntryID_2 == null) ? "" : ", @EntryID_2="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ ((BilledCustomerClassName_1 == null) ? "" : ", @BilledCustomerClassName_1="+ErpWeb.Services.MyCode.Utils.valNull(BilledCustomerClassName_1, false))
				+ ((CustomerClassRate_1 == null) ? "" : ", @CustomerClassRate_1="+ErpWeb.Services.MyCode.Utils.valNull(CustomerClassRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ ((CustomerClassRate_2 == null) ? "" : ", @CustomerClassRate_2="+ErpWeb.Services.MyCode.Utils.valNull(CustomerClassRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
		}
		#endregion Search

	}
}
