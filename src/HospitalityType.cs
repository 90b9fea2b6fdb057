/*
 * Maps rows of tbHospitalityType to an entity with validation and display attributes, and builds
 * text from it: key=value serializations, a filtered query for related PatientHospitality rows,
 * and EXEC command strings for a stored procedure. ToString, ToStringJson and ToStringUrl all
 * post-process the output of ToStringUrlParameters with string replacements. The static command
 * builders share the static SysDataSP name and read the user and session ids from session through
 * Utils, falling back to "-1". HospitalityType_Search holds range inputs and builds its own EXEC
 * string from an instance-level procedure name.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;

    [Table("tbHospitalityType", Schema = "dbo")]
    public class HospitalityType
    {
        /// <summary>
        /// Static, so shared across all instances; assigning SysDataSP changes the procedure named
        /// by every later ALL and Row* call.
        /// </summary>
        private static string _SysDataSP = "rrtMain";
        /// <summary>
        /// Generated by the database; the default 0 marks an unsaved row, and ToStringUrlParameters
        /// writes any value below 1 as null.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get;
            set;
        } = 0;

        [System.ComponentModel.DataAnnotations.Display(Name = "Hospitality Type Name")]
        [Required, MaxLength(250), DataType(DataType.MultilineText)]
        public string HospitalityTypeName
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get;
            set;
        } = false;

        /// <summary>
        /// _SelectSQL casts this column to bigint so it reads into a long.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion
        {
            get;
            set;
        } = 0;

        public string _ModelName => "HospitalityType";
        public string _TableName => "tbHospitalityType";
        /// <summary>
        /// Ends with a space and has no WHERE, so callers can append a clause directly.
        /// </summary>
        public string _SelectSQL => @"SELECT EntryID, HospitalityTypeName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, cast(SysRowVersion as bigint) as SysRowVersion   FROM tbHospitalityType ";

        /// <summary>
        /// Drops the leading '?' and turns every '&amp;' into a comma, so the result keeps a
        /// trailing comma from the final pair.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", null)
            .Replace("'null'", "Null").Replace("&", ",");
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped; the reverse order would double the
        /// backslash added in front of each quote.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", null)
                .Replace("'null'", "Null")
                .Replace("'null'", "null")
                .Replace("\\", "\\\\")
                .Replace("\"", "\\\"");
        }


        /// <summary>
        /// Writes name=value&amp; pairs in column order, with absent values as bare null and dates
        /// in the current culture. For example, EntryID 0, name "Bar", the nullable fields unset,
        /// IsDeleted false and SysRowVersion 0 give
        /// "?EntryID=null&amp;HospitalityTypeName=Bar&amp;CreatedBy=null&amp;CreatedOn=null&amp;UpdatedBy=null&amp;UpdatedOn=null&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            var c = "?" +
              (this.EntryID < 1 ? "EntryID=null&" : "EntryID=" + this.EntryID.ToString() + "&") + (string.IsNullOrEmpty(this.HospitalityTypeName) ? "HospitalityTypeName=null&" : "HospitalityTypeName=" + this.HospitalityTypeName + "&") + (!this.CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") + (!this.CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") + (!this.UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") + (!this.UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") + "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&";
            return c;
        }


        /// <summary>
        /// Like ToString, but collapses any "&amp;&amp;" to one separator before the commas are
        /// applied, and leaves 'null' text as it is.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
            .Replace("?", null).Replace("&&", "&").Replace("&", ",");
        }

        /// <summary>
        /// Returns up to 100000 non-deleted PatientHospitality rows whose HospitalityTypeEntryID
        /// matches this EntryID. sqlFilter is inserted verbatim between the IsDeleted test and
        /// ORDER BY, so it must begin with a connector such as "and".
        /// </summary>
        public virtual async Task<ICollection<PatientHospitality>>
            PatientHospitalityHospitalityTypeFKs(string sqlFilter = "")
        {
            return await DTO.PatientHospitality($@"select top 100000 * from {new PatientHospitality()._TableName}  where  HospitalityTypeEntryID = '{this.EntryID}' and IsDeleted = '0' {sqlFilter} order by HospitalityTypeEntryID");
        }

        /// <summary>
        /// The setter is public but the getter is private, so only this class reads the name.
        /// </summary>
        public static string SysDataSP
        { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        // ALL
        public static string ALL(
            string search = "",int pageNo=1,int pageSize=25
        )
        {
            // Arguments go in this order: user id, quoted session id, search, page number and page
            // size. Both numbers use the invariant culture, so no culture-specific formatting
            // reaches the command.
            return $"EXEC  {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} , {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Uses the same prefix as ALL, with the id as the fourth argument and no paging; RowFirst,
        /// RowLast, RowPrevious and RowNext produce identical text for the same inputs.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC  {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"EXEC  {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC  {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"EXEC  {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }

    /// <summary>
    /// Keeps MVC model binding from setting SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class HospitalityType_Search
    {
        /// <summary>
        /// Per instance, unlike the static field on HospitalityType.
        /// </summary>
        private string _SysDataSP = "rrtMain";
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } = null;

        [System.ComponentModel.DataAnnotations.Display(Name = "HospitalityTypeName")]
        [MaxLength(250)]
        public string HospitalityTypeName_1 { get; set; } = null;

        /// <summary>
        /// Per its arguments, GenericCompare pairs EntryID_2 with EntryID_1 as the upper bound of a
        /// range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; } = null;

        [System.ComponentModel.DataAnnotations.Display(Name = "HospitalityTypeName")]
        [MaxLength(250)]
        public string HospitalityTypeName_2 { get; set; } = null;

        public string SysDataSP
        { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search() {
            // Passes user id, quoted session id, EntryID_1, EntryID_2 and HospitalityTypeName_1 in
            // that order, each after its own comma; for example, EntryID_1 3 with EntryID_2 unset
            // yields valNull("3", true) and valNull(null, true) in those slots.
            return $"EXEC  {_SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}{", " + Utils.valNull(EntryID_1?.ToString(), true) }{" , " + Utils.valNull(EntryID_2?.ToString(), true) }{" , " + Utils.valNull(HospitalityTypeName_1, false)}" ;
        }
    }
}
