/*
 * Maps one row of dbo.tbReversalRequestProcessingException, linking a reversal request and an
 * exception type with raised and resolved dates and notes, for Entity Framework mapping and MVC
 * validation and display. ToStringUrlParameters builds a '?name=value&...!' string from the
 * fields, and ToString, ToStringJson and ToStringUrl each rewrite that string by swapping
 * characters. The two navigation properties load their parent rows on first read through DTO query
 * calls keyed on the foreign key columns, and keep the result in private fields. The static
 * methods only build exec command text for the shared stored procedure named by SysDataSP, adding
 * caller and session values from the session; nothing here runs that text.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework maps the class to this table; _TableName and the SQL strings below repeat
    /// the same table name as literals, so renaming the table means changing all of them together.
    /// </summary>
    [Table("tbReversalRequestProcessingException", Schema = "dbo")]
    public class ReversalRequestProcessingException
    {
        /// <summary>
        /// Holds the parent loaded by ReversalRequestReversalRequestFK; it stays null until that
        /// getter first finds a row.
        /// </summary>
        private ReversalRequest _ReversalRequest;
        /// <summary>
        /// Holds the parent loaded by ExceptionTypeExceptionTypeFK, filled the same way as
        /// _ReversalRequest.
        /// </summary>
        private ExceptionType _ExceptionType;

        //for s.Serialize C# to JSON etc
        public ReversalRequestProcessingException()
        {
        }

        //-----------------------
        //normal fields
        //------------------------
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        //--------------------- 
        // prefix controller name class
        //------------------------
        [Required]             //must be filled in client slide, entity validation happens serverside too
        [Display(Name = "Reversal Request")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("ReversalRequestReversalRequestFK")]
        public int ReversalRequestFK { get; set; }

        //--------------------------------------
         // prefix controller nameclss
        //------------------------------
        [Required]             //must be filled in client slide, entity validation happens serverside too
        [Display(Name = "Exception Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK { get; set; }
        //-----------------------
        //normal fields
        //------------------------
        [Required]             //must be filled in client slide, entity validation happens serverside too
        [Display(Name = "Date Raised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateRaised { get; set; }

        //-----------------------
        //normal fields
        //------------------------
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Resolved")]
        public DateTime? DateResolved { get; set; }

        //-----------------------
        //normal fields
        //------------------------
        [Required]             //must be filled in client slide, entity validation happens serverside too
        [MaxLength(800)]
        [Display(Name = "Exception Notes")]
        [DataType(DataType.MultilineText)]
        public string ExceptionNotes { get; set; }

        //-----------------------
        //normal fields
        //------------------------
        [MaxLength(800)]
        [Display(Name = "Resolution Notes")]
        [DataType(DataType.MultilineText)]
        public string ResolutionNotes { get; set; }

        //-----------------------
        //standard rowGenNextSQL fields
        //------------------------
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        //--------------------
        //---standard rowGenNextSQL fields
        //--------------------
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        //--------------------
        //standard rowGenNextSQL fields
        //------------------------
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        //--------------------
        //standard rowGenNextSQL fields
        //--------------------
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }


        //-----------------------
        //standard rowGenNextSQL fields
        //------------------------
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }


        //-----------------------
        //standard rowGenNextSQL fields
        //------------------------
        [Display(Name = "Sys Row Version")]
        [HiddenInput]  // client side
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Optional field: ToStringUrlParameters leaves it out when it is null or empty, and values
        /// longer than 150 characters fail validation.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #region "data functions - done this way so that we can use this data classes in workers, which new the odbh access class basdc, trhis is probably referred to as upcasting or casting up"

        /// <summary>
        /// These fixed names are instance properties, so code that only holds an object of this
        /// class can read its model name, table name and base query.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "ReversalRequestProcessingException";
            }

        }

        public string _TableName
        {
            get
            {
                return "tbReversalRequestProcessingException";
            }

        }

        /// <summary>
        /// This query has no where clause, so it returns every row, including rows with IsDeleted
        /// set.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "select * from tbReversalRequestProcessingException";
            }

        }


        /// <summary>
        /// Calls ToStringUrlParameters with withParents false, so no parent lookup runs, then turns
        /// &amp; into ~ and ? into *. With EntryID 5, ReversalRequestFK 3 and ExceptionTypeFK 0,
        /// the result begins '*EntryID=5~ReversalRequestFK=3~DateRaised=' and ends '~!'.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "~").Replace("?", "*").Replace("&", "") + "";
        }

        //this uses, a json chararcter format
        public string ToStringJson(bool withParents = true)
        {
            // Works in two steps: the markers first become ~ and *, then ~ becomes "," and *
            // becomes a double quote, so '?EntryID=5&IsDeleted=False&!' turns into
            // '"EntryID=5","IsDeleted=False","!'. withParents defaults to true here, unlike in the
            // other text forms, so each parent whose FK is positive is loaded and its own text is
            // nested inside.
            return ToStringUrlParameters(withParents).Replace("&", "~").Replace("?", "*")
                .Replace("~", "\",\"")
                .Replace("*", "\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every pair ends in &, and the string starts with ? and ends with !, because the
            // other text forms depend on those markers. An EntryID below 1 is written as
            // EntryID=null. An FK below 1 is left out; when withParents is true, a positive FK is
            // replaced by the parent object's own ToStringUrlParameters text, which loads that
            // parent through its navigation property. Nullable and string fields are skipped when
            // null or empty, while DateRaised, IsDeleted (True or False) and SysRowVersion always
            // appear. Dates use DateTime's default ToString, so their text follows the current
            // culture.
            return ""
            + "?"
            + "EntryID=" + ((EntryID >= 1) ? EntryID.ToString() + "&" : "null&") 
            + ((ReversalRequestFK >= 1) ? (withParents) ? "ReversalRequestReversalRequestFK=" + ReversalRequestReversalRequestFK.ToStringUrlParameters(withParents) + "&": "ReversalRequestFK=" + ReversalRequestFK.ToString() + "&" : "")
            + ((ExceptionTypeFK >= 1) ? (withParents) ? "ExceptionTypeExceptionTypeFK=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&": "ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "&" : "")
            + "DateRaised=" + DateRaised + "&"
            + ((DateResolved == null) ? "" : "DateResolved=" + DateResolved + "&")
            + ((string.IsNullOrEmpty(ExceptionNotes)) ? "" : "ExceptionNotes=" + ExceptionNotes + "&")
            + ((string.IsNullOrEmpty(ResolutionNotes)) ? "" : "ResolutionNotes=" + ResolutionNotes + "&")
            + ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy + "&")
            + ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn + "&")
            + ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy + "&")
            + ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + ((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&")
            + "!"
            ;
        }

        public string ToStringUrl()
        {
            // Removes ?, ! and every &, so the pairs run together with no separator, for example
            // 'EntryID=5ReversalRequestFK=3DateRaised=...'.
            return ToStringUrlParameters().Replace("?", "").Replace("!", "").Replace("&", "");
        }


        #endregion

        #region "nested objects : navigaiton properties"

        //FK (foreign key) means another entity 

        [ForeignKey("ReversalRequestFK")]
        [InverseProperty("ReversalRequestProcessingExceptionReversalRequestFKs")]
        public virtual ReversalRequest ReversalRequestReversalRequestFK
        {
            get
            {
                // A zero or negative FK means there is no parent, so no query is sent and null is
                // returned.
                if (ReversalRequestFK >= 1)
                {
                    // Only the first row of the lookup is used. A row that is found is stored in
                    // _ReversalRequest and returned on later reads without another query. A null
                    // result is not stored, so a missing row is queried again on every read. The
                    // stored object is returned even if ReversalRequestFK changes later.
                    return _ReversalRequest ?? (_ReversalRequest = DTO.ReversalRequest_X("SELECT * FROM tbReversalRequest WHERE EntryID=" + ReversalRequestFK.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }

            }
        }

        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("ReversalRequestProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get
            {
                if (ExceptionTypeFK >= 1)
                {
                    // Loads and caches the parent the same way as
                    // ReversalRequestReversalRequestFK, but in _ExceptionType; adding the int
                    // straight into the string gives the same text as calling ToString on it.
                    return _ExceptionType ?? (_ExceptionType = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + ExceptionTypeFK).FirstOrDefault());
                }
                else
                {
                    return null;
                }

            }
        }

        #endregion

        #region "DATABASE-TABLE FIELD- LEVEL IMPLEMENTATION METHODS"

        //so that can be accesse in static functions 
        private static string sysDataSP = "procSys_Timebank_CRUD_s";

        /// <summary>
        /// The getter is private and the setter public, so other code can replace the procedure
        /// name but only this class reads it. The backing field is static, so a new value applies
        /// to every command that any caller builds afterwards.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        //generated meta[generic] functions
        public static string ALL(
        string search = "",
        int pageNo = 1,
        int pageSize = 25
        )
        {
            // Only builds the command text. The session ID is passed through
            // SingleQuotesExceptNull before it is added, and the search text through valNull. The
            // page values are formatted with the invariant culture so their digits are never
            // localized: pageNo 2 and pageSize 25 end the text with '@pageNo=2,@pageSize=25'.
            return "exec " + SysDataSP + " " +
            "@CallerRowGuid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
            "@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
            "@TableName='tbReversalRequestProcessingException'," +
            "@Keyword=" + MyCode.Utils.valNull(search) + "," +
            "@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
            "@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
            ;
        }

        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL but sends no paging values; the id goes in as @RowId,
            // written in invariant-culture digits.
            return "exec " + SysDataSP + " " +
            "@CallerRowGuid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
            "@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
            "@TableName='tbReversalRequestProcessingException'," +
            "@Keyword=" + MyCode.Utils.valNull(search) + "," +
            "@RowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
            ;
        }

        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst, except the id is sent as @RowIdLast.
            return "exec " + SysDataSP + " " +
            "@CallerRowGuid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
            "@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
            "@TableName='tbReversalRequestProcessingException'," +
            "@Keyword=" + MyCode.Utils.valNull(search) + "," +
            "@RowIdLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
            ;
        }


        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst, except the id is sent as @RowIdPrevious, so the caller passes the
            // id of the row it is on now.
            return "exec " + SysDataSP + " " +
            "@CallerRowGuid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
            "@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
            "@TableName='tbReversalRequestProcessingException'," +
            "@Keyword=" + MyCode.Utils.valNull(search) + "," +
            "@RowIdPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
            ;
        }

        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst, except the id is sent as @RowIdNext, again taking the id of the
            // current row.
            return "exec " + SysDataSP + " " +
            "@CallerRowGuid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
            "@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
            "@TableName='tbReversalRequestProcessingException'," +
            "@Keyword=" + MyCode.Utils.valNull(search) + "," +
            "@RowIdNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
            ;
        }
        #endregion
    }
}
