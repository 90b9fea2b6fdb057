/*
 * Maps one row of dbo.tbFilingServiceAttachmentType, with validation and display attributes for
 * MVC forms, and turns its own values into text in several shapes. ToStringUrlParameters builds a
 * query-string-like text, and ToString, ToStringJson and ToStringUrl reshape that same text by
 * plain character replacement. FilingServiceAttachmentAttachmentTypes loads child
 * FilingServiceAttachment rows by raw SQL keyed on EntryID. The static ALL and Row* methods only
 * build EXEC statements for the stored procedure held in the shared static _SysDataSP, adding the
 * session's user and session id. Callers must run those statements themselves.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web;
    using ErpWeb.Services.MyCode;
	using System.Web.Mvc;
	using System.Globalization;
    /// <summary>
    /// There are no comments for ErpWeb.Services.Models.tbFilingServiceAttachmentType in the schema.
    /// </summary>
	[Table("tbFilingServiceAttachmentType",Schema="dbo")]
	public class FilingServiceAttachmentType
	{
		public FilingServiceAttachmentType()
		{
		}
		/// <summary>
		/// Static, so one value serves every instance and every ALL/Row* call, and assigning
		/// SysDataSP changes the procedure for all later calls in the process.
		/// </summary>
		private static string _SysDataSP  = "Sys.spFilingServiceAttachmentTypeRWSS";
		/// <summary>
		/// Primary Key.
		/// </summary>
		[Key, RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; } // EntryID (Primary key)
		/// <summary>
		/// There are no comments for FilingServiceAttachmentTypeName in the schema.
		/// </summary>
        [Required, MaxLength(150)]
        [Display(Name="Filing Service Attachment Type Name")]
		public string FilingServiceAttachmentTypeName { get; set; } // FilingServiceAttachmentTypeName (length: 150)
		/// <summary>
		/// There are no comments for IsRequired in the schema.
		/// </summary>
		[Display(Name="Required?")]
		[Required]
		public bool IsRequired { get; set; } // IsRequired
		/// <summary>
		/// There are no comments for CreatedBy in the schema.
		/// </summary>
		[Display(Name="Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? CreatedBy { get; set; } // CreatedBy
		/// <summary>
		/// There are no comments for CreatedOn in the schema.
		/// </summary>
		[Display(Name="Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		public DateTime? CreatedOn { get; set; } // CreatedOn
		/// <summary>
		/// There are no comments for UpdatedBy in the schema.
		/// </summary>
		[Display(Name="Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy { get; set; } // UpdatedBy
		/// <summary>
		/// There are no comments for UpdatedOn in the schema.
		/// </summary>
		[Display(Name="Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		public DateTime? UpdatedOn { get; set; } // UpdatedOn
		/// <summary>
		/// There are no comments for IsDeleted in the schema.
		/// </summary>
		[Required]
		[Display(Name="Deleted?")]
		public bool IsDeleted { get; set; } // IsDeleted
		/// <summary>
		/// There are no comments for SysRowVersion in the schema.
		/// </summary>
		[Display(Name="Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; } // SysRowVersion
		public string _ModelName {get{return "FilingServiceAttachmentType";}}
		public string _TableName {get{return "tbFilingServiceAttachmentType";} }
		public string _SelectSQL {get{return "SELECT * FROM dbo.tbFilingServiceAttachmentType";}}
	   public override string ToString()
        {
           // Example: EntryID 5, name Letter, IsRequired true, no nullable values set, IsDeleted
           // false, SysRowVersion 0 gives
           // "?,EntryID:5,FilingServiceAttachmentTypeName:Letter,IsRequired:True,IsDeleted:False,SysRowVersion:0".
           // The leading "?" stays, and any '&', '=' or '"' inside the name is replaced as well.
           return this.ToStringUrlParameters(false).Replace("&",",").Replace("=", ":" ).Replace("\"","");
        }
		public string ToStringJson(bool withParents=true)
        {
           // Gives the same shape as ToString, except that any '{' or '}' within the values is
           // turned into "[{" or "}]", since the parameter text adds no braces of its own.
           return this.ToStringUrlParameters(withParents).Replace("&",",").Replace("=", ":" ).Replace("\"","").Replace("{","[{").Replace("}","}]");
        }
		public string ToStringUrlParameters(bool withParents=false)
        {
            // Every segment begins with '&', so the text always starts "?&". EntryID is left out
            // below 1, for example 0 on a row not yet saved. The name is left out when null or
            // empty, and is otherwise wrapped in double quotes with no URL encoding. The two bools
            // and SysRowVersion are always present. Dates use the current culture's
            // DateTime.ToString.
            return "?"
			+ ((EntryID >= 1) ? "&EntryID=" + EntryID.ToString() + "" : "")
			+ ((string.IsNullOrEmpty(FilingServiceAttachmentTypeName)) ? "" : "&FilingServiceAttachmentTypeName=\"" + FilingServiceAttachmentTypeName + "\"")
			+ "&IsRequired=" + IsRequired.ToString() + ""
			+ ((!CreatedBy.HasValue) ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
			+ ((!CreatedOn.HasValue) ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
			+ ((!UpdatedBy.HasValue) ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
			+ ((!UpdatedOn.HasValue) ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
			+ "&IsDeleted=" + IsDeleted.ToString() + ""
			+ "&SysRowVersion=" + SysRowVersion.ToString() + ""
			+ "";
        }
		public string ToStringUrl()
        {
            // Removes every '?' and '&', including any inside the name, so the pairs run together,
            // for example "EntryID=5IsRequired=True...".
            return this.ToStringUrlParameters(false).Replace("?","").Replace("&","");
        }

		// FilingServiceAttachment_IB_EntryID
		/// <summary>
		/// Query SelfMeta.tbFilingServiceAttachment by EntryID.
		/// </summary>
		/// <param name="sqlFilter">
		/// Additional filters if needed. Filters are spt.AND connected.
		/// Filter can contain join onto other tables for existance checks and NEVER AS FREE SQL DIRECT ENTRY FROM USER.
		/// Always call OtherModelName_Search() for data from form post.
		/// All schema tables can referenced by schemaName.{tableName}.
		/// Start by a WHERE clause e.g "WHERE Project.CreatedBy={0}" or
		/// Start by a JOIN, join always starts from primary table e.g. "JOIN SchemaName.JoinToTable ON JoinToTable.ColumnName={0}.EntryID WHERE SchemaName.JoinToTable.ColumnName>22"</param>
		/// <returns>List of SelfMeta.FilingServiceAttachment</returns>
		/// <remarks>
		/// This is a Multiple Record Query.
		/// Model Parameter <b>FilingServiceAttachmentTypeID</b> is used(pertaining to SelfMeta.tbFilingServiceAttachmentType.EntryID).
		/// Columns required for this relationship <i>Select EntryID from SelfMeta.tbFilingServiceAttachmentType</i>.
		/// Model columns required for this relationship <i>Select EntryID from SelfMeta.tbFilingServiceAttachment where FilingServiceAttachmentTypeID = @EntryID</i>.
		/// To execute <b>_SelectSQL</b> is appended with all necessary information BEFORE "WHERE".
		/// </remarks>
        public virtual async Task<ICollection<FilingServiceAttachment>> FilingServiceAttachmentAttachmentTypes(string sqlFilter = "")
        {
	        // The context is disposed when the using block ends, and ToListAsync has already
	        // materialized the rows by then.
	        using (DB.SelfMeta context = new DB.SelfMeta())
	        {
	            // Relationship. tbFilingServiceAttachment_FilingServiceAttachment_ID. Many records as children. Order using Key.
				string _SQL = "SELECT * from SelfMeta.tbFilingServiceAttachment FilingServiceAttachment_ID" +
							" WHERE (1 = 1) AND FilingServiceAttachment_ID.AttachmentType = " + EntryID.ToString(CultureInfo.InvariantCulture) + " ";
			   	// sqlFilter is appended exactly as given after a trailing space. With EntryID 7
			   	// and the default empty filter, the statement ends "WHERE (1 = 1) AND
			   	// FilingServiceAttachment_ID.AttachmentType = 7 ".
			   	var FilingServiceAttachmentAttachmentTypes = await context.Database.SqlQuery<ErpWeb.Services.Models.FilingServiceAttachment>(_SQL + sqlFilter).ToListAsync();
			   	return FilingServiceAttachmentAttachmentTypes;
	        }
		}
		/// <summary>
		/// The getter is private, so outside code can only replace the procedure name and never
		/// read it, while ALL and the Row* methods read it here.
		/// </summary>
		public static string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			// Returns statement text only and executes nothing. pageNo 2 and pageSize 25 give "...
			// , @pageNo=2 , @pageSize=25". Invariant culture keeps the digits free of locale
			// formatting.
			return  "EXEC "+SysDataSP+" @requestEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " ,@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  " , @search= " + Utils.valNull(@search) + " , @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + " , @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + ""; 
		} 
		public static string RowFirst(int id, string search="")
		{
			return  "EXEC "+SysDataSP+" @requestEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " ,@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  " , @search= " + Utils.valNull(@search) + " , @id=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		public static string RowLast(int id, string search="")
		{
			return  "EXEC "+SysDataSP+" @requestEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " ,@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  " , @search= " + Utils.valNull(@search) + " , @idFilterOn=-1 , @id=" + id.ToString(CultureInfo.InvariantCulture) + ""; 
		}
		public static string RowPrevious(int id, string search="")
		{
			return  "EXEC "+SysDataSP+" @requestEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " ,@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  " , @search= " + Utils.valNull(@search) + " , @idFilterOn=0 , @id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search="")
		{
			return  "EXEC "+SysDataSP+" @requestEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " ,@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  " , @search= " + Utils.valNull(@search) + " , @idFilterOn=1 , @id=" + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
