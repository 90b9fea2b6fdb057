/*
 * Maps a row of dbo.tbMissingItemReportAttachmentType to a model with validation and display
 * attributes, and builds the SQL text used to read it. The instance side supplies a plain SELECT
 * over all columns, several flat string renderings of the current values, and a lookup of the
 * MissingItemReportAttachment rows whose AttachmentType matches this row's EntryID. The static
 * side builds EXEC calls to sp_tbMissingItemReportAttachmentType_ALL, both for paging and for
 * stepping from one record to another. Each of these calls reads the user and session ids from the
 * current session when it is built, and all of them share the static SysDataSP value. Only the
 * attachment lookup runs SQL, by awaiting DTO; the other methods return text for a caller to
 * execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// This object represents the properties and methods of a MissingItemReportAttachmentType.
	/// </summary>
	[Table("tbMissingItemReportAttachmentType", Schema = "dbo")]
	public  class MissingItemReportAttachmentType
	{
        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Default constructor.
        /// </summary>
        public MissingItemReportAttachmentType()
		{
		}
        //----------------------------------------------------------------------------------------------------
        //Database Table Columns
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        public int EntryID { get; set; }


        /// <summary>
        /// The name is both Required and capped at 150 characters; because it starts as null, a
        /// freshly constructed object fails Required validation until a name is assigned.
        /// </summary>
        [Display(Name = "Missing Item Report Attachment Type Name")]
        [MaxLength(150)]
        [Required]
        public string MissingItemReportAttachmentTypeName { get; set; } = null;


        /// <summary>
        /// Defaults to false, so an object built without setting it renders IsRequired=False in the
        /// string forms below.
        /// </summary>
        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; } = false;


        /// <summary>
        /// The four audit fields are nullable and start as null; the string renderings leave out
        /// each one while it has no value rather than writing an empty pair.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; } = null;


        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit fields because of ApplyFormatInEditMode, so
        /// any time of day in the value is not shown there.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; } = null;


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; } = null;


        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; } = null;


        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } = false;


        /// <summary>
        /// HiddenInput makes MVC render this as a hidden field, so the value read with the row
        /// travels through an edit form and back with the posted object.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = 0;

        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Friendly Name for this object model.
        /// </summary>
        public string _ModelName
		{ get { return "Missing Item Report Attachment Type"; } }


		/// <summary>
		/// Name of the database table that data is retrieved from or added/updated in.
		/// </summary>
		public string _TableName
		{ get { return "tbMissingItemReportAttachmentType"; } }


		/// <summary>
		/// Returns only the SELECT and FROM, with the table aliased as
		/// [_tbMissingItemReportAttachmentType] and no WHERE clause, so any condition a caller
		/// appends must use that alias; the column order follows the properties above.
		/// </summary>
		public string _SelectSQL
		{
			get
			{
				string sql = ""
					+ "\r\n" + "SELECT "
					+ "\r\n" + "    [_tbMissingItemReportAttachmentType].[EntryID], "
					+ "\r\n" + "    [_tbMissingItemReportAttachmentType].[MissingItemReportAttachmentTypeName], "
					+ "\r\n" + "    [_tbMissingItemReportAttachmentType].[IsRequired], "
					+ "\r\n" + "    [_tbMissingItemReportAttachmentType].[CreatedBy], "
					+ "\r\n" + "    [_tbMissingItemReportAttachmentType].[CreatedOn], "
					+ "\r\n" + "    [_tbMissingItemReportAttachmentType].[UpdatedBy], "
					+ "\r\n" + "    [_tbMissingItemReportAttachmentType].[UpdatedOn], "
					+ "\r\n" + "    [_tbMissingItemReportAttachmentType].[IsDeleted], "
					+ "\r\n" + "    [_tbMissingItemReportAttachmentType].[SysRowVersion] "
					+ "\r\n" + "FROM [dbo].[tbMissingItemReportAttachmentType] [_tbMissingItemReportAttachmentType] "
					;

				return sql;
			}
		}


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Returns a string representation of the object in a simple delimited/concatenated string format for the entire object.
        /// </summary>
        /// <returns>A string representation of the object.</returns>
        public override string ToString()
        {
            // Example: EntryID 5, name Photo, IsRequired false, no audit values, IsDeleted false
            // and SysRowVersion 3 give
            // EntryID!5~MissingItemReportAttachmentTypeName!Photo~IsRequired!False~IsDeleted!False~SysRowVersion!3~
            // once & becomes ~, = becomes ! and the leading ? is dropped.
            return this.ToStringUrlParameters(false).Replace("&", "~").Replace("=", "!").Replace("?", "");
        }

        /// <summary>
        /// Returns a JSON string representation of the object in a simple delimited/concatenated string format for the entire object.
        /// </summary>
        /// <param name="withParents">Optional : whether to include all sub table data</param>
        /// <returns>A string representation of the JSON object.</returns>
        public string ToStringJson(bool withParents = true)
        {
            // Makes the same & and = swaps as ToString but keeps the leading ?, turns double
            // quotes into backticks and doubles backslashes; the backspace replacement runs after
            // the doubling, so the backslashes it adds are not doubled again.
            return this.ToStringUrlParameters(withParents).Replace("&", "~").Replace("=", "!").Replace("\"", "`").Replace(@"\", @"\\").Replace("\b", @"\\b");
        }

        /// <summary>
        /// Returns a string representation of the object in an HTTP URL query string name/value pair format for the entire object.
        /// </summary>
        /// <returns>A string representation of the object.</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string returnString = "";

            // Each pair ends with &. The EntryID pair is left out when EntryID is below 1, as with
            // 0 on an unsaved object, and so is each audit pair with no value. Booleans render as
            // True or False, and dates use the current culture's DateTime text.
            returnString += "?"
                + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
                +
                "MissingItemReportAttachmentTypeName="
                    + (!string.IsNullOrEmpty(this.MissingItemReportAttachmentTypeName) ? this.MissingItemReportAttachmentTypeName : "") + "&" +
                "IsRequired=" + this.IsRequired + "&"
                + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
                + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
                + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
                + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
                +
                "IsDeleted=" + this.IsDeleted + "&" +
                "SysRowVersion=" + this.SysRowVersion + "" +
                "";

            // SysRowVersion is written inside the expression without a trailing &, so appending
            // one here makes every pair, including the last, end with the separator.
            return returnString + "&";
        }

        /// <summary>
        /// Returns a string representation of the object in an HTTP URL query string name/value pair format for the entire object.
        /// </summary>
        /// <returns>A string representation of the object.</returns>
        public string ToStringUrl()
        {
            // Removes ? and every &, leaving the pairs run together with no separator, as in
            // EntryID=5MissingItemReportAttachmentTypeName=Photo; &amp; is removed first so that
            // its letters do not remain once the bare & characters go.
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&amp;", "").Replace("&", "");
        }

        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves all MissingItemReportAttachment for this object.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<MissingItemReportAttachment>> MissingItemReportAttachmentAttachmentTypes(string sqlFilter = "")
		{
            // Builds on the attachment model's own SELECT and matches its AttachmentType column to
            // this row's EntryID; an unsaved object with EntryID 0 compares against 0.
            string sql = new MissingItemReportAttachment()._SelectSQL
                + @" WHERE [tbMissingItemReportAttachment].[AttachmentType] = " + this.EntryID + " ";

            if (!String.IsNullOrEmpty(sqlFilter))
            {
                // The filter is wrapped in parentheses so that an OR inside it stays bound to the
                // AttachmentType condition: with EntryID 7 and the filter a OR b, the query ends
                // with = 7 AND ( a OR b ).
                sql += " \r\n AND ( " + sqlFilter + " ) \r\n";
            }

            // This is the only place in the class that runs SQL; the list that comes back is
            // returned as the ICollection result.
            System.Collections.Generic.List<MissingItemReportAttachment> rows = await DTO.MissingItemReportAttachment(sql);

            return rows;
        }
        //----------------------------------------------------------------------------------------------------

        public static string SysDataSP { private get; set; } = "[dbo].[sp_get_dropdown_data]";


        //--------------------------------------------------------------------------------

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // SysDataSP is static, so setting it changes the first argument of every later ALL and
            // Row* string for all callers; it is placed inside single quotes exactly as set. The
            // user and session ids are read from the session when the string is built, and the
            // page number and page size are formatted with the invariant culture.
            return @"EXEC [dbo].[sp_tbMissingItemReportAttachmentType_ALL] '" + SysDataSP + @"'
                , " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                , " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                , " + ErpWeb.Services.MyCode.Utils.valNull(search) + @"
                , " + pageNo.ToString(CultureInfo.InvariantCulture) + @"
                , " + pageSize.ToString(CultureInfo.InvariantCulture);
        }//--------------------------------------------------------------------------------

        /// <summary>
        /// Passes the same first four arguments as ALL, but puts the constant -1 where ALL puts the
        /// page number and the record id where ALL puts the page size.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC [dbo].[sp_tbMissingItemReportAttachmentType_ALL] '" + SysDataSP + @"'
                , " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                , " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                , " + ErpWeb.Services.MyCode.Utils.valNull(search) + @"
                , -1 , " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }//--------------------------------------------------------------------------------

        /// <summary>
        /// Identical to RowFirst except that the constant is -2.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC [dbo].[sp_tbMissingItemReportAttachmentType_ALL] '" + SysDataSP + @"'
                , " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                , " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                , " + ErpWeb.Services.MyCode.Utils.valNull(search) + @"
                , -2 , " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }//--------------------------------------------------------------------------------

        /// <summary>
        /// Identical to RowFirst except that the constant is -3.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC [dbo].[sp_tbMissingItemReportAttachmentType_ALL] '" + SysDataSP + @"'
                , " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                , " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                , " + ErpWeb.Services.MyCode.Utils.valNull(search) + @"
                , -3 , " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }//--------------------------------------------------------------------------------

        /// <summary>
        /// Identical to RowFirst except that the constant is -4; like the other Row* methods, it
        /// only builds the EXEC text.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC [dbo].[sp_tbMissingItemReportAttachmentType_ALL] '" + SysDataSP + @"'
                , " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                , " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                , " + ErpWeb.Services.MyCode.Utils.valNull(search) + @"
                , -4 , " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        //--------------------------------------------------------------------------------
    }
}//Namespace
