/*
 * Maps the dbo.tbStudentExitMode table to an entity with validation and display metadata, turns
 * its field values into query-string-like text, and builds text commands that call a configurable
 * stored procedure for paged lists and first, last, previous and next row moves.
 * ToStringUrlParameters is the one source for every text form; the other ToString methods only
 * rewrite its separators. All command builders read one static procedure name, so setting
 * SysDataSP changes every later call in the process. Each command also embeds the current user and
 * session values, read at the moment it is built.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbStudentExitMode", Schema = "dbo")]
    public class StudentExitMode
    {
        #region Properties
        /// <summary>
        /// Identity key set by the database, so an unsaved instance holds 0, which
        /// ToStringUrlParameters leaves out.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), Key]
        public int EntryID { get; set; }

        [Display(Name = "Exit Mode Name")]
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string ExitModeName { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes editor templates emit this as a hidden field, so the value goes out
        /// with the form and comes back on post.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }


        public string _ModelName => "StudentExitMode";
        public string _TableName => "tbStudentExitMode";
        /// <summary>
        /// Selects every column of the table with no filter or ordering.
        /// </summary>
        public string _SelectSQL => @"Select
  [tbStudentExitMode].*
FROM tbStudentExitMode 
 
";

/// <summary>
/// With EntryID 3, ExitModeName "Transfer", nulls elsewhere, IsDeleted false and SysRowVersion 7,
/// this gives "EntryID:3,ExitModeName:Transfer,IsDeleted:False,SysRowVersion:7". The replacements
/// also change any "=", "&amp;" or "?" inside the values.
/// </summary>
public override string ToString()
            {
                return ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace("?", "");
            }

		/// <summary>
		/// Same rewrite as ToString, but with ", " between fields, "%20" turned back into spaces
		/// and the listed escape sequence removed.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ", ").Replace("EntryID", "EntryID").Replace("%20", " ").Replace("%e2%80%ad", "");
		}

		/// <summary>
		/// Null or empty fields and EntryID below 1 are skipped. IsDeleted and SysRowVersion are
		/// always written last, with no trailing "&amp;", e.g.
		/// "?EntryID=3&amp;ExitModeName=Transfer&amp;IsDeleted=False&amp;SysRowVersion=7".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
			(EntryID >= 1 ? "EntryID=" + EntryID + "&" : "")
			+ (string.IsNullOrEmpty(ExitModeName) ? "" :  "ExitModeName=" + ExitModeName + "&")
			+ (!CreatedBy.HasValue ? "" :  "CreatedBy=" + CreatedBy + "&")
			+ (!CreatedOn.HasValue ? "" :  "CreatedOn=" + CreatedOn + "&")
			+ (!UpdatedBy.HasValue ? "" :  "UpdatedBy=" + UpdatedBy + "&")
			+ (!UpdatedOn.HasValue ? "" :  "UpdatedOn=" + UpdatedOn + "&")
			+ "IsDeleted=" + IsDeleted + "&"
			+ "SysRowVersion=" + SysRowVersion
			+"";
		}
		public string ToStringUrl()
		{
			// Removing "&" with nothing in its place runs the pairs together, e.g.
			// "EntryID=3ExitModeName=Transfer...".
			return ToStringUrlParameters().Replace("?", "").Replace("%e2%80%ad", "").Replace("&", "");
		}


		#endregion Properties

		#region SP
		/// <summary>
		/// Static, so one value is shared by all instances and requests until SysDataSP is set
		/// again.
		/// </summary>
		static string _SysDataSP = Sessions.DefaultSysDataSP;

		public static string SysDataSP
		{
			// Only code inside this class can read the name; outside code can only assign it.
			private get { return _SysDataSP; }
			set {_SysDataSP = value; }
		}

		/// <summary>
		/// Page number and size are formatted with the invariant culture, so pageNo 2 and pageSize
		/// 25 always end the command as ", 2, 25". The search text goes through valNull before it
		/// is inserted.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " 'RptDataPaged', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext differ only in the action name passed first;
		/// id is always the last argument.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'RptDataFirst', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'RptDataLast', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'RptDataPrevious', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'RptDataNext', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion SP

	}

}
