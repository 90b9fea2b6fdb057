using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Security;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps to dbo.tbExceptionType. Through the FK methods, it also loads entries of each
    /// workflow's processing-exception table whose ExceptionTypeID equals this EntryID.
    /// </summary>
    [Table("tbExceptionType", Schema = "dbo")]
    public partial class ExceptionType
    {

        #region Model

        /// <summary>
        /// Backing fields for the mapped properties. Nullable audit values start as null and
        /// EntryID starts at 0 until a value is set.
        /// </summary>
        private int _EntryID;
        private string _ExceptionTypeName;
        private Nullable<int> _CreatedBy;
        private Nullable<DateTime> _CreatedOn;
        private Nullable<int> _UpdatedBy;
        private Nullable<DateTime> _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;

        /// <summary>
        /// Identity column, so the database assigns the value on insert. The regex checks the
        /// value's text form, so a negative number fails the digits-only pattern.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get
            {
                return this._EntryID;
            }
            set
            {
                this._EntryID = value;
            }
        }

        /// <summary>
        /// Required rejects null, empty and whitespace-only names, and MaxLength caps the name at
        /// 250 characters.
        /// </summary>
        [Display(Name = "Exception Type Name")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required]
        public string ExceptionTypeName
        {
            get
            {
                return this._ExceptionTypeName;
            }
            set
            {
                this._ExceptionTypeName = value;
            }
        }

        /// <summary>
        /// Digits-only check on the text form; a null value is not checked by the pattern.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy
        {
            get
            {
                return this._CreatedBy;
            }
            set
            {
                this._CreatedBy = value;
            }
        }

        /// <summary>
        /// ApplyFormatInEditMode makes edit fields use the same dd-MMM-yyyy pattern as display.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public Nullable<DateTime> CreatedOn
        {
            get
            {
                return this._CreatedOn;
            }
            set
            {
                this._CreatedOn = value;
            }
        }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy
        {
            get
            {
                return this._UpdatedBy;
            }
            set
            {
                this._UpdatedBy = value;
            }
        }

        /// <summary>
        /// Same display and edit pattern as CreatedOn.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public Nullable<DateTime> UpdatedOn
        {
            get
            {
                return this._UpdatedOn;
            }
            set
            {
                this._UpdatedOn = value;
            }
        }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get
            {
                return this._IsDeleted;
            }
            set
            {
                this._IsDeleted = value;
            }
        }

        /// <summary>
        /// HiddenInput renders this as a hidden field, so an edit post carries back the value the
        /// form was built with.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion
        {
            get
            {
                return this._SysRowVersion;
            }
            set
            {
                this._SysRowVersion = value;
            }
        }
        #endregion

        #region Members

        /// <summary>
        /// Gets the Model Name
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "ExceptionType";
            }
        }

        /// <summary>
        /// Gets the Table Name
        /// </summary>
        public string _TableName
        {
            get
            {
                // Names the same table as the Table attribute on the class.
                return "tbExceptionType";
            }
        }

        /// <summary>
        /// Gets the Select Statement For this Model
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                // The trailing space lets WHERE or ORDER BY text be appended directly.
                return "SELECT * FROM dbo.tbExceptionType ";
            }
        }

        /// <summary>
        /// Static, so shared by every instance and thread. The public setter changes the procedure
        /// name for all later calls in the process, and the private getter means only this class
        /// reads it.
        /// </summary>
        static string _SysDataSP = "spSysData";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds an EXEC of the shared system-data procedure with one XML argument that carries
        /// user, session, DataMethod and search. Page values use the invariant culture so digits
        /// never pick up locale grouping; with the defaults the attributes read PageNo="1"
        /// PageSize="25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // SecurityElement.Escape turns <, >, &, " and ' in the search text into XML entities.
            // The text therefore cannot close the XML attribute or the single-quoted SQL literal
            // around the XML. The search goes through Utils.valNull before that escaping.
            return $@"EXEC {SysDataSP} @XML = '<DataIn UserEntryID=""{Utils.GetSessionValue(Sessions.UserEntryID)}"" DataMethod=""ALL"" SessionID = ""{Utils.GetSessionValue(Sessions.SessionID)}"" Search=""{SecurityElement.Escape(Utils.valNull(search))}"" PageNo=""{pageNo.ToString(CultureInfo.InvariantCulture)}"" PageSize=""{pageSize.ToString(CultureInfo.InvariantCulture)}"" />'";
        }
        /// <summary>
        /// Same call shape as ALL but with DataMethod ROW_FIRST, and the current EntryID in place
        /// of paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @XML = '<DataIn UserEntryID=""{Utils.GetSessionValue(Sessions.UserEntryID)}"" DataMethod=""ROW_FIRST"" SessionID = ""{Utils.GetSessionValue(Sessions.SessionID)}"" Search=""{SecurityElement.Escape(Utils.valNull(search))}"" EntryID=""{id.ToString(CultureInfo.InvariantCulture)}"" />'";
        }
        /// <summary>
        /// As RowFirst, with DataMethod ROW_LAST.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @XML = '<DataIn UserEntryID=""{Utils.GetSessionValue(Sessions.UserEntryID)}"" DataMethod=""ROW_LAST"" SessionID = ""{Utils.GetSessionValue(Sessions.SessionID)}"" Search=""{SecurityElement.Escape(Utils.valNull(search))}"" EntryID=""{id.ToString(CultureInfo.InvariantCulture)}"" />'";
        }
        /// <summary>
        /// As RowFirst, with DataMethod ROW_PREVIOUS.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @XML = '<DataIn UserEntryID=""{Utils.GetSessionValue(Sessions.UserEntryID)}"" DataMethod=""ROW_PREVIOUS"" SessionID = ""{Utils.GetSessionValue(Sessions.SessionID)}"" Search=""{SecurityElement.Escape(Utils.valNull(search))}"" EntryID=""{id.ToString(CultureInfo.InvariantCulture)}"" />'";
        }
        /// <summary>
        /// As RowFirst, with DataMethod ROW_NEXT.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @XML = '<DataIn UserEntryID=""{Utils.GetSessionValue(Sessions.UserEntryID)}"" DataMethod=""ROW_NEXT"" SessionID = ""{Utils.GetSessionValue(Sessions.SessionID)}"" Search=""{SecurityElement.Escape(Utils.valNull(search))}"" EntryID=""{id.ToString(CultureInfo.InvariantCulture)}"" />'";
        }

        public override string ToString()
        {
            // Quote markers become real quotes and every & is removed, so pairs run together with
            // no separator. The example above gives
            // EntryID=5ExceptionTypeName=<![CDATA["Late"]]>CreatedBy=... and any & typed in the
            // name is removed as well.
            return ToStringUrlParameters().Replace("|A|", "\"").Replace("|Q|", "'").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The replacements run in order, so the bracket step also reaches the brackets of the
            // CDATA wrapper, not only brackets in the data. Braces anywhere in the text become
            // fixed placeholder tokens, so the result holds no literal brace. Unlike ToString, the
            // & separators stay.
            return ToStringUrlParameters(withParents).Replace("|A|", "\"").Replace("|Q|", "'").Replace("[", "[\"").Replace("]", "\"]").Replace("{", "&# 1 2 3 ;").Replace("}", "&# 3 2 1 ;");
        }

        /// <summary>
        /// Worked example: EntryID 5, name "Late", no audit values, IsDeleted false and
        /// SysRowVersion 0 give
        /// &amp;EntryID=5&amp;ExceptionTypeName=&lt;![CDATA[|A|Late|A|]]&gt;&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=|A|False|A|&amp;SysRowVersion=|A|0|A|&amp;&amp;
        /// and the other ToString methods turn the |A| and |Q| markers into double and single
        /// quotes.
        /// </summary>
        #if REPEAT // built in ExceptionType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 is written as |Q||Q|, which becomes an empty quoted value once
            // the markers are replaced. Null or empty fields leave just "Name=&". Dates and
            // numbers are interpolated with the current culture, not the dd-MMM-yyyy display
            // format, and the bool prints as True or False.
            return $@"&" +
                    $@"EntryID={(EntryID >= 1 ? EntryID.ToString() + "&" : "|Q||Q|&")}" +
                    $@"ExceptionTypeName={(string.IsNullOrEmpty(ExceptionTypeName) ? "&" : $"<![CDATA[|A|{ExceptionTypeName}|A|]]>&")}" +
                    $@"CreatedBy={(!CreatedBy.HasValue ? "&" : $"<![CDATA[|A|{CreatedBy}|A|]]>&")}" +
                    $@"CreatedOn={(!CreatedOn.HasValue ? "&" : $"<![CDATA[|A|{CreatedOn}|A|]]>&")}" +
                    $@"UpdatedBy={(!UpdatedBy.HasValue ? "&" : $"<![CDATA[|A|{UpdatedBy}|A|]]>&")}" +
                    $@"UpdatedOn={(!UpdatedOn.HasValue ? "&" : $"<![CDATA[|A|{UpdatedOn}|A|]]>&")}" +
                    $@"IsDeleted=|A|{IsDeleted}|A|&" +
                    $@"SysRowVersion=|A|{SysRowVersion}|A|&" +
                $@"&";
        }
        #endif

        public string ToStringUrl()
        {
            // Drops the & separators, any literal "%3F" text and the |A| markers. |Q| markers are
            // not replaced, so a record with EntryID below 1 keeps EntryID=|Q||Q|.
            return ToStringUrlParameters().Replace("&", "").Replace("%3F", "").Replace("|A|", "");
        }

        #endregion

        #region Foreign Keys

        /// <summary>
        /// Loads the tbAdmissionApplicationProcessingException rows whose ExceptionTypeID equals
        /// this EntryID. EntryID is inlined as an integer, so an unsaved record with EntryID 0
        /// matches only rows with ExceptionTypeID 0. Each call runs the lookup again; nothing is
        /// stored on this instance.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<AdmissionApplicationProcessingException>> AdmissionApplicationProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            // A filter that is not blank and does not already start with "--user: " gets a
            // one-line SQL comment put in front of it. Leading spaces and letter case are ignored
            // in that check. A null filter throws at Trim; only the default empty string avoids
            // that.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                // Everything up to the CRLF is a T-SQL line comment, so the caller's text starts
                // on the next line and stays live SQL. When the caller's text already begins with
                // "--user: ", nothing is added and that whole first line is commented out. The
                // real condition then has to follow on a later line.
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            // The filter text is joined straight after the closing parenthesis of the WHERE
            // clause, so it must itself continue the condition, for example with an AND clause.
            // The second literal starts with a line break before Order By. That keeps the sort on
            // its own line even when the filter ends in a -- line comment. Rows come back with the
            // highest EntryID first.
            List<AdmissionApplicationProcessingException> _AdmissionApplicationProcessingExceptionList = await DTO.AdmissionApplicationProcessingException($@"WHERE (tbAdmissionApplicationProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbAdmissionApplicationProcessingException.EntryID Desc");
            return _AdmissionApplicationProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbApplicationSubmittedProcessingException for this EntryID, highest EntryID
        /// first, with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<ApplicationSubmittedProcessingException>> ApplicationSubmittedProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<ApplicationSubmittedProcessingException> _ApplicationSubmittedProcessingExceptionList = await DTO.ApplicationSubmittedProcessingException($@"WHERE (tbApplicationSubmittedProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbApplicationSubmittedProcessingException.EntryID Desc");
            return _ApplicationSubmittedProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbBailRequestProcessingException for this EntryID, highest EntryID first, with
        /// the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<BailRequestProcessingException>> BailRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<BailRequestProcessingException> _BailRequestProcessingExceptionList = await DTO.BailRequestProcessingException($@"WHERE (tbBailRequestProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbBailRequestProcessingException.EntryID Desc");
            return _BailRequestProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbBiometricFaceProcessingException for this EntryID, highest EntryID first, with
        /// the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<BiometricFaceProcessingException>> BiometricFaceProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<BiometricFaceProcessingException> _BiometricFaceProcessingExceptionList = await DTO.BiometricFaceProcessingException($@"WHERE (tbBiometricFaceProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbBiometricFaceProcessingException.EntryID Desc");
            return _BiometricFaceProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbBiometricFingerProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<BiometricFingerProcessingException>> BiometricFingerProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<BiometricFingerProcessingException> _BiometricFingerProcessingExceptionList = await DTO.BiometricFingerProcessingException($@"WHERE (tbBiometricFingerProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbBiometricFingerProcessingException.EntryID Desc");
            return _BiometricFingerProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbBiometricIrisProcessingException for this EntryID, highest EntryID first, with
        /// the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<BiometricIrisProcessingException>> BiometricIrisProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<BiometricIrisProcessingException> _BiometricIrisProcessingExceptionList = await DTO.BiometricIrisProcessingException($@"WHERE (tbBiometricIrisProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbBiometricIrisProcessingException.EntryID Desc");
            return _BiometricIrisProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbDataChangeRequestProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<DataChangeRequestProcessingException>> DataChangeRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<DataChangeRequestProcessingException> _DataChangeRequestProcessingExceptionList = await DTO.DataChangeRequestProcessingException($@"WHERE (tbDataChangeRequestProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbDataChangeRequestProcessingException.EntryID Desc");
            return _DataChangeRequestProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbDetentionRequestProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<DetentionRequestProcessingException>> DetentionRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<DetentionRequestProcessingException> _DetentionRequestProcessingExceptionList = await DTO.DetentionRequestProcessingException($@"WHERE (tbDetentionRequestProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbDetentionRequestProcessingException.EntryID Desc");
            return _DetentionRequestProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbDrivingLicenseAppnProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<DrivingLicenseAppnProcessingException>> DrivingLicenseAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<DrivingLicenseAppnProcessingException> _DrivingLicenseAppnProcessingExceptionList = await DTO.DrivingLicenseAppnProcessingException($@"WHERE (tbDrivingLicenseAppnProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbDrivingLicenseAppnProcessingException.EntryID Desc");
            return _DrivingLicenseAppnProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbEmployeePromotionsProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<EmployeePromotionsProcessingException> _EmployeePromotionsProcessingExceptionList = await DTO.EmployeePromotionsProcessingException($@"WHERE (tbEmployeePromotionsProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbEmployeePromotionsProcessingException.EntryID Desc");
            return _EmployeePromotionsProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbEmployeeTerminatedProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<EmployeeTerminatedProcessingException>> EmployeeTerminatedProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<EmployeeTerminatedProcessingException> _EmployeeTerminatedProcessingExceptionList = await DTO.EmployeeTerminatedProcessingException($@"WHERE (tbEmployeeTerminatedProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbEmployeeTerminatedProcessingException.EntryID Desc");
            return _EmployeeTerminatedProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbTalviniaApplicationProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<TalviniaApplicationProcessingException>> TalviniaApplicationProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<TalviniaApplicationProcessingException> _TalviniaApplicationProcessingExceptionList = await DTO.TalviniaApplicationProcessingException($@"WHERE (tbTalviniaApplicationProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbTalviniaApplicationProcessingException.EntryID Desc");
            return _TalviniaApplicationProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbInvoiceProcessingException for this EntryID, highest EntryID first, with the
        /// same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<InvoiceProcessingException>> InvoiceProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<InvoiceProcessingException> _InvoiceProcessingExceptionList = await DTO.InvoiceProcessingException($@"WHERE (tbInvoiceProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbInvoiceProcessingException.EntryID Desc");
            return _InvoiceProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbInvoiceRequestProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<InvoiceRequestProcessingException>> InvoiceRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<InvoiceRequestProcessingException> _InvoiceRequestProcessingExceptionList = await DTO.InvoiceRequestProcessingException($@"WHERE (tbInvoiceRequestProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbInvoiceRequestProcessingException.EntryID Desc");
            return _InvoiceRequestProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbLeaveScheduleProcessingException for this EntryID, highest EntryID first, with
        /// the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<LeaveScheduleProcessingException>> LeaveScheduleProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<LeaveScheduleProcessingException> _LeaveScheduleProcessingExceptionList = await DTO.LeaveScheduleProcessingException($@"WHERE (tbLeaveScheduleProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbLeaveScheduleProcessingException.EntryID Desc");
            return _LeaveScheduleProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbLicenseApplicationProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<LicenseApplicationProcessingException>> LicenseApplicationProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<LicenseApplicationProcessingException> _LicenseApplicationProcessingExceptionList = await DTO.LicenseApplicationProcessingException($@"WHERE (tbLicenseApplicationProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbLicenseApplicationProcessingException.EntryID Desc");
            return _LicenseApplicationProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbOverTimeProcessingException for this EntryID, highest EntryID first, with the
        /// same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<OverTimeProcessingException>> OverTimeProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<OverTimeProcessingException> _OverTimeProcessingExceptionList = await DTO.OverTimeProcessingException($@"WHERE (tbOverTimeProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbOverTimeProcessingException.EntryID Desc");
            return _OverTimeProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbPayRollProcessProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<PayRollProcessProcessingException>> PayRollProcessProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<PayRollProcessProcessingException> _PayRollProcessProcessingExceptionList = await DTO.PayRollProcessProcessingException($@"WHERE (tbPayRollProcessProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbPayRollProcessProcessingException.EntryID Desc");
            return _PayRollProcessProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbPlotEncumberanceProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<PlotEncumberanceProcessingException>> PlotEncumberanceProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<PlotEncumberanceProcessingException> _PlotEncumberanceProcessingExceptionList = await DTO.PlotEncumberanceProcessingException($@"WHERE (tbPlotEncumberanceProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbPlotEncumberanceProcessingException.EntryID Desc");
            return _PlotEncumberanceProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbPlotOwnerShipChangeProcessingException for this EntryID, highest EntryID
        /// first, with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<PlotOwnerShipChangeProcessingException>> PlotOwnerShipChangeProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<PlotOwnerShipChangeProcessingException> _PlotOwnerShipChangeProcessingExceptionList = await DTO.PlotOwnerShipChangeProcessingException($@"WHERE (tbPlotOwnerShipChangeProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbPlotOwnerShipChangeProcessingException.EntryID Desc");
            return _PlotOwnerShipChangeProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbPlotOwnerShipProcessingException for this EntryID, highest EntryID first, with
        /// the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<PlotOwnerShipProcessingException>> PlotOwnerShipProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<PlotOwnerShipProcessingException> _PlotOwnerShipProcessingExceptionList = await DTO.PlotOwnerShipProcessingException($@"WHERE (tbPlotOwnerShipProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbPlotOwnerShipProcessingException.EntryID Desc");
            return _PlotOwnerShipProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbPropertyOwnershipChangeProcessingException for this EntryID, highest EntryID
        /// first, with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<PropertyOwnershipChangeProcessingException>> PropertyOwnershipChangeProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<PropertyOwnershipChangeProcessingException> _PropertyOwnershipChangeProcessingExceptionList = await DTO.PropertyOwnershipChangeProcessingException($@"WHERE (tbPropertyOwnershipChangeProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbPropertyOwnershipChangeProcessingException.EntryID Desc");
            return _PropertyOwnershipChangeProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbPublicEventPermitProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<PublicEventPermitProcessingException>> PublicEventPermitProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<PublicEventPermitProcessingException> _PublicEventPermitProcessingExceptionList = await DTO.PublicEventPermitProcessingException($@"WHERE (tbPublicEventPermitProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbPublicEventPermitProcessingException.EntryID Desc");
            return _PublicEventPermitProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbReversalRequestProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<ReversalRequestProcessingException>> ReversalRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<ReversalRequestProcessingException> _ReversalRequestProcessingExceptionList = await DTO.ReversalRequestProcessingException($@"WHERE (tbReversalRequestProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbReversalRequestProcessingException.EntryID Desc");
            return _ReversalRequestProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbSearchWarrantProcessingException for this EntryID, highest EntryID first, with
        /// the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<SearchWarrantProcessingException>> SearchWarrantProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<SearchWarrantProcessingException> _SearchWarrantProcessingExceptionList = await DTO.SearchWarrantProcessingException($@"WHERE (tbSearchWarrantProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbSearchWarrantProcessingException.EntryID Desc");
            return _SearchWarrantProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbStaffLoanRequestProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<StaffLoanRequestProcessingException>> StaffLoanRequestProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<StaffLoanRequestProcessingException> _StaffLoanRequestProcessingExceptionList = await DTO.StaffLoanRequestProcessingException($@"WHERE (tbStaffLoanRequestProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbStaffLoanRequestProcessingException.EntryID Desc");
            return _StaffLoanRequestProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbTaxAuditProcessingException for this EntryID, highest EntryID first, with the
        /// same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<TaxAuditProcessingException>> TaxAuditProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<TaxAuditProcessingException> _TaxAuditProcessingExceptionList = await DTO.TaxAuditProcessingException($@"WHERE (tbTaxAuditProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbTaxAuditProcessingException.EntryID Desc");
            return _TaxAuditProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbTaxClearanceProcessingException for this EntryID, highest EntryID first, with
        /// the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<TaxClearanceProcessingException>> TaxClearanceProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<TaxClearanceProcessingException> _TaxClearanceProcessingExceptionList = await DTO.TaxClearanceProcessingException($@"WHERE (tbTaxClearanceProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbTaxClearanceProcessingException.EntryID Desc");
            return _TaxClearanceProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbTaxFilingProcessingException for this EntryID, highest EntryID first, with the
        /// same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<TaxFilingProcessingException>> TaxFilingProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<TaxFilingProcessingException> _TaxFilingProcessingExceptionList = await DTO.TaxFilingProcessingException($@"WHERE (tbTaxFilingProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbTaxFilingProcessingException.EntryID Desc");
            return _TaxFilingProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbTaxRegistrationProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<TaxRegistrationProcessingException>> TaxRegistrationProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<TaxRegistrationProcessingException> _TaxRegistrationProcessingExceptionList = await DTO.TaxRegistrationProcessingException($@"WHERE (tbTaxRegistrationProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbTaxRegistrationProcessingException.EntryID Desc");
            return _TaxRegistrationProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbTitleDocValidationAppnProcessingException for this EntryID, highest EntryID
        /// first, with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<TitleDocValidationAppnProcessingException>> TitleDocValidationAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<TitleDocValidationAppnProcessingException> _TitleDocValidationAppnProcessingExceptionList = await DTO.TitleDocValidationAppnProcessingException($@"WHERE (tbTitleDocValidationAppnProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbTitleDocValidationAppnProcessingException.EntryID Desc");
            return _TitleDocValidationAppnProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbVacancyProcessingException for this EntryID, highest EntryID first, with the
        /// same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<VacancyProcessingException>> VacancyProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<VacancyProcessingException> _VacancyProcessingExceptionList = await DTO.VacancyProcessingException($@"WHERE (tbVacancyProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbVacancyProcessingException.EntryID Desc");
            return _VacancyProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbVehicleOwnershipChangeProcessingException for this EntryID, highest EntryID
        /// first, with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<VehicleOwnershipChangeProcessingException> _VehicleOwnershipChangeProcessingExceptionList = await DTO.VehicleOwnershipChangeProcessingException($@"WHERE (tbVehicleOwnershipChangeProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbVehicleOwnershipChangeProcessingException.EntryID Desc");
            return _VehicleOwnershipChangeProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbVehiclePlateNumberAppnProcessingException for this EntryID, highest EntryID
        /// first, with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<VehiclePlateNumberAppnProcessingException>> VehiclePlateNumberAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<VehiclePlateNumberAppnProcessingException> _VehiclePlateNumberAppnProcessingExceptionList = await DTO.VehiclePlateNumberAppnProcessingException($@"WHERE (tbVehiclePlateNumberAppnProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbVehiclePlateNumberAppnProcessingException.EntryID Desc");
            return _VehiclePlateNumberAppnProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbVesselNameAppnProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<VesselNameAppnProcessingException>> VesselNameAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<VesselNameAppnProcessingException> _VesselNameAppnProcessingExceptionList = await DTO.VesselNameAppnProcessingException($@"WHERE (tbVesselNameAppnProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbVesselNameAppnProcessingException.EntryID Desc");
            return _VesselNameAppnProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbVesselOwnershipAppnProcessingException for this EntryID, highest EntryID
        /// first, with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<VesselOwnershipAppnProcessingException>> VesselOwnershipAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<VesselOwnershipAppnProcessingException> _VesselOwnershipAppnProcessingExceptionList = await DTO.VesselOwnershipAppnProcessingException($@"WHERE (tbVesselOwnershipAppnProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbVesselOwnershipAppnProcessingException.EntryID Desc");
            return _VesselOwnershipAppnProcessingExceptionList;
        }
        /// <summary>
        /// Rows of tbVesselRegisterAppnProcessingException for this EntryID, highest EntryID first,
        /// with the same --user: filter rule.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for EF.Net & Newtonsoft")]
        public virtual async Task<ICollection<VesselRegisterAppnProcessingException>> VesselRegisterAppnProcessingExceptionExceptionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("--user: "))
            {
                sqlFilter = "--user: add code to filter here ... \r\n" + sqlFilter;
            }

            List<VesselRegisterAppnProcessingException> _VesselRegisterAppnProcessingExceptionList = await DTO.VesselRegisterAppnProcessingException($@"WHERE (tbVesselRegisterAppnProcessingException.ExceptionTypeID = {EntryID})" + sqlFilter + $@" 
Order By tbVesselRegisterAppnProcessingException.EntryID Desc");
            return _VesselRegisterAppnProcessingExceptionList;
        }


        #endregion

    }

}
