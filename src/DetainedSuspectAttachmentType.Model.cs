/*
 * Maps one row of tbDetainedSuspectAttachmentType for Entity Framework and MVC forms, with
 * validation and display attributes on each column. An instance can be turned into
 * query-string-like text by ToStringUrlParameters, which ToString, ToStringJson and ToStringUrl
 * each reshape. The static builders return "exec" command text for the data procedure, reading the
 * current user and session from session state and the procedure name from the shared static
 * SysDataSP. Because SysDataSP is static, changing it affects every later call in the process.
 * Related attachments are loaded through Common.UsingStoredProcedure, keyed by this row's EntryID.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web;

namespace ErpWeb.Services.Models
{
	[Table("tbDetainedSuspectAttachmentType", Schema = "dbo")]
	public class DetainedSuspectAttachmentType
	{
		public DetainedSuspectAttachmentType()
		{
		}

		/// <summary>
		/// Default procedure name for SysDataSP. It must stay declared above SysDataSP, because
		/// static initializers run in textual order; placed below, SysDataSP would start out null.
		/// </summary>
		private static string SqlMySysDataSP = "dbo.[rptMyGetData]";

		#region Model Properties

		/// <summary>
		/// The database generates this key, so a new instance keeps 0 until it is saved.
		/// ToStringUrlParameters treats any value below 1 as unset.
		/// </summary>
		[Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public Int32 EntryID { get; set; }
		
					
		[MaxLength(150)]
		[Display(Name="Detained Suspect Attachment Type Name")]
		[Required]
		public String DetainedSuspectAttachmentTypeName { get; set; }
		
					
		[Display(Name="Required?")]
		[Required]
		public Boolean IsRequired { get; set; }
		
					
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Created By")]
		public Nullable<Int32> CreatedBy { get; set; }
		
					
		[DataType(DataType.Date)]
		[Display(Name="Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<DateTime> CreatedOn { get; set; }
		
					
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Updated By")]
		public Nullable<Int32> UpdatedBy { get; set; }
		
					
		[DataType(DataType.Date)]
		[Display(Name="Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<DateTime> UpdatedOn { get; set; }
		
					
		[Required]
		[Display(Name="Deleted?")]
		public Boolean IsDeleted { get; set; }
		
					
		/// <summary>
		/// Rendered as a hidden input, so its value comes back with each post.
		/// ToStringUrlParameters always emits it, even when it is 0.
		/// </summary>
		[HiddenInput]
		[Display(Name="Sys Row Version")]
		public Int64 SysRowVersion { get; set; }
		

		#endregion
		
		#region Model Properties from other Tables
		
		#endregion
		
		#region Model properties with custom listing datasource
        #endregion

		#region "Model constants"
		
		public string _ModelName {
            get { return "DetainedSuspectAttachmentType"; }
        }
		
        public string _TableName {
            get { return "tbDetainedSuspectAttachmentType"; }
        }

        public string _SelectSQL {
            get { return "SELECT EntryID, DetainedSuspectAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM tbDetainedSuspectAttachmentType"; }
        }
        
		#endregion

		/// <summary>
		/// Brace characters become the words BracketOpen and BracketClose, and every lowercase
		/// "%2f" is removed. Parents are never included here.
		/// </summary>
		public override string ToString()
		{
			String _UrlParameters = this.ToStringUrlParameters(false)
				.Replace("{", "BracketOpen")
				.Replace("}", "BracketClose")
				.Replace("%2f", "");
			return _UrlParameters;
		}
		
		/// <summary>
		/// Applies the same brace shaping as ToString but forwards withParents. Uppercase "%2F" and
		/// square brackets are turned into pipebar words instead of being removed.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			String _UrlParameters = this.ToStringUrlParameters(withParents)
				.Replace("{", "BracketOpen")
				.Replace("}", "BracketClose")
				.Replace("%2F", "pipebar2")
				.Replace("]", "pipebar1")
				.Replace("[", "pipebar0");
			return _UrlParameters;
		}
		
		/// <summary>
		/// Each field adds either "&amp;Name=value" or, when unset, the bare text "null" with no
		/// ampersand, so the output always starts with "null" or "&amp;". Example: with EntryID 0,
		/// name "Id card", IsRequired true and nothing else set, the result is
		/// "null&amp;DetainedSuspectAttachmentTypeName=Id card&amp;IsRequired=True" followed by
		/// "nullnullnullnull&amp;IsDeleted=False&amp;SysRowVersion=0". Booleans print as True or
		/// False, and dates follow the current culture, because concatenation calls their ToString.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
        {
        	string strWithParents=(withParents ? "true" : "false");

            return ""
            	+ ""
				+ (EntryID < 1 ? "null" : "&EntryID=" + EntryID + "")
				+ (string.IsNullOrEmpty(DetainedSuspectAttachmentTypeName) ? "null" : "&DetainedSuspectAttachmentTypeName=" + DetainedSuspectAttachmentTypeName + "")
				+ "&IsRequired=" + IsRequired + ""
				+ (!CreatedBy.HasValue ? "null" : "&CreatedBy=" + CreatedBy + "")
				+ (!CreatedOn.HasValue ? "null" : "&CreatedOn=" + CreatedOn + "")
				+ (!UpdatedBy.HasValue ? "null" : "&UpdatedBy=" + UpdatedBy + "")
				+ (!UpdatedOn.HasValue ? "null" : "&UpdatedOn=" + UpdatedOn + "")
				+ "&IsDeleted=" + IsDeleted
				+ "&SysRowVersion=" + SysRowVersion
				+ "";
        }
		
		/// <summary>
		/// Returns the raw parameter text with no character replacement, unlike ToString.
		/// </summary>
		public string ToStringUrl()
		{
			String _UrlParameters = this.ToStringUrlParameters(false);
			return _UrlParameters;
		}

		public virtual async Task<ICollection<DetainedSuspectAttachment>> DetainedSuspectAttachmentAttachmentTypes(string sqlFilter="")
        {
		    return await Common.UsingStoredProcedure<DetainedSuspectAttachment>
				("dbo.rptMyGetData"
				 , "getDetainedSuspectAttachment"
				 , new[] {
					"@ModelName"
					, "EntryID"
					,"@SearchWhere"
					,"@OrderBy"
					,"@HasCount"
					,"@PageIndex"
					,"@PageSize"
					,"@TotalNumberOfRows"
					,"@TotalNumberOfPages"
					}
				 , new[] {
				  "DetainedSuspectAttachment"
				  , EntryID.ToString()
				  
				  ,sqlFilter
				  ,""
				  ,""
				  ,""
				  ,""
				  ,"0"
				  ,"0"
				  }
			    );
        }

        /// <summary>
        /// One value is shared by every caller and request. The getter is private, so outside code
        /// can only replace the value, not read it.
        /// </summary>
        public static string SysDataSP { set; private get; } = SqlMySysDataSP;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @ModelName=N'DetainedSuspectAttachmentType'"
                + ",@pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@PageIndex=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",@Pagesize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName=N'DetainedSuspectAttachmentType'"
                + ",@pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@PageIndex=-5,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName=N'DetainedSuspectAttachmentType'"
                + ",@pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@PageIndex=-6,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName=N'DetainedSuspectAttachmentType'"
                + ",@pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@PageIndex=-1,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName=N'DetainedSuspectAttachmentType'"
                + ",@pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@PageIndex=-2,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
