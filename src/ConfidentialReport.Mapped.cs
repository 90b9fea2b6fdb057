/*
 * Maps the tbConfidentialReport table. It turns a row into several text forms, lazily loads the
 * parent type and the child attachments through DTO queries, and builds exec strings that page
 * through or step between rows via a stored procedure. ToStringUrlParameters is the single
 * serializer; ToString, ToStringJson and ToStringUrl only rewrite its separators. The ALL and Row*
 * builders share the static SysDataSP name and put the session's user and session ids into a JSON
 * parameter block.
 */
using System.Linq;
using System;
using System.Web;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Linq.Expressions;

using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	[Table("tbConfidentialReport", Schema = "dbo")]
	public partial class ConfidentialReport
	{
		public ConfidentialReport()
		{
		}

        /// <summary>
        /// Static, so a change made through SysDataSP affects every command built afterwards, by
        /// any instance or thread.
        /// </summary>
        private static string _sysDataSP = "spApi_DTO_ConfidentialReport";

		[Display(Name="Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public int EntryID { get; set; }
		
		/// <summary>
		/// The ForeignKey attribute names the navigation property below, which loads the row whose
		/// EntryID equals this value.
		/// </summary>
		[Display(Name="Type Of Confidential Report")]
		[ForeignKey("TypeOfConfidentialReportTypeOfConfidentialReportFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]public int TypeOfConfidentialReportFK { get; set; }
		[Display(Name="Report Date")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]public System.DateTime ReportDate { get; set; }
		[Display(Name="Report Details")]
		[DataType(DataType.MultilineText), AllowHtml, MaxLength(2000)]
		[Required]public string ReportDetails { get; set; }
		[Display(Name="ip Address")]
		[MaxLength(50)]public string ipAddress { get; set; }

		[Display(Name="Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public int? CreatedBy { get; set; }
		[Display(Name="Created On")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		[Display(Name="Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public int? UpdatedBy { get; set; }
		[Display(Name="Updated On")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }
		[Display(Name="Deleted?")]
		[Required]public bool IsDeleted { get; set; }
		[Display(Name="Sys Row Version")]
		[HiddenInput]public long SysRowVersion { get; set; }
		[Display(Name="Sys Ref")]
		[MaxLength(150)]public string SysRef { get; set; }


        /// <summary>
        /// Fixed metadata strings: the display name, the table name and a select of every column.
        /// </summary>
        public string _ModelName { get { return "Confidential Report";}}
		public string _TableName { get { return "tbConfidentialReport";}}
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbConfidentialReport";}}
        



		/// <summary>
		/// Gives the same pairs as ToStringUrlParameters without parents, separated by commas, e.g.
		/// "EntryID=5,ReportDate=...,".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("&", ",")
				.Replace("&", "");
		}


		/// <summary>
		/// Turns the pair list into a loose JSON-like body. Pairs are split by commas, '=' becomes
		/// ':' and single quotes around text are dropped; "%27" is then turned back into a quote.
		/// So "ReportDetails='a'&amp;" yields "ReportDetails:a,". With withParents true, the parent
		/// type is inlined through its own serializer.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
		    return ToStringUrlParameters(withParents)
				.Replace("&", ",")
				.Replace("'", "")
				.Replace("%27", "'")
				.Replace("=", ":");
		}


		/// <summary>
		/// Emits name=value pairs, each ending in '&amp;'. Ids below 1 are left out, empty strings
		/// and missing values are written as =Null, and text and nullable dates are wrapped in
		/// single quotes. An empty SysRef ends the string with "SysRef=Null" and no trailing
		/// '&amp;'. Example: EntryID 7 with TypeOfConfidentialReportFK 2 starts
		/// "EntryID=7&amp;TypeOfConfidentialReportFK=2&amp;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"" +
				(EntryID < 1 ? "" : "EntryID" + "=" + EntryID.ToString() + "&") + 
				(TypeOfConfidentialReportFK < 1 ? "" : withParents ? "TypeOfConfidentialReportTypeOfConfidentialReportFK" + "=" + TypeOfConfidentialReportTypeOfConfidentialReportFK.ToStringUrlParameters(withParents) + "&" : "TypeOfConfidentialReportFK" + "=" + TypeOfConfidentialReportFK.ToString() + "&") + 
				"ReportDate" + "=" + ReportDate.ToString() + "&" +
				(string.IsNullOrEmpty(ReportDetails) ? "ReportDetails" + "=Null&" : "ReportDetails" + "='" + ReportDetails + "'&") +
				(string.IsNullOrEmpty(ipAddress) ? "ipAddress" + "=Null&" : "ipAddress" + "='" + ipAddress + "'&") +
				(!CreatedBy.HasValue ? "CreatedBy" + "=Null&" : "CreatedBy" + "=" + CreatedBy.ToString() + "&") +
				(!CreatedOn.HasValue ? "CreatedOn" + "=Null&" : "CreatedOn" + "='" + CreatedOn.ToString() + "'&") +
				(!UpdatedBy.HasValue ? "UpdatedBy" + "=Null&" : "UpdatedBy" + "=" + UpdatedBy.ToString() + "&") +
				(!UpdatedOn.HasValue ? "UpdatedOn" + "=Null&" : "UpdatedOn" + "='" + UpdatedOn.ToString() + "'&") +
				"IsDeleted" + "=" + IsDeleted.ToString() + "&" +
				"SysRowVersion" + "=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "SysRef" + "=Null" : "SysRef" + "='" + SysRef + "'&") +
				"";
		}


        /// <summary>
        /// Removes every ampersand, so the pairs run together with no separator.
        /// </summary>
        public string ToStringUrl()
        {
			return ToStringUrlParameters().Replace("&", "");
        }


		/// <summary>
		/// sqlFilter is appended directly after the FK condition with no separator, so it must
		/// start with its own " AND ..." or " ORDER BY ...". The default empty filter returns every
		/// attachment of this report.
		/// </summary>
		public virtual async Task< ICollection<ConfidentialReportAttachment> > ConfidentialReportAttachmentConfidentialReportFKs (string sqlFilter = "")
		{
			List<ConfidentialReportAttachment> recordsList = DTO.ConfidentialReportAttachment_X("SELECT * FROM tbConfidentialReportAttachment WHERE ConfidentialReportFK=" + EntryID + sqlFilter);

			return recordsList;
		}


		[ForeignKey("TypeOfConfidentialReportFK")]
		[InverseProperty("ConfidentialReportTypeOfConfidentialReportFKs")]
		public virtual TypeOfConfidentialReport TypeOfConfidentialReportTypeOfConfidentialReportFK
		{
			// Loads on first read when the FK is at least 1 and caches the first match in the
			// backing field. Later reads return the cached object without querying again. An FK
			// below 1 always yields null.
			get
			{
				if (TypeOfConfidentialReportFK >= 1)
					return _TypeOfConfidentialReportTypeOfConfidentialReportFK ?? (_TypeOfConfidentialReportTypeOfConfidentialReportFK = DTO.TypeOfConfidentialReport_X("EntryID" + "=" + TypeOfConfidentialReportFK.ToString()).FirstOrDefault());
				else
					return null;
			}
		}private TypeOfConfidentialReport _TypeOfConfidentialReportTypeOfConfidentialReportFK = null;


        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read
        /// it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }


        /// <summary>
        /// The JSON sits inside a single-quoted SQL literal. search passes through
        /// Utils.ReplaceQuote first, and the page values use the invariant culture, so pageNo 2 and
        /// pageSize 25 end the text with "\"pageNo\":2,\"pageSize\":25}'".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @executeType='FILTER_PAGINATED', @sqlParamsJSON='{" +
                "\"jwtUserID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\""
                + ",\"jwt\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
                ",\"search\":\"" + Utils.ReplaceQuote(search) + "\"" +
                ",\"pageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",\"pageSize\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }


        /// <summary>
        /// Requests a single record by sending filterToOneRecordId in place of the paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @executeType='FILTER_PAGINATED', @sqlParamsJSON='{" +
                    "\"jwtUserID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\""
                    + ",\"jwt\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
                    ",\"search\":\"" + Utils.ReplaceQuote(search) + "\"" +
                    ",\"filterToOneRecordId\":\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
        }


        /// <summary>
        /// Builds the same command as RowFirst for the given id and search.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @executeType='FILTER_PAGINATED', @sqlParamsJSON='{" +
                    "\"jwtUserID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\""
                    + ",\"jwt\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
                    ",\"search\":\"" + Utils.ReplaceQuote(search) + "\"" +
                    ",\"filterToOneRecordId\":\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
        }


        /// <summary>
        /// Sends the id as currentRecordId rather than as filterToOneRecordId.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @executeType='FILTER_PAGINATED', @sqlParamsJSON='{" +
                    "\"jwtUserID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\""
                    + ",\"jwt\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
                    ",\"search\":\"" + Utils.ReplaceQuote(search) + "\"" +
                    ",\"currentRecordId\":\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
        }


        /// <summary>
        /// Builds the same command as RowPrevious for the given id and search.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @executeType='FILTER_PAGINATED', @sqlParamsJSON='{" +
                    "\"jwtUserID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\""
                    + ",\"jwt\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
                    ",\"search\":\"" + Utils.ReplaceQuote(search) + "\"" +
                    ",\"currentRecordId\":\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
        }
    }
}
