/*
 * Maps rows of the dbo.tbJobApplicantEmail table to JobApplicantEmail and builds two kinds of text
 * from it. The first is a URL-like parameter string, which ToString, ToStringJson and ToStringUrl
 * reshape by replacing characters. The second is a set of EXEC command strings that run the stored
 * procedure named in SysDataSP, passing the session's user and session IDs. The applicant behind
 * JobApplicantFK is loaded on first read through DTO.JobApplicant_X and kept in a private field.
 * JobApplicantEmail_Search holds optional start and end bounds for three numeric columns and adds
 * only the bounds that are set to its command. SysDataSP is static on JobApplicantEmail but an
 * instance value on the search class.
 */
namespace ErpWeb.Services.Models {
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using System.Web.Mvc;

    /// <summary>
    /// Entity Framework takes the table name and schema from the Table attribute. EntryID is
    /// database-generated, so an object not yet inserted has EntryID 0, which ToStringUrlParameters
    /// prints as the "**Id**" placeholder.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbJobApplicantEmail", Schema = "dbo")]
    public class JobApplicantEmail {
        /// <summary>
        /// An identity primary key
        /// </summary>
        /// <remarks>
        /// Identity <a href="http://www.w3.org/2001/XMLSchema.html#int">int</a>
        /// </remarks>
        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Display(Name="Id")]
        public int EntryID {get; set;}
        
        /// <remarks>
        /// Int32 <a href="http://www.w3.org/2001/XMLSchema.html#int">int</a>
        /// </remarks>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("JobApplicantJobApplicantFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="Job Applicant")]
        [System.ComponentModel.DataAnnotations.Required()]
        public int JobApplicantFK {get; set;}
        
        /// <remarks>
        /// Int32 <a href="http://www.w3.org/2001/XMLSchema.html#int">int</a>
        /// </remarks>
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="Email Address")]
        public int EmailAddress {get; set;}
        
        /// <remarks>
        /// Int32 <a href="http://www.w3.org/2001/XMLSchema.html#int">int</a>
        /// </remarks>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="Created By")]
        public Nullable<int> CreatedBy {get; set;}
        
        /// <remarks>
        /// <a href="http://www.w3.org/2001/XMLSchema.html#dateTime">DateTime</a>
        /// </remarks>
        [System.ComponentModel.DataAnnotations.Display(Name="Created On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public Nullable<DateTime> CreatedOn {get; set;}
        
        /// <remarks>
        /// Int32 <a href="http://www.w3.org/2001/XMLSchema.html#int">int</a>
        /// </remarks>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="Updated By")]
        public Nullable<int> UpdatedBy {get; set;}
        
        /// <remarks>
        /// <a href="http://www.w3.org/2001/XMLSchema.html#dateTime">DateTime</a>
        /// </remarks>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name="Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public Nullable<DateTime> UpdatedOn {get; set;}
        
        /// <remarks>
        /// Boolean <a href="http://www.w3.org/2001/XMLSchema.html#boolean">boolean</a>
        /// </remarks>
        [System.ComponentModel.DataAnnotations.Display(Name="Deleted?")]
        [System.ComponentModel.DataAnnotations.Required()]
        public bool IsDeleted {get; set;}
        
        /// <remarks>
        /// Int64 <a href="http://www.w3.org/2001/XMLSchema.html#long">long</a>
        /// </remarks>
        [System.ComponentModel.DataAnnotations.Display(Name="Sys Row Version")]
        [System.Web.Mvc.HiddenInput()]
        public long SysRowVersion {get; set;}
        
        /// <remarks>
        /// String <a href="http://www.w3.org/2001/XMLSchema.html#string">string</a>
        /// </remarks>
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name="Sys Ref")]
        public string SysRef {get; set;}
        
        /// <remarks>
        /// The internal name of this model
        /// </remarks>
        public string _ModelName {
            get { return "JobApplicantEmail"; }
        }
        
        /// <remarks>
        /// The internal name of the database table
        /// </remarks>
        public string _TableName {
            get { return "JobApplicantEmail"; }
        }
        
        public string _SelectSQL {
            get { return "XKGXvcerTqWCrgmIs14cNQ=="; }
        }
        
        public override string ToString()
        {
            // Example: for EntryID 5, JobApplicantFK 3, EmailAddress 7 and nothing else set,
            // "?EntryID=5&JobApplicantFK=3&EmailAddress=7&..." becomes
            // "/EntryID=5?JobApplicantFK=3?EmailAddress=7?...". The first "?" turns into "/" and
            // every "&" separator turns into "?".
            return ToStringUrlParameters(false).Replace("?", "/").Replace("&", "?")
            .Replace("&", "");
        }
        public string ToStringJson(bool withParents = true )
        {
            
            return ToStringUrlParameters(withParents).Replace("?", "/").Replace("&", "?")
            .Replace("=", ":").Replace("[","]").Replace("/*","*/")
            ;

        }
 
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A missing value, such as an unsaved EntryID below 1, is written as a starred label
            // with no "&" after it. This means the label runs straight into the next field.
            string EntryID_clean = EntryID < 1 ? "**Id**" : "EntryID=" + EntryID.ToString() + "&";
            // JobApplicantFK below 1 is left out entirely. When withParents is true, the parent
            // applicant's own parameter string is nested in place of the key, which loads that
            // applicant through JobApplicantJobApplicantFK.
            string JobApplicantFK_clean = JobApplicantFK <1? "": withParents ? "JobApplicantJobApplicantFK=" + JobApplicantJobApplicantFK.ToStringUrlParameters(withParents) + "&" : "JobApplicantFK=" + JobApplicantFK.ToString() + "&";
            // EmailAddress is an int key, so values below 1 count as unset, just as for the other
            // key columns.
            string EmailAddress_clean = EmailAddress < 1 ? "**Email Address**" : "EmailAddress=" + EmailAddress.ToString() + "&";
            string CreatedBy_clean = CreatedBy.HasValue ? "CreatedBy=" + CreatedBy.ToString() + "&" : "**Created By**";
            // CreatedOn.ToString() uses the current thread culture, so the date text in the output
            // changes with the server's culture settings.
            string CreatedOn_clean = CreatedOn.HasValue ? "CreatedOn=" + CreatedOn.ToString() + "&" : "**Created On**";
            string UpdatedBy_clean = UpdatedBy.HasValue ? "UpdatedBy=" + UpdatedBy.ToString() + "&" : "**Updated By**";
            string UpdatedOn_clean = UpdatedOn.HasValue ? "UpdatedOn=" + UpdatedOn.ToString() + "&" : "**Updated On**";
          

            
            
            string rc = "?" + EntryID_clean + JobApplicantFK_clean + 
            EmailAddress_clean + 
            CreatedBy_clean + 
            CreatedOn_clean + 
            UpdatedBy_clean + 
            UpdatedOn_clean + 
             "IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "**Sys Ref**" : "SysRef=" + SysRef + "&")
            + "/*"     
            ;
            return rc;
        }
        
        public string ToStringUrl()
        {
            string rc = ToStringUrlParameters().Replace("?", "").Replace("/*", "").Replace("&", "");
            return rc;
        }

             
         [System.ComponentModel.DataAnnotations.Schema.ForeignKey("JobApplicantFK")]
         [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobApplicantEmailJobApplicantFKs")]
        public virtual JobApplicant JobApplicantJobApplicantFK
        {
            // A key below 1 returns null without a query. Otherwise the first row found for the
            // SELECT is stored in the backing field and reused on later reads. If no row is found,
            // FirstOrDefault gives null, nothing is stored, and the next read queries again.
            get => JobApplicantFK < 1  ? null : _jobApplicantJobApplicantFK ?? (_jobApplicantJobApplicantFK = DTO.JobApplicant_X("SELECT * FROM tbJobApplicant WHERE EntryID=" + JobApplicantFK.ToString()).FirstOrDefault());
        }
        
        private JobApplicant _jobApplicantJobApplicantFK;
        
        /// <remarks>
        /// The default stored proc for select methods
        /// </remarks>
        private static string _sysDataSP = "zMSfmRwKRM4KE+BEARSTUg==";
        
        /// <remarks>
        /// The property for SysDataSP
        /// </remarks>
        public static string SysDataSP {
            // The field is static, so a value set here is used by every later ALL and Row* call in
            // the process until it is set again. The getter is private, so only this class reads
            // the value back.
            set {
                _sysDataSP = value;
            }
            private get {
                return _sysDataSP;
            }
        }
        
        /// <remarks>
        /// Get all rows
        /// </remarks>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25){ 
          // Example: search "", pageNo 2 and pageSize 25 give "EXEC <proc> @UserEntryID=<user>,
          // @SessionID='<session>', @SearchText=<valNull result>, @PageNumber=2, @PageSize=25".
          // InvariantCulture keeps the digits free of culture-specific formatting.
          return "EXEC " + SysDataSP +  " @UserEntryID="
                    + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID='"
                    + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @SearchText="
                    + Utils.valNull(search)                                          
                    + ", @PageNumber="                          
                    + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)                     
                    + ", @PageSize="
                    + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);       
        }
        
        /// <remarks>
        /// Get the first row
        /// </remarks>
        public static string RowFirst(int id, string search = "")
        {
            // Sends id as @StartIndex with no page size, so the procedure receives one position
            // rather than a page. Only the session ID is wrapped in quotes; the user ID is
            // inserted as it is.
            return "EXEC " + SysDataSP +  " @UserEntryID="
                    + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID='"
                    + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @SearchText="
                    + Utils.valNull(search)                                          
                    + ", @StartIndex="                          
                    + id.ToString(System.Globalization.CultureInfo.InvariantCulture);      
          
        }
        /// <remarks>
        /// Get the last row
        /// </remarks>
        public static string RowLast(int id, string search = "")
        {
            // Builds the same command text as RowFirst for the same id and search, so both calls
            // pass identical arguments to the procedure.
            return "EXEC " + SysDataSP +  " @UserEntryID="
                    + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID='"
                    + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @SearchText="
                    + Utils.valNull(search)                                          
                        + ", @StartIndex="    
                    + id.ToString(System.Globalization.CultureInfo.InvariantCulture);      
          
        }
        /// <remarks>
        /// Get the previous row
        /// </remarks>
        public static string RowPrevious(int id, string search = "")
        {
            // Same parameter list as RowFirst: user, session, search text and @StartIndex taken
            // from id.
            return "EXEC " + SysDataSP +  " @UserEntryID="
                    + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID='"
                    + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @SearchText="
                    + Utils.valNull(search)                                          
                    + ", @StartIndex="                        
                    + id.ToString(System.Globalization.CultureInfo.InvariantCulture);        
        }
        /// <remarks>
        /// Get the Next row
        /// </remarks>
        public static string RowNext(int id, string search = "")
        {
            // Same parameter list as RowFirst, built from id and search in the same way.
            return "EXEC " + SysDataSP +  " @UserEntryID="
                    + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID='"
                    + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @SearchText="
                    + Utils.valNull(search)                                          
                    + ", @StartIndex="                         
                    + id.ToString(System.Globalization.CultureInfo.InvariantCulture);       
        }
        
    }
    
    /// <summary>
    /// MVC model binding skips SysDataSP, so form or query values cannot set the procedure name on
    /// a bound search object.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class JobApplicantEmail_Search{

        /// <summary>
        /// Each search object starts with the same default procedure text as JobApplicantEmail, but
        /// the value is per instance, so setting it affects only that object.
        /// </summary>
        private string _sysDataSP = "zMSfmRwKRM4KE+BEARSTUg==";


        /// <summary>
        /// The _1 properties are lower bounds and the _2 properties are upper bounds. Every bound
        /// is nullable, so an empty form field leaves that filter out of Search.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        public System.Nullable<int> EntryID_1 {get; set;}

        [System.ComponentModel.DataAnnotations.Display(Name="JobApplicantFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public System.Nullable<int> JobApplicantFK_1 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(Name="EmailAddress")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public System.Nullable<int> EmailAddress_1 {get; set;}

        /// <summary>
        /// GenericCompare validation rejects an upper bound smaller than its lower bound. Example:
        /// EntryID_1 10 with EntryID_2 4 fails, while 4 with 10 passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> EntryID_2 {get; set;}

        [GenericCompare(CompareToPropertyName =nameof(JobApplicantFK_1), ErrorMessage ="End value must be greater than or equal to start value", OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual),System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"),System.ComponentModel.DataAnnotations.Display(Name="JobApplicantFK")]
        public System.Nullable<int> JobApplicantFK_2 {get; set;}

        [System.ComponentModel.DataAnnotations.Display(Name="EmailAddress")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName=nameof(EmailAddress_1), ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> EmailAddress_2 {get; set;}

        /// <remarks>
        /// The default stored proc for select methods
        /// </remarks>
        public string SysDataSP {
            // Public set with a private get: callers can change the procedure a search runs, but
            // only this class reads it.
            set {
                _sysDataSP = value;
            }
            private get {
                return _sysDataSP;
            }
        }

        
        /// <remarks>
        /// Returns the command text that runs the search
        /// </remarks>
        /// <returns>
        /// SQL statement
        /// </returns>
        public string Search(){

          // Only bounds with a value are appended, each as ",@Name=" plus the Utils.valNull
          // result. Example: EntryID_1 10 and EmailAddress_2 4 give "EXEC <proc>
          // @UserEntryID=<user>, @SessionID='<session>',@EntryID_1=<valNull of
          // "10">,@EmailAddress_2=<valNull of "4">".
          string rc = "EXEC " + SysDataSP +  " @UserEntryID="
                    + Utils.GetSessionValue(Sessions.UserEntryID, "-1")+ ", @SessionID='"
                    + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'"
                    + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) : "")  + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) : "")+ (JobApplicantFK_1.HasValue ? ",@JobApplicantFK_1=" + Utils.valNull(JobApplicantFK_1.ToString(),true) : "")  + (JobApplicantFK_2.HasValue ? ",@JobApplicantFK_2=" + Utils.valNull(JobApplicantFK_2.ToString(),true) : "")+ (EmailAddress_1.HasValue ? ",@EmailAddress_1=" + Utils.valNull(EmailAddress_1.ToString(),true) : "")  + (EmailAddress_2.HasValue ? ",@EmailAddress_2=" + Utils.valNull(EmailAddress_2.ToString(),true) : "")

            ;
            return rc;
        }
    }
        
    
}
