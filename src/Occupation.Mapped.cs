/*
 * Describes one row of the occupation table for Entity Framework and MVC forms, with validation
 * and display attributes on each column. ToStringUrlParameters writes every column as key=value
 * pairs in a fixed order, and ToString, ToStringJson and ToStringUrl only reshape that text.
 * NoncorporateOccupationOccupationFKs loads the rows that point at this occupation through
 * OccupationFK. The static ALL and Row* methods only build EXEC text for the shared SysDataSP
 * procedure, stamped with the current session's user and session id, and leave running it to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Globalization;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbOccupation", Schema = "dbo")]
    public partial class Occupation
    {
        // ----------------------------------------------------------------------------------------
        // Fields
        // ----------------------------------------------------------------------------------------
        #region Fields
        #region EntryID

        /// <summary>
        /// Database Field is Auto Number
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        #endregion
        #region OccupationName

        [MaxLength(250)]
        [Display(Name = "Occupation Name")]
        [Required]
        [DataType(DataType.MultilineText)]
        public String OccupationName { get; set; }
        #endregion
        #region CreatedBy

        /// <summary>
        /// Database Field is Nullable, so It is Optional
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<Int32> CreatedBy { get; set; }
        #endregion
        #region CreatedOn

        /// <summary>
        /// ApplyFormatInEditMode gives edit fields the same dd-MMM-yyyy pattern as display;
        /// UpdatedOn uses the same pattern.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public Nullable<DateTime> CreatedOn { get; set; }
        #endregion
        #region UpdatedBy

        /// <summary>
        /// Database Field is Nullable, so It is Optional
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<Int32> UpdatedBy { get; set; }
        #endregion
        #region UpdatedOn

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public Nullable<DateTime> UpdatedOn { get; set; }
        #endregion
        #region IsDeleted

        /// <summary>
        /// Database Field is Not Nullable, so It is Required
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        #endregion
        #region SysRowVersion

        /// <summary>
        /// Rendered as a hidden input so the value goes back with a posted form;
        /// ToStringUrlParameters always writes it last, with no trailing &amp;.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }
        #endregion
        #endregion

        // ----------------------------------------------------------------------------------------
        // Functions
        // ----------------------------------------------------------------------------------------
        #region Functions
        static string _SysDataSP = $"{Common.SchemaName}.SysData";
        /// <summary>
        /// Static, so a value set here changes the procedure for every Occupation and every later
        /// ALL or Row* string; the getter is private, so only this class reads it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string _ModelName { get { return "Occupation"; } }
        public string _TableName { get { return "tbOccupation"; } }
        /// <summary>
        /// Selects every column of the table, schema-qualified; the trailing space lets a caller
        /// append a WHERE clause directly.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return $@"SELECT [{_TableName}].* FROM [{Common.SchemaName}].[{_TableName}] ";
            }
        }

        public override string ToString()
        {
            // Turns the URL form into name:value pairs, e.g. ?EntryID=7&OccupationName=Clerk
            // becomes EntryID:7,OccupationName:Clerk; the replacements act on the whole string, so
            // any ?, & or = inside OccupationName changes too, and the @NL@ marker stays.
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ",").Replace("=", ":");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Same reshaping as ToString, plus a backslash before each double quote and five
            // spaces for each tab; withParents is passed on, but ToStringUrlParameters does not
            // use it.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("=", ":").Replace("\"", "\\\"").Replace("	", "     ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            var OBJ = "";
            OBJ += $"?" + (EntryID >= 1 ? $"EntryID={EntryID}&" : "EntryID=0&");
            OBJ += (string.IsNullOrEmpty(OccupationName) ? "OccupationName=@NL@&" : $"OccupationName={OccupationName}&");
            OBJ += $"CreatedBy={(!CreatedBy.HasValue ? "&" : $"{CreatedBy}&")}";
            OBJ += $"CreatedOn={(!CreatedOn.HasValue ? "&" : $"{CreatedOn}&")}";
            OBJ += $"UpdatedBy={(!UpdatedBy.HasValue ? "&" : $"{UpdatedBy}&")}";
            OBJ += $"UpdatedOn={(!UpdatedOn.HasValue ? "&" : $"{UpdatedOn}&")}";
            OBJ += $"IsDeleted={IsDeleted}" + $"&";
            OBJ += $"SysRowVersion={SysRowVersion}" + $"";
            return OBJ;
        }

        public string ToStringUrl()
        {
            // Drops the ?, removes the @NL@ marker and turns & into commas while keeping =, so the
            // example above begins EntryID=7,OccupationName=Clerk,CreatedBy=,
            return ToStringUrlParameters(false).Replace("?", "").Replace("@NL@", "").Replace("&", ",");
        }

        #region OccupationFKs
        /// <summary>
        /// sqlFilter is appended after an And; a leading where in any letter case is cut off first,
        /// so "where IsDeleted=0" becomes " And  IsDeleted=0". Trim is called on it, so it must not
        /// be null.
        /// </summary>
        public virtual async Task<ICollection<ErpWeb.Services.Models.NoncorporateOccupation>> NoncorporateOccupationOccupationFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
            var retVal = await MyCode.Utils.GetModelsAsync<ErpWeb.Services.Models.NoncorporateOccupation>(0, $"SELECT * FROM [{Common.SchemaName}].[tbNoncorporateOccupation] WHERE [{Common.SchemaName}].[tbNoncorporateOccupation].[OccupationFK]={this.EntryID}{sqlFilter}");
            return retVal;
        }
        #endregion
        #endregion

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID, "")}','{Utils.GetSessionValue(Sessions.SessionID, "")}' 
,@search={Utils.valNull(search)}
,@pageNo={pageNo.ToString(CultureInfo.InvariantCulture)}
,@pageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $@"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID, "")}','{Utils.GetSessionValue(Sessions.SessionID, "")}' 
,@search={Utils.valNull(search)}
,@RowFirst={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $@"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID, "")}','{Utils.GetSessionValue(Sessions.SessionID, "")}' 
,@search={Utils.valNull(search)}
,@RowLast={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID, "")}','{Utils.GetSessionValue(Sessions.SessionID, "")}' 
,@search={Utils.valNull(search)}
,@RowPrevious={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $@"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID, "")}','{Utils.GetSessionValue(Sessions.SessionID, "")}' 
,@search={Utils.valNull(search)}
,@RowNext={id.ToString(CultureInfo.InvariantCulture)}";
        }

    }
}
