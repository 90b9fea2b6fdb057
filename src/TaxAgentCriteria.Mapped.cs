using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
	
	#region Models
	[Table("tbTaxAgentCriteria", Schema = "dbo")]

	public partial class TaxAgentCriteria {
		public TaxAgentCriteria() {  }
		[Display(Name = "Id")]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGeneratedAttribute(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		public int EntryID {get; set;}
		/// <summary>
		///  Feld-Name 
		/// </summary>
		[Display(Name = "Criteria Name")]
		[Required()]
		[MaxLength(150)]
		public string CriteriaName {get; set;}
		/// <summary>
		///  Feld-Name 
		/// </summary>
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy {get; set;}
		/// <summary>
		///  Feld-Name 
		/// </summary>
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn {get; set;}
		/// <summary>
		///  Feld-Name 
		/// </summary>
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy {get; set;}
		/// <summary>
		///  Feld-Name 
		/// </summary>
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn {get; set;}
		/// <summary>
		///  Feld-Name 
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required()]
		public bool IsDeleted {get; set;}
		/// <summary>
		///  Feld-Name 
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion {get; set;}
		#endregion


		private static string sysDataSP = "sysDataCenterWeb_RRV_taxAgentCriteria"; //SysData stored procedure with schema you want to use
		public static string SysDataSP {
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}


		/// <summary>
		/// URL for show own Model
		/// </summary>
		public string _ModelName {
			get { return "TaxAgentCriteria"; }
		}

		/// <summary>
		/// URL for show table name Model
		/// </summary>
		public string _TableName {
			get { return "tbTaxAgentCriteria"; }
		}

		/// <summary>
		/// URL for show Select SQL
		/// </summary>
		public string _SelectSQL {
			get { return "select * from tbTaxAgentCriteria "; }
		}

		/// <summary>
		/// Convert to URL without prefix / name for parameter
		/// </summary>
		public override string ToString() {
			return this.ToStringUrlParameters()
				.Replace("tbTaxAgentCriteria=", "&EntryID=")
				.Replace("EntryID=0", "EntryID=")
				.Replace("&", "");
		}

		/// <summary>
		/// Convert to JSONparse URL
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return "{\"" + this.ToStringUrlParameters(withParents)
				.Replace("tbTaxAgentCriteria=", "EntryID=")
				.Replace("EntryID=0", "EntryID=")
				.Replace("=", "\":\"")
				.Replace("&", "\",\"")
				+ "\"}";
		}

		/// <summary>
		/// Convert to URL with prefix / name for parameter
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return "tbTaxAgentCriteria" +
				"=" + (EntryID < 1 ? "0" : EntryID.ToString()) + "&" +
				(string.IsNullOrEmpty(CriteriaName) ? "Criteria Name=NULL&" : "Criteria Name=" + CriteriaName + "&") +
				(CreatedBy == null ? "CreatedBy=NULL&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
				(CreatedOn == null ? "CreatedOn=NULL&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
				(UpdatedBy == null ? "UpdatedBy=NULL&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(UpdatedOn == null ? "UpdatedOn=NULL&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"Deleted?=" +
				IsDeleted.ToString() + "&" +
				"Sys Row Version=" +
				SysRowVersion.ToString() + "&" +
				"Model=TaxAgentCriteria";
		}

		/// <summary>
		/// Convert to URL without Model name and any empty parameter
		/// </summary>
		public string ToStringUrl() {
			return this.ToStringUrlParameters()
				.Replace("&Model=TaxAgentCriteria", "")
				.Replace("=&", "")
				.Replace("&", "");
		}

		public virtual async Task<ICollection<TaxAgentRating>> TaxAgentRatingCriteriaFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			//Prefix the filter with " and " when needed
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) {
				sqlFilter = " and " + sqlFilter;
			}
var ret = await DTO.TaxAgentRating(
	" tbTaxAgentRating.TaxAgentCriteriaFK = " 
	+ this.EntryID + sqlFilter + " " 
	);
			return ret;
		}
		#region Get Records
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "exec " + SysDataSP +
				" @panelName = 'grid'" +
				",@user = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				",@sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				",@search = " + Utils.valNull(search) +
				",@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				",@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		#if REPEAT // built in TaxAgentCriteria.cs
		public static string RowFirst(int id, string search = "") {
			return "exec " + SysDataSP +
				" @panelName = 'first'" +
				",@user = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				",@sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				",@search = " + Utils.valNull(search) +
				",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in TaxAgentCriteria.cs
		public static string RowLast(int id, string search = "") {
			return "exec " + SysDataSP +
				" @panelName = 'last'" +
				",@user = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				",@sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				",@search = " + Utils.valNull(search) +
				",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in TaxAgentCriteria.cs
		public static string RowPrevious(int id, string search = "") {
			return "exec " + SysDataSP +
				" @panelName = 'previous'" +
				",@user = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				",@sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				",@search = " + Utils.valNull(search) +
				",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in TaxAgentCriteria.cs
		public static string RowNext(int id, string search = "") {
			return "exec " + SysDataSP +
				" @panelName = 'next'" +
				",@user = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				",@sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				",@search = " + Utils.valNull(search) +
				",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		#endregion
	}
}
