using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models {
	[Table("tbTaxTransPayeeNuban", Schema="dbo")]
	public partial class TaxTransPayeeNuban
	{
		public TaxTransPayeeNuban(){
		}

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key()]
        public int EntryID { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("TaxTransPayeeTaxTransPayeeFK")]
		[Display(Name="Tax Trans Payee")]
		[Required]
        public int TaxTransPayeeFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Cbn Code")]
        public int? CbnCode { get; set; }

        [DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.}")]
		[Required]
		[Display(Name="NUBAN")]
        public decimal NUBAN { get; set; }

        [DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Display(Name="Notes")]
        public string Notes { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		[Display(Name="Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		[Display(Name="Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
		[Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }

		[HiddenInput()]
		[Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name="Sys Ref")]
        public string SysRef { get; set; }

		#if REPEAT // built in TaxTransPayeeNuban.cs
		public string _ModelName { get { return "TaxTransPayeeNuban"; } }
        public string _TableName { get { return "tbTaxTransPayeeNuban"; } }
		public string _SelectSQL { get { return "[EntryID], [TaxTransPayeeFK], [CbnCode], [NUBAN], [Notes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [Sys_RowVersion] AS SysRowVersion, [SysRef]"; } }
		#endif

		//# <ToString>
		#if REPEAT // built in TaxTransPayeeNuban.cs
		public override string ToString() {
            return this.ToStringUrlParameters().Replace("?","").Replace("&", ",").Replace("&EntryID=0","");
		}
		#endif
		public string ToStringJson(bool withParents = true)
		{
            return this.ToStringUrlParameters(withParents).Replace("?","").Replace("&", ",").Replace("=", ":").Replace("=True", ":True").Replace("&EntryID=0","");
		}
        #if REPEAT // built in TaxTransPayeeNuban.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return "?"
				+ (EntryID < 1 ? "" : "&" + "EntryID" + "=" + EntryID.ToString())			
				+ (TaxTransPayeeFK < 1 ? "" : withParents ? "&TaxTransPayeeTaxTransPayeeFK=" + TaxTransPayeeTaxTransPayeeFK.ToStringUrlParameters(withParents) : "&" + "TaxTransPayeeFK" + "=" + TaxTransPayeeFK.ToString())
				+ (CbnCode == null ? "&CbnCode=" : "&" + "CbnCode" + "=" + CbnCode.ToString())			
				+ (NUBAN < 1 ? "&NUBAN=" : "&" + "NUBAN" + "=" + NUBAN.ToString())			
				+ (String.IsNullOrEmpty(Notes) ? "&Notes=" : "&" + "Notes" + "=" + Notes)
				+ (CreatedBy == null ? "&CreatedBy=" : "&" + "CreatedBy" + "=" + CreatedBy.ToString())			
				+ (CreatedOn == null ? "&CreatedOn=" : "&" + "CreatedOn" + "=" + CreatedOn.ToString())			
				+ (UpdatedBy == null ? "&UpdatedBy=" : "&" + "UpdatedBy" + "=" + UpdatedBy.ToString())			
				+ (UpdatedOn == null ? "&UpdatedOn=" : "&" + "UpdatedOn" + "=" + UpdatedOn.ToString())			
				+ "&" + "IsDeleted" + "=" + IsDeleted.ToString()		
				+ "&" + "Sys_RowVersion" + "=" + SysRowVersion.ToString()
				+ (String.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&" + "SysRef" + "=" + SysRef);
		}
        #endif
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?","").Replace("&","");
        }
		//# </ToString>	
        //# <Code>
        //# <Child TableName="TaxTransDeposit" FieldNameInChild="TaxTransPayeeNubanFK" FieldNameInParent="" AllowCascadeDelete="False">
        //# <custom_user_code>
        //# <CustomField Section="TaxTransPayeeNuban_Child_TaxTransDeposit" Name="TaxTransDepositTaxTransPayeeNubanFKs" Type="#cs_type#" Code="SQL" Hint="Virtual for TaxTransDeposit/TaxTransPayeeNubanFK">
        public virtual async Task<ICollection<TaxTransDeposit>> TaxTransDepositTaxTransPayeeNubanFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")){
				sqlFilter = " AND " + sqlFilter; //ensure search filter starts with 'AND'
			}
			return await DTO.TaxTransDeposit("SELECT * FROM tbTaxTransDeposit WHERE TaxTransPayeeNubanFK=" + this.EntryID.ToString() + sqlFilter);
		}
		//</custom_user_code>
		//</Child>
		//# <Parent TableName="tbTaxTransPayee" ModelName="TaxTransPayee" FieldNameInChild="TaxTransPayeeFK" FieldNameInParent="EntryID" Type="Virtual" ParentIsRequired="True" DefaultValue="">
		//# <Parent_virtual>
		private TaxTransPayee _TaxTransPayeeTaxTransPayeeFK;
		[InverseProperty("TaxTransPayeeNubanTaxTransPayeeFKs")]
		[ForeignKey("TaxTransPayeeFK")]
		public virtual TaxTransPayee TaxTransPayeeTaxTransPayeeFK
        {
            get {
				if (TaxTransPayeeFK < 1)
					return null;
					
				if (_TaxTransPayeeTaxTransPayeeFK == null){
					_TaxTransPayeeTaxTransPayeeFK = DTO.TaxTransPayee_X("SELECT * FROM tbTaxTransPayee WHERE EntryID=" + TaxTransPayeeFK.ToString()).FirstOrDefault();
				}
				return _TaxTransPayeeTaxTransPayeeFK;
            }
        }
		//# </Parent_virtual>
		//# <Child TableName="TaxTransDeposit" ModelName="TaxTransDeposit" FieldNameInChild="TaxTransPayeeNubanFK" FieldNameInParent="EntryID" Type="Virtual" ParentIsRequired="True" DefaultValue="">
		//# </Child>
		//# </Parent>
        //# </Code>
        //# </Child>
        //#<custom_user_code>

		private static string _SysDataSP ="[TaxTransPayeeNuban]";
        #if REPEAT // built in TaxTransPayeeNuban.cs
        public static string SysDataSP { 
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return " EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @WhereClause = N" + MyCode.Utils.valNull(search) + ", @PageNumber = " + pageNo.ToString() + ", @PageSize = " + pageSize.ToString();
		}
		public static string RowFirst(int id, string search = "") {
			return " EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @WhereClause = N" + MyCode.Utils.valNull(search) + ", @CurrentId = " + id.ToString();
		}
		public static string RowLast(int id, string search = "") {
			return " EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @WhereClause = N" + MyCode.Utils.valNull(search) + ", @NavOption = 'Last', @CurrentId = " + id.ToString();
		}
		public static string RowPrevious(int id, string search = "") {
			return " EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @WhereClause = N" + MyCode.Utils.valNull(search) + ", @NavOption = 'Previous', @CurrentId = " + id.ToString();
		}
		public static string RowNext(int id, string search = "") {
			return " EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @WhereClause = N" + MyCode.Utils.valNull(search) + ", @NavOption = 'Next', @CurrentId = " + id.ToString();
		}
        #endif
		//#<End>
        //#</custom_user_code>
    }
}
