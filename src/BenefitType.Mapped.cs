using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{	
	//Table: tbBenefitType
	[Table("tbBenefitType", Schema = "dbo")]
	public partial class BenefitType
	{
		#if REPEAT // built in BenefitType.cs
		private int _EntryID;
		#endif
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)] //<-- Identity property
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID
		{
			get { return _EntryID; }
			set { _EntryID = value; }
		} 
		#if REPEAT // built in BenefitType.cs
		private string _BenefitTypeName;
		#endif
		[Display(Name = "Benefit Type Name")]
		[Required]
		[MaxLength(150)]
		public string BenefitTypeName
		{
			get { return _BenefitTypeName; }
			set { _BenefitTypeName = value; }
		} 
		#if REPEAT // built in BenefitType.cs
		private int? _CreatedBy;
		#endif
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy
		{
			get { return _CreatedBy; }
			set { _CreatedBy = value; }
		} 
		#if REPEAT // built in BenefitType.cs
		private DateTime? _CreatedOn;
		#endif
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn
		{
			get { return _CreatedOn; }
			set { _CreatedOn = value; }
		} 
		#if REPEAT // built in BenefitType.cs
		private int? _UpdatedBy;
		#endif
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
		{
			get { return _UpdatedBy; }
			set { _UpdatedBy = value; }
		} 
		#if REPEAT // built in BenefitType.cs
		private DateTime? _UpdatedOn;
		#endif
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn
		{
			get { return _UpdatedOn; }
			set { _UpdatedOn = value; }
		} 
		#if REPEAT // built in BenefitType.cs
		private bool _IsDeleted;
		#endif
		[Display(Name = "Deleted?")]
		[Required(AllowEmptyStrings = false)]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set { _IsDeleted = value; }
		} 
		#if REPEAT // built in BenefitType.cs
		private long _SysRowVersion;
		#endif
		[Display(Name = "Sys Row Version")]
		[HiddenInput]	
		public long SysRowVersion
		{
			get { return _SysRowVersion; }
			set { _SysRowVersion = value; }
		} 
		#if REPEAT // built in BenefitType.cs
		public string _ModelName{
			get{return "BenefitType";}
		}
		public string _TableName{
			get{return "tbBenefitType";}
		}
		#endif
		public string _SelectSQL{
			get{
			return @"SELECT 
x.EntryID, 
tbBenefitType.BenefitTypeName AS zBenefitTypeName, 
x.CreatedBy, 
x.CreatedOn, 
x.UpdatedBy, 
x.UpdatedOn, 
x.IsDeleted 
FROM tbBenefitType x 
LEFT OUTER JOIN tbCustomerTaxAuthority ON x.CustomerTaxAuthorityFK = tbCustomerTaxAuthority.EntryID 
LEFT OUTER JOIN tbStaff ON x.StaffFK = tbStaff.EntryID 
LEFT OUTER JOIN tbBenefitType ON x.BenefitTypeFK = tbBenefitType.EntryID  Order by x.EntryID Desc";}
		}
		#if REPEAT // built in BenefitType.cs
		public override string ToString(){
			return ToStringUrlParameters(withParents: false).Replace("?","{").Replace("&","}").Replace("=",":");
		}
		#endif
		/// <summary>
		/// This will enclose key value pairs with double quotes, so that it can be used as a Json string
		/// </summary>
		#if REPEAT // built in BenefitType.cs
		public string ToStringJson(bool withParents = true){
			return ToStringUrlParameters(withParents).Replace("?","{\"").Replace("=","\":\"").Replace("&","\",\"") + "\"}";
		}
		#endif
		public string ToStringUrlParameters(bool withParents = false){
			return "?ToString=true" +
(EntryID < 1 ? "": 
"&EntryID=" + EntryID.ToString() + "&EntryIDValue=") +
(string.IsNullOrEmpty(BenefitTypeName) ? "": 
"&BenefitTypeName=" + BenefitTypeName + "&BenefitTypeNameText=") +
(!CreatedBy.HasValue ? "": 
"&CreatedBy=" + CreatedBy.ToString() + "&CreatedByText=") +
(!CreatedOn.HasValue ? "": 
"&CreatedOn=" + CreatedOn.ToString() + "&CreatedOnText=") +
(!UpdatedBy.HasValue ? "": 
"&UpdatedBy=" + UpdatedBy.ToString() + "&UpdatedByText=") +
(!UpdatedOn.HasValue ? "": 
"&UpdatedOn=" + UpdatedOn.ToString() + "&UpdatedOnText=") +
"&IsDeleted=" + IsDeleted.ToString() +
"&SysRowVersion=" + SysRowVersion.ToString() +
"";
		}
		#if REPEAT // built in BenefitType.cs
		public string ToStringUrl(){
			return ToStringUrlParameters(withParents: false).Replace("?","").Replace("&","");
		}
		public virtual async Task<ICollection<BenefitInKind>> BenefitInKindBenefitTypeFKs(string sqlFilter = ""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){sqlFilter=" AND " + sqlFilter;};
			return await DTO.BenefitInKind("EXEC GetBenefitInKind @BenefitTypeFK=" + this.EntryID + sqlFilter + ""	
			);
		}
		#endif
		private static string _SysDataSP = "GetBenefitType";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25){
			return "EXEC " + SysDataSP +
				" @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @Search=" + Utils.valNull(search) +
				", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = ""){
			return "EXEC " + SysDataSP +
				" @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @Search=" + Utils.valNull(search) +
				", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = ""){
			return "EXEC " + SysDataSP +
				" @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @Search=" + Utils.valNull(search) +
				", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = ""){
			return "EXEC " + SysDataSP +
				" @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @Search=" + Utils.valNull(search) +
				", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = ""){
			return "EXEC " + SysDataSP +
				" @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @Search=" + Utils.valNull(search) +
				", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
