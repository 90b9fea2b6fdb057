/*
 * Describes one attachment-type row of dbo.tbLicensedCustomerAttachmentType and builds the text of
 * calls to a stored procedure that reads such rows. The entity's static generators, ALL and the
 * four Row* methods, share one static procedure name, SysDataSP, and each starts with the
 * logged-in user and session IDs read from the session. The search class keeps its own instance
 * copy of the name and turns its filter properties into the same kind of call. Attachments are
 * fetched separately over HTTP from the attachment API, not through these SQL strings.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbLicensedCustomerAttachmentType", Schema = "dbo")]
    public partial class LicensedCustomerAttachmentType
    {

        #region [Public Properties] 

        /// <summary>
        /// Static, so one value serves every caller in the process: setting SysDataSP anywhere
        /// changes the procedure that all later ALL and Row* strings execute.
        /// </summary>
        private static string public_sysDataSP = "run.spLicensedCustomerAttachmentTypeSysData";

        /// <summary>
        /// Identity key, so the database assigns it on insert; an unsaved object keeps the int
        /// default of 0.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key]
        public int EntryID { get; set; }

        [MaxLength(150)]
        [Display(Name = "Licensed Customer Attachment Type Name")]
        [Required]
        public string LicensedCustomerAttachmentTypeName { get; set; }

        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden form field, so the value read from the row goes back with an edit
        /// post.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
            
        /// <summary>
        /// Requests attachments from the API with sqlFilter as the only search argument, so any
        /// narrowing to this type has to be written into sqlFilter.
        /// </summary>
        public virtual async Task<ICollection<LicensedCustomerAttachment>> LicensedCustomerAttachmentAttachmentTypes(string sqlFilter = "")
        {
            var list = new List<LicensedCustomerAttachment>();

            // sqlFilter is appended directly after search=; with the default empty filter the URL
            // ends in search= with no value.
            var url = Utils.GetHost() + "/api/LicensedCustomerAttachment/ALL?search=" + sqlFilter;
            var response = await HttpClientWrapper.Execute(url);
            // A non-success status throws nothing here: the empty list created above is returned
            // instead.
            if (response.IsSuccessStatusCode) list = await response.Content.ReadAsAsync<List<LicensedCustomerAttachment>>();

            return list;
        }

        #endregion [Public Properties] 

        #region [Static SQL Generators] 

        /// <summary>
        /// Callers outside the class can point the generators at another procedure but cannot read
        /// the name back; each generator reads it at the moment its string is built.
        /// </summary>
        public static string SysDataSP
        {
            private get { return public_sysDataSP; }
            set { public_sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return (@"
                EXEC " + SysDataSP + @"
                    @UserEntryFK		= '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
                    @sessionID			= '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
    		        @Search				= " + Utils.valNull(search) + @",
                    @pageNo				= " + pageNo.ToString(CultureInfo.InvariantCulture) + @",
                    @pageSize			= " + pageSize.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowFirst(int id, string search = "")
        {
            return (@"
                EXEC " + SysDataSP + @"
                    @UserEntryFK		= '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
                    @sessionID			= '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
    		        @Search				= " + Utils.valNull(search) + @",
                    @RowFirstEntryID	= " + id.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowLast(int id, string search = "")
        {
            return (@"
                EXEC " + SysDataSP + @"
                    @UserEntryFK		= '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
                    @sessionID			= '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
    		        @Search				= " + Utils.valNull(search) + @",
                    @RowLastEntryID		= " + id.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowPrevious(int id, string search = "")
        {
            return (@"
                EXEC " + SysDataSP + @"
                    @UserEntryFK		= '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
                    @sessionID			= '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
    		        @Search				= " + Utils.valNull(search) + @",
                    @RowPreviousEntryID	= " + id.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowNext(int id, string search = "")
        {
            return (@"
                EXEC " + SysDataSP + @"
                    @UserEntryFK		= '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
                    @sessionID			= '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
    		        @Search				= " + Utils.valNull(search) + @",
                    @RowNextEntryID		= " + id.ToString(CultureInfo.InvariantCulture));
        }

        #endregion [Static SQL Generators]
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LicensedCustomerAttachmentType_Search
    {
        #region [Public Properties]

        /// <summary>
        /// Instance field, unlike the entity's static one, so changing it on one search object
        /// leaves other searches and the entity's generators untouched.
        /// </summary>
        private string public_sysDataSP = "run.spLicensedCustomerAttachmentTypeSysData";

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "LicensedCustomerAttachmentTypeName")]
        public string LicensedCustomerAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// Upper end of the EntryID range; GenericCompare is set to require a value greater than or
        /// equal to EntryID_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "LicensedCustomerAttachmentTypeName")]
        public string LicensedCustomerAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }



        #endregion [Public Properties]

        #region [SortFormula]

        #endregion [SortFormula]

        #region [SP Generators]

        /// <summary>
        /// The Bind exclusion on the class keeps MVC model binding from filling this property from
        /// request data, so only code can redirect Search to another procedure.
        /// </summary>
        public string SysDataSP
        {
            private get { return public_sysDataSP; }
            set { public_sysDataSP = value; }
        }
        /// <summary>
        /// Only the EntryID pair, LicensedCustomerAttachmentTypeName_1 and IsRequired_1 go into the
        /// call. A null nullable becomes an empty string through ToString before it reaches
        /// Utils.valNull. A set IsRequired_1 arrives as True or False and is passed with isNumeric
        /// true.
        /// </summary>
        public string Search()
        {
            return (@"
                EXEC " + SysDataSP + @"
                    @UserEntryFK						= '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
                    @sessionID							= '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
    		        @EntryID_1							= " + Utils.valNull(EntryID_1.ToString(), isNumeric: true) + @",
    		        @EntryID_2							= " + Utils.valNull(EntryID_2.ToString(), isNumeric: true) + @",
    		        @LicensedCustomerAttachmentTypeName_1 = " + Utils.valNull(LicensedCustomerAttachmentTypeName_1) + @",
    		        @IsRequired_1						= " + Utils.valNull(IsRequired_1.ToString(), isNumeric: true));
        }
        #endregion [SP Generators]
    }
}
