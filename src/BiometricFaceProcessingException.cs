/*
 * Represents one row of the biometric face processing exception table, with validation and display
 * attributes for MVC forms, helpers that flatten the row into text, and lazily loaded parent
 * records. A parent is fetched through DTO the first time its navigation property is read, then
 * kept on the instance. The static methods never touch the database. They only build exec
 * statements for the procedure held in SysDataSP, filling in the session's user and session
 * identifiers, a quote-escaped search term, and either paging or row-navigation arguments.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Maps to the dbo table whose name _TableName also returns, so keep both in step.
    /// </summary>
    [Table("tbBiometricFaceProcessingException", Schema = "dbo")]
    public class BiometricFaceProcessingException {
    
        public BiometricFaceProcessingException() {
        }

    #region Fields

        /// <summary>
        /// Static, so a value assigned through SysDataSP applies to every statement built
        /// afterwards in the process.
        /// </summary>
        private static string _SysDataSP = "stp_xBiometricFaceProcessingException";
    
    #endregion  

    #region Properties
    
        /// <summary>
        /// The database fills this identity key, and ToStringUrlParameters omits it while it is
        /// below 1.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        
        public int EntryID {get; set;}
        

        /// <summary>
        /// ForeignKey names the navigation property below, which returns null while this value is
        /// below 1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Biometric Face")]
        [ForeignKey("BiometricFaceBiometricFaceFK")]
        
        public int BiometricFaceFK {get; set;}
        

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Exception Type")]
        
        public int ExceptionTypeFK {get; set;}
        

        /// <summary>
        /// ToStringUrlParameters always writes this date, unlike the nullable dates. It uses the
        /// current culture's DateTime format there, not the display format given here.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [Display(Name = "Date Raised")]
        
        public DateTime DateRaised {get; set;}
        

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Resolved")]
        
        public DateTime? DateResolved {get; set;}
        

        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(800)]
        [Display(Name = "Exception Notes")]
        
        public string ExceptionNotes {get; set;}
        

        [DataType(DataType.MultilineText)]
        [MaxLength(800)]
        [Display(Name = "Resolution Notes")]
        
        public string ResolutionNotes {get; set;}
        

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        
        public int? CreatedBy {get; set;}
        

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        
        public DateTime? CreatedOn {get; set;}
        

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        
        public int? UpdatedBy {get; set;}
        

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        
        public DateTime? UpdatedOn {get; set;}
        

        [Required]
        [Display(Name = "Deleted?")]
        
        public bool IsDeleted {get; set;}
        

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        
        public long SysRowVersion {get; set;}
        

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        
        public string SysRef {get; set;}
        
    #endregion   
    
    #region String Methods
    
        public string _ModelName { get {return "BiometricFaceProcessingException";}}
        public string _TableName { get {return "tbBiometricFaceProcessingException";}}
        /// <summary>
        /// The trailing space keeps text appended directly after it separate from the entryid
        /// condition.
        /// </summary>
        public string _SelectSQL { get {return "select * from tbBiometricFaceProcessingException where entryid>0 ";}}
        
        public override string ToString() {
          // Removes every ? and &, so the name=value pairs run together with no separator.
          return ToStringUrlParameters().Replace("\"", "'").Replace("?", "").Replace("&", "");
        }
        
        /// <summary>
        /// Defaults to withParents true, so it can trigger both parent lookups. Each &amp; becomes
        /// ',' and {FK} loses its braces: with withParents false,
        /// ?EntryID=7&amp;BiometricFaceFK=3&amp; turns into EntryID=7','BiometricFaceFK=3','.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
          return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("?", "").Replace("{FK}", "FK").Replace("{Entry}", "Entry").Replace("&", "','");
        }
        
        /// <summary>
        /// Starts with ? and appends name=value&amp; per property, skipping keys below 1, null
        /// values and empty strings. With withParents, a key's number is replaced by the parent's
        /// own parameter text under a name such as BiometricFace{FK}. For example, EntryID 7,
        /// BiometricFaceFK 3 and ExceptionTypeFK 0 give
        /// ?EntryID=7&amp;BiometricFaceFK=3&amp;DateRaised=... and no ExceptionTypeFK pair.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
          return "?" 
            + (EntryID>=1? "EntryID=" + EntryID.ToString()+"&":"")
            + (BiometricFaceFK<1? "" : withParents ? "BiometricFace{FK}=" + BiometricFaceBiometricFaceFK.ToStringUrlParameters(withParents) + "&" : "BiometricFaceFK=" + BiometricFaceFK.ToString() + "&")
            + (ExceptionTypeFK<1? "" : withParents ? "ExceptionType{FK}=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&" : "ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "&")
            + "DateRaised="+DateRaised.ToString()+"&"
            + (!DateResolved.HasValue? "" : "DateResolved="+DateResolved.ToString()+"&")
            + (string.IsNullOrEmpty(ExceptionNotes)? "" : "ExceptionNotes="+ExceptionNotes+"&")
            + (string.IsNullOrEmpty(ResolutionNotes)? "" : "ResolutionNotes="+ResolutionNotes+"&")
            + (!CreatedBy.HasValue? "" : "CreatedBy="+CreatedBy.ToString()+"&")
            + (!CreatedOn.HasValue? "" : "CreatedOn="+CreatedOn.ToString()+"&")
            + (!UpdatedBy.HasValue? "" : "UpdatedBy="+UpdatedBy.ToString()+"&")
            + (!UpdatedOn.HasValue? "" : "UpdatedOn="+UpdatedOn.ToString()+"&")
            + "IsDeleted=" + IsDeleted.ToString()+"&"
            + "SysRowVersion=" + SysRowVersion.ToString()+"&"
            + (string.IsNullOrEmpty(SysRef)? "" : "SysRef="+SysRef+"&")
            + "";
        }
        
        /// <summary>
        /// Like ToString, but double quotes inside the notes are left as they are.
        /// </summary>
        public string ToStringUrl() {
          return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
    
    #endregion   

    #region Navigation

    [InverseProperty("BiometricFaceProcessingExceptionBiometricFaceFKs")]
    [ForeignKey("BiometricFaceFK")]
    public virtual BiometricFace BiometricFaceBiometricFaceFK { get
      {
        // Returns null without querying when the key is below 1. Otherwise it caches the first
        // matching row in the field below. If no row matches, nothing is cached, so the next read
        // queries again.
        if (BiometricFaceFK<1) return null;
        else return _BiometricFace_BiometricFaceFK_StaticModel 
        ?? (_BiometricFace_BiometricFaceFK_StaticModel = DTO.BiometricFace_X("SELECT * FROM tbBiometricFace WHERE "+"entryid="+BiometricFaceFK.ToString()).FirstOrDefault());
      }

    }

    private BiometricFace _BiometricFace_BiometricFaceFK_StaticModel;

    [InverseProperty("BiometricFaceProcessingExceptionExceptionTypeFKs")]
    [ForeignKey("ExceptionTypeFK")]
    public virtual ExceptionType ExceptionTypeExceptionTypeFK { get
      {
        // Follows the same lazy, cached lookup as above, against tbExceptionType.
        if (ExceptionTypeFK<1) return null;
        else return _ExceptionType_ExceptionTypeFK_StaticModel 
        ?? (_ExceptionType_ExceptionTypeFK_StaticModel = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE "+"entryid="+ExceptionTypeFK.ToString()).FirstOrDefault());
      }

    }

    private ExceptionType _ExceptionType_ExceptionTypeFK_StaticModel;

    #endregion

    #region Static

    /// <summary>
    /// The public setter lets outside code point the builders at another procedure, while only this
    /// class can read the name.
    /// </summary>
    public static string SysDataSP { set { _SysDataSP = value; } private get {return _SysDataSP;} }

    private static string SqlLiteralText(string value)
    {
      // Turns null into an empty string and doubles each single quote, so the term stays inside
      // the quoted literal: O'Neil becomes O''Neil.
      return (value ?? "").Replace("'", "''");
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Argument order is: session user id (unquoted, -1 when absent), session id through
      // SingleQuotesExceptNull, quoted search, page number, page size. With the defaults the
      // statement ends ,'',1,25. Invariant culture keeps the numbers free of locale formatting.
      return "exec " + SysDataSP + " "
                  + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"-1") + ","
                  + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"-1")) + ",'"
                  + SqlLiteralText(search) + "',"
                  + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                  + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Takes the same first three arguments as ALL, then the pair -1,1 and the target id in place
    /// of paging.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
      return "exec " + SysDataSP + " "
                  + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"-1") + ","
                  + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"-1")) + ",'"
                  + SqlLiteralText(search) 
                  + "',-1,1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Differs from RowFirst only in the pair -2,1.
    /// </summary>
    public static string RowLast(int id, string search = "")
    {
      return "exec " + SysDataSP + " "
                  + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"-1") + ","
                  + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"-1")) + ",'"
                  + SqlLiteralText(search) 
                  + "',-2,1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Differs from RowFirst only in the pair -1,2.
    /// </summary>
    public static string RowPrevious(int id, string search = "")
    {
      return "exec " + SysDataSP + " "
                  + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"-1") + ","
                  + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"-1")) + ",'"
                  + SqlLiteralText(search) 
                  + "',-1,2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Differs from RowFirst only in the pair -2,2.
    /// </summary>
    public static string RowNext(int id, string search = "")
    {
      return "exec " + SysDataSP + " "
                  + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"-1") + ","
                  + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"-1")) + ",'"
                  + SqlLiteralText(search) 
                  + "',-2,2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    #endregion
    }
    
  }
