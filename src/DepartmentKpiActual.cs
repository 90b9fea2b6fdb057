/*
 * Maps one row of tbDepartmentKpiActual, a quantity recorded on a date against a department KPI,
 * with validation and display attributes for MVC forms. ToStringUrlParameters is the base
 * serializer, and ToString, ToStringJson and ToStringUrl each apply character replacements to its
 * output. The parent DepartmentKpi is fetched through DTO.DepartmentKpi_X on first read and then
 * cached in a private field. The static builders at the end produce stored-procedure request
 * strings that name SysDataSP, a static value shared by every caller.
 */
using System.Linq;
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework maps the class to dbo.tbDepartmentKpiActual, and _TableName and _SelectSQL
    /// repeat the table name as plain strings, so a rename must touch all three.
    /// </summary>
    [Table("tbDepartmentKpiActual", Schema = "dbo")]
    public class DepartmentKpiActual
    {
        public DepartmentKpiActual()
        {
        }

        /// <summary>
        /// Identity key assigned by the database; ToStringUrlParameters treats any value below 1 as
        /// unsaved and writes NULL.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        /// <summary>
        /// Required foreign key paired with the DepartmentKpiDepartmentKpiFK navigation below; a
        /// value below 1 makes that navigation return null and makes ToStringUrlParameters leave
        /// the field out entirely.
        /// </summary>
        [Required]
        [Display(Name = "Department Kpi")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("DepartmentKpiDepartmentKpiFK")]
        public int DepartmentKpiFK
		{
			get;set;
		}
		/// <summary>
		/// Nullable, so the regular expression only runs when a value is supplied; a null quantity
		/// serializes as NULL.
		/// </summary>
		[Display(Name = "Actual Quantity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActualQuantity { get; set; }
        [Required]
        [Display(Name = "Actual Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime ActualDate { get; set; }
        [MaxLength(500)]
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden input so the value survives a form round trip; it is serialized as
        /// a plain number.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Constant read-only strings; _SelectSQL returns every column of every row, including rows
        /// flagged IsDeleted.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "DepartmentKpiActual";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbDepartmentKpiActual";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT tbDepartmentKpiActual.* FROM tbDepartmentKpiActual";
            }
        }

        /// <summary>
        /// Flattens the base string without parents: double quotes become single quotes,
        /// backslashes become '{' and every comma is removed, so commas inside Notes or SysRef
        /// vanish too.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"""", "'").Replace(@"\", "{").Replace(@",", "");
        }
        /// <summary>
        /// Defaults withParents to true, so it reads DepartmentKpiDepartmentKpiFK and may trigger
        /// the DTO lookup. The replacements run in order: quotes to single quotes, backslashes to
        /// '{', each colon to a quoted colon, then the parentheses around a nested parent to quoted
        /// braces.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"""", "'").Replace(@"\", "{").Replace(@":", @""":""").Replace("(", @""":""{").Replace(")", @"}""");
        }
        /// <summary>
        /// Each field is written as "Name":"value followed by a comma, with no closing quote, so
        /// EntryID 5 gives "EntryID":"5,. Null values and empty strings become the text NULL. With
        /// withParents true, the parent's own string, built with the same flag, is nested in
        /// parentheses, and if the lookup finds no row the nested call throws
        /// NullReferenceException. DateTime values use the current culture's default format, not
        /// the dd-MMM-yyyy display format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"{"
                + (this.EntryID >= 1 ? @"""EntryID"":""" + this.EntryID + @"," : @"""EntryID"":""NULL,")
                + (this.DepartmentKpiFK < 1 ? "" : withParents ? @"""DepartmentKpiFK"":""(" + this.DepartmentKpiDepartmentKpiFK.ToStringUrlParameters(withParents) + @")," : @"""DepartmentKpiFK"":""" + this.DepartmentKpiFK + @",")
                + @"""ActualQuantity"":""" + (this.ActualQuantity == null ? "NULL" : this.ActualQuantity) + @","
                + @"""ActualDate"":""" + this.ActualDate + @","
                + @"""Notes"":""" + (string.IsNullOrEmpty(this.Notes) ? "NULL" : this.Notes) + @","
                + @"""CreatedBy"":""" + (this.CreatedBy == null ? "NULL" : this.CreatedBy) + @","
                + @"""CreatedOn"":""" + (this.CreatedOn == null ? "NULL" : this.CreatedOn) + @","
                + @"""UpdatedBy"":""" + (this.UpdatedBy == null ? "NULL" : this.UpdatedBy) + @","
                + @"""UpdatedOn"":""" + (this.UpdatedOn == null ? "NULL" : this.UpdatedOn) + @","
                + @"""IsDeleted"":""" + this.IsDeleted + @","
                + @"""SysRowVersion"":""" + this.SysRowVersion + @","
                + @"""SysRef"":""" + (string.IsNullOrEmpty(this.SysRef) ? "NULL" : this.SysRef) + @","
            + @"}";
        }
        /// <summary>
        /// Strips braces and commas from the base string, leaving the quoted name/value pairs run
        /// together; parents are never included.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"{", "").Replace(@"}", "").Replace(@",", "");
        }

        /// <summary>
        /// Parent cache, filled on the first successful lookup and never cleared, so it keeps the
        /// old parent if DepartmentKpiFK is changed later.
        /// </summary>
        private DepartmentKpi _DepartmentKpiDepartmentKpiFK;

        [ForeignKey("DepartmentKpiFK")]
        [InverseProperty("DepartmentKpiActualDepartmentKpiFKs")]
        public virtual DepartmentKpi DepartmentKpiDepartmentKpiFK
        {
			get
			{
				if (this.DepartmentKpiFK >= 1)
				{
					// Queries with a JSON filter on the parent's EntryID and keeps the first
					// match; when none is found the field stays null and the next read queries
					// again.
					return _DepartmentKpiDepartmentKpiFK ?? (_DepartmentKpiDepartmentKpiFK = DTO.DepartmentKpi_X("{\"EntryID\":" + this.DepartmentKpiFK + "}").FirstOrDefault());
				}
				else return null;
			}
		} 

        #region DBUTIL Functions
        private static string _SysDataSP = "data_DepartmentKpiActual";

        /// <summary>
        /// Static, so a value set here applies to every later call of ALL and the Row methods in
        /// the process; the getter is private, so outside code can replace the name but not read
        /// it.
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

        /// <summary>
        /// Values go in this order: user id, session id, the model name, the search value through
        /// valNull, page number and page size, with numbers in the invariant culture. The text
        /// stops after the page size without closing the array or the object.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"{""SPName"":""" + SysDataSP + @""" ,""V"": [" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @", ""DepartmentKpiActual"", " + MyCode.Utils.valNull(search) + @", "+ pageNo.ToString(CultureInfo.InvariantCulture) + @", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The four Row methods share one layout: after the search value come a 0 in the page slot,
        /// a letter matching the method name (F, L, P or N) and the reference id, so RowNext(42)
        /// ends with 0, "N", 42.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @"{""SPName"":""" + SysDataSP + @""" ,""V"": [" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @", ""DepartmentKpiActual"", " + MyCode.Utils.valNull(search) + @", 0, ""F"", "+ id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"{""SPName"":""" + SysDataSP + @""" ,""V"": [" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @", ""DepartmentKpiActual"", " + MyCode.Utils.valNull(search) + @", 0, ""L"", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"{""SPName"":""" + SysDataSP + @""" ,""V"": [" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @", ""DepartmentKpiActual"", " + MyCode.Utils.valNull(search) + @", 0, ""P"", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"{""SPName"":""" + SysDataSP + @""" ,""V"": [" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @", ""DepartmentKpiActual"", " + MyCode.Utils.valNull(search) + @", 0, ""N"", " + id.ToString(CultureInfo.InvariantCulture);

        }
        #endregion
    }
}
