using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbFilingType", Schema = "dbo")]
	public partial class FilingType 
	{
		public FilingType()
		{
		}

		#region Main Columns
		
		/// <summary>
		/// Id
		/// </summary>	
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		

		private static string SysDataSP_ = "cs_s";
		/// <summary>
		/// Stored procedure for getting list and seach 
		/// </summary>
		public static string SysDataSP
		{
			private get { return SysDataSP_; }

			set { SysDataSP_ = value; }
		}

		/// <summary>
		/// Filing Type Name
		/// </summary>		
		[Display(Name = "Filing Type Name")]
		[Required()]
		[MaxLength(150)]
		public string FilingTypeName { get; set; }

		/// <summary>
		/// Created By
		/// </summary>		
		[Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		/// <summary>
		/// Created On
		/// </summary>		
		[Display(Name = "Created On")]		
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }
		
		/// <summary>
		/// Updated By
		/// </summary>		
		[Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		/// <summary>
		/// Updated On
		/// </summary>		
		[Display(Name = "Updated On")]		
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }
		
		/// <summary>
		/// Deleted?
		/// </summary>		
		[Display(Name = "Deleted?")]
		[Required()]
		public bool IsDeleted { get; set; }


		/// <summary>
		/// Sys Row Version
		/// </summary>	
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		#endregion

		#region Info 

		public string _ModelName
		{
			get { return "FilingType"; }
		}

		public string _TableName
		{
			get { return "tbFilingType"; }
		}

		public string _SelectSQL
		{
			get { return "SELECT tbFilingType.* FROM dbo.tbFilingType"; }
		}
		#endregion


		#region Methods
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("'", "%27").Replace("#", "%23").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("'", "%27").Replace("#", "%23").Replace("\\", "\\\\").Replace("\"", "%22").Replace("\r\n", " ");
		}

		#if REPEAT // built in FilingType.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "&"
			    + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "&EntryID=")
			    + (string.IsNullOrEmpty(FilingTypeName) ? "&FilingTypeName=" : "&FilingTypeName=" + FilingTypeName + "&")
			    + (CreatedBy == null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "&")
			    + (CreatedOn == null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&")
			    + (UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
			    + (UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
			    + "&IsDeleted=" + IsDeleted.ToString() + "&"
			    + "&SysRowVersion=" + SysRowVersion.ToString() + "&";
		}
		#endif
		
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("&", "");
		}
		#endregion
	}

}
