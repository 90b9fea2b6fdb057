/*
 * Maps one row of dbo.tbComplianceResponseTeam. Each row ties a ComplianceVisit, a Noncorporate
 * record and an optional Employee to a team-lead flag, with audit and soft-delete columns. Each
 * column is a property over a private backing field that carries validation and display
 * attributes. Three read-only parent properties load their row on first read and cache it.
 * ToStringUrlParameters is the single serializer, and ToString, ToStringJson and ToStringUrl
 * derive their output from it by character replacement. Static methods build EXECUTE command text
 * for the procedure held in the shared SysDataSP, passing the current session's user and session
 * values.
 */
using System;
using System.Linq;

using System.Web.Mvc;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MyCode = ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Binds the class to the table in the dbo schema, so the entity name and the table name differ
    /// only through this attribute and the _TableName and SQL strings below, which must be kept in
    /// step with it.
    /// </summary>
    [Table("tbComplianceResponseTeam" , Schema = "dbo")]
    public class ComplianceResponseTeam
    {


        // - Constructor(s)
        // - - - - - - - - 
        public ComplianceResponseTeam() { }
        // ------------------------------------------------------------------------------------



        // - Static (Shared) Default Stored Procedure name 
        // -------------------------------------------------------------------------------------------
              private static string SysDataSP_ = "[Rw.tbComplianceResponseTeam]";
              /// <summary>
              /// The field is static, so setting this changes the procedure used by ALL and the Row
              /// methods for every caller in the process. The getter is private, so outside code
              /// can replace the name but not read it. The default keeps the dot inside one pair of
              /// brackets, so "[dbo]." + the name gives a single T-SQL identifier whose name
              /// contains a dot.
              /// </summary>
              public static string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }

        // ------------------------------------------------------------------------------------




        // ------------------------------------------------------------------------------------
        // - Model Properties from Table Columns ...
        // - - - - - - - - - - - - - - - - - - - - -
        // ------- [EntryID]
        private int    EntryID_ ;

        /// <summary>
        /// Key plus Identity means the database assigns the value. A new, unsaved object holds 0,
        /// which ToStringUrlParameters treats as absent because it only writes EntryID when the
        /// value is 1 or more.
        /// </summary>
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get { return EntryID_; } set { EntryID_= value; } }
        // -------
        // ------- [ComplianceVisitFK]
        private int    ComplianceVisitFK_ ;

        /// <summary>
        /// ForeignKey here names the navigation property ComplianceVisitComplianceVisitFK, which in
        /// turn names this property back. Values below 1 make that property return null without any
        /// lookup.
        /// </summary>
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Compliance Visit")]
        [Required]
        [ForeignKey("ComplianceVisitComplianceVisitFK")]
        public int ComplianceVisitFK { get { return ComplianceVisitFK_; } set { ComplianceVisitFK_= value; } }
        // -------
        // ------- [NoncorporateFK]
        private int    NoncorporateFK_ ;

        /// <summary>
        /// Required on a non-nullable int is always satisfied by the default 0. The navigation
        /// getter and the serializer both treat 0 as no parent.
        /// </summary>
        [Display(Name = "Noncorporate")]
        [Required]
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        public int NoncorporateFK { get { return NoncorporateFK_; } set { NoncorporateFK_= value; } }
        // -------
        // ------- [EmployeeFK]
        private Nullable<int>  EmployeeFK_ ;

        /// <summary>
        /// Nullable, so this is the one optional parent. Null, rather than a value below 1, is the
        /// test that skips the Employee lookup and drops the key from the URL parameters.
        /// </summary>
        [Display(Name = "Employee")]
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EmployeeFK { get { return EmployeeFK_; } set { EmployeeFK_= value; } }
        // -------
        // ------- [IsTeamLead]
        private bool   IsTeamLead_ ;

        /// <summary>
        /// Serialized as IsTeamLead=True or IsTeamLead=False by bool.ToString, and rewritten to
        /// FlagTeamLead by ToStringJson.
        /// </summary>
        [Display(Name = "Team Lead?")]
        [Required]
        public bool IsTeamLead { get { return IsTeamLead_; } set { IsTeamLead_= value; } }
        // -------
        // ------- [CreatedBy]
        private Nullable<int>  CreatedBy_ ;

        /// <summary>
        /// Null is written to the URL parameters as the literal text CreatedBy=NULL rather than
        /// being left out.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get { return CreatedBy_; } set { CreatedBy_ = value;} }  // [Nullable] Optional/[NotNull] Required...
        // -------
        // ------- [CreatedOn]
        private Nullable<System.DateTime>  CreatedOn_ ;

        /// <summary>
        /// Display and edit both use the dd-MMM-yyyy pattern, so a date shown as 05-Mar-2021 must
        /// also parse back from that text. The URL serializer does not use this format; it calls
        /// DateTime.ToString with the current culture.
        /// </summary>
        [Display(Name = "Created On")]
        [ DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}" , ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> CreatedOn { get { return CreatedOn_; } set { CreatedOn_ = value;} }  // [Nullable] Optional/[NotNull] Required...
        // -------
        // ------- [UpdatedBy]
        private Nullable<int>  UpdatedBy_ ;

        /// <summary>
        /// Treated like CreatedBy: null becomes the literal UpdatedBy=NULL in the URL parameters.
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get { return UpdatedBy_; } set { UpdatedBy_ = value;} }  // [Nullable] Optional/[NotNull] Required...
        // -------
        // ------- [UpdatedOn]
        private Nullable<System.DateTime>  UpdatedOn_ ;

        /// <summary>
        /// Same date handling as CreatedOn: the dd-MMM-yyyy pattern in the UI, culture-dependent
        /// text in ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Updated On")]
        [ DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}" , ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get { return UpdatedOn_; } set { UpdatedOn_ = value;} }  // [Nullable] Optional/[NotNull] Required...
        // -------
        // ------- [IsDeleted]
        private bool   IsDeleted_ ;

        /// <summary>
        /// Soft-delete flag. _SelectSQL only counts and returns rows where this column is 0.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get { return IsDeleted_; } set { IsDeleted_= value; } }
        // -------
        // ------- [SysRowVersion]
        private long   SysRowVersion_ ;

        /// <summary>
        /// HiddenInput keeps the value in forms as a hidden field so it is posted back. It is also
        /// always written into the URL parameters.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get { return SysRowVersion_; } set { SysRowVersion_= value; } }
        // -------
        // ------- [SysRef]
        private string SysRef_ ;

        /// <summary>
        /// Limited to 150 characters. A null and an empty string both serialize as SysRef=NULL, so
        /// the two cannot be told apart from the output.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get { return SysRef_; } set { SysRef_= value; } }
        // -------
        // - - - - - - - - 
        // ------------------------------------------------------------------------------------




        // -------------------------------------------------------------------------
        // -------------------------------------------------------------------------
        // - '0' or '1' or Count(0..N) ParentTable Pointers : (defines your 'Key')
        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

        // ------- [ComplianceVisitComplianceVisitFK] '0..1' Pointer ('Parent' Object is 'read-Only' ...)
        [ForeignKey("ComplianceVisitFK")]
        [InverseProperty("ComplianceResponseTeamComplianceVisitFKs")]
        public virtual ErpWeb.Services.Models.ComplianceVisit ComplianceVisitComplianceVisitFK { 
                        // Returns null without a lookup when the key is below 1. Otherwise it
                        // returns the cached object, or fetches the first row matching "Where:
                        // EntryID = n" and stores it. If no row matches, null is stored, and the
                        // ?? makes the next read query again. Once an object is cached, later
                        // reads return it even if ComplianceVisitFK is changed to another value of
                        // 1 or more.
                        get {  return ComplianceVisitFK < 1 ? null : ( ComplianceVisitComplianceVisitFK_NotInitialized ?? ( ComplianceVisitComplianceVisitFK_NotInitialized = (ErpWeb.Services.Models.DTO.ComplianceVisit_X( "Where: EntryID = " + ComplianceVisitFK.ToString()).FirstOrDefault() ) ) )  ; }    
        }
        /// <summary>
        /// Cache for the getter above. It stays null until the first read with a key of 1 or more
        /// finds a row.
        /// </summary>
        private ErpWeb.Services.Models.ComplianceVisit ComplianceVisitComplianceVisitFK_NotInitialized;
        // -------


        // ------- [NoncorporateNoncorporateFK] '0..1' Pointer ('Parent' Object is 'read-Only' ...)
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("ComplianceResponseTeamNoncorporateFKs")]
        public virtual ErpWeb.Services.Models.Noncorporate NoncorporateNoncorporateFK { 
                        // Same lazy pattern as the visit parent: a key below 1 gives null, the
                        // first successful fetch is cached, and a miss is retried on the next
                        // read.
                        get {  return NoncorporateFK < 1 ? null : ( NoncorporateNoncorporateFK_NotInitialized ?? ( NoncorporateNoncorporateFK_NotInitialized = (ErpWeb.Services.Models.DTO.Noncorporate_X( "Where: EntryID = " + NoncorporateFK.ToString()).FirstOrDefault() ) ) )  ; }    
        }
        /// <summary>
        /// Cache for NoncorporateNoncorporateFK, filled on first successful read.
        /// </summary>
        private ErpWeb.Services.Models.Noncorporate NoncorporateNoncorporateFK_NotInitialized;
        // -------


        // ------- [EmployeeEmployeeFK] '0..1' Pointer ('Parent' Object is 'read-Only' ...)
        [ForeignKey("EmployeeFK")]
        [InverseProperty("ComplianceResponseTeamEmployeeFKs")]
        public virtual ErpWeb.Services.Models.Employee EmployeeEmployeeFK { 
                        // The only parent guarded by a null check rather than < 1. A value of 0
                        // would still trigger a lookup for EntryID = 0.
                        get {  return EmployeeFK == null ? null : ( EmployeeEmployeeFK_NotInitialized ?? ( EmployeeEmployeeFK_NotInitialized = (ErpWeb.Services.Models.DTO.Employee_X( "Where: EntryID = " + EmployeeFK.ToString()).FirstOrDefault() ) ) )  ; }    
        }
        /// <summary>
        /// Cache for EmployeeEmployeeFK, filled on first successful read.
        /// </summary>
        private ErpWeb.Services.Models.Employee EmployeeEmployeeFK_NotInitialized;
        // -------

        // - - - - - - - - ( ParentTable Pointers: 0... 1 )
        // -------------------------------------------------------------------------
        // -------------------------------------------------------------------------






        // -------------------------------------------------------------------------
        // -------------------------------------------------------------------------
        // - CHILD TABLE POINTERS:
        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
        // ------- [no 'ComplianceResponseTeamEmployeeFK' CHILD DATA Rows('0..1' pointer from 'Child' to 'Parent' ...)]
        // ------- [no 'ComplianceResponseTeamComplianceVisitFK' CHILD DATA Rows('0..1' pointer from 'Child' to 'Parent' ...)]
        // ------- [no 'ComplianceResponseTeamNoncorporateFK' CHILD DATA Rows('0..1' pointer from 'Child' to 'Parent' ...)]
        // -------------------------------------------------------------------------
        // -------------------------------------------------------------------------








        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
        // ------------------------------------------------------------------------
        // ------------------------------------------------------------------------
        // - Model info() ...
        // - ----------------
        // ------------------------------------------------------------------------

        public string _ModelName
        {
            get { 
                // Fixed name of the model, independent of any instance data.
                return "ComplianceResponseTeam";            
            }
        }
        // - - - - - - - - - - - - - - - 
        public string _TableName
        {
            get { 
                // Must match the Table attribute and the names hard-coded in _SelectSQL and
                // __sqlSelect, since nothing here derives one from another.
                return "tbComplianceResponseTeam";            
            }
        }
        // ------------------------------------
        /// <summary>The select of the rows under the alias m, to which CRUD.ComplianceResponseTeam.cs adds its WHERE.</summary>
        public const string __sqlSelect = "SELECT m.* FROM [dbo].[tbComplianceResponseTeam] m";
        // ------------------------------------
        public string _SelectSQL
        {
            get { 
                    // TOP 1 with ORDER BY EntryID returns the non-deleted row with the lowest
                    // EntryID. Count(*) OVER() is computed before TOP, so the Records column holds
                    // the count of all non-deleted rows, for example 42, not 1.
                    return "SELECT TOP 1 Count(*) OVER() as Records ,  *" +
                            " FROM [dbo].[" + _TableName + "]" +
                            " WHERE [dbo].[tbComplianceResponseTeam].IsDeleted = 0" +  
                            " ORDER BY [dbo].[tbComplianceResponseTeam].[EntryID]";
            }
        }
        // ------------------------------------------------------------------------
        // - - - - - - - - - - - - - - 





        // ------------------------------------------------------------------------------------
        // -----------------------------------------------------------------------------------
        // - 'Serialize' to return filename or a 'compact' URL (parameter string)
        // -  - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
        public override string ToString()
        {
            // File-name or compact form: takes the URL parameters without parents and swaps
            // characters. For example, "?EntryID=5&IsTeamLead=False&...|" becomes
            // "-EntryID=5_IsTeamLead=False_...".
            string UrlParameters;

            UrlParameters = ToStringUrlParameters();
            UrlParameters = UrlParameters.Replace('?' , '-');
            UrlParameters = UrlParameters.Replace("&" , "_");
            // Removes the trailing '|' terminator.
            UrlParameters = UrlParameters.Replace("|" , "");            

            return UrlParameters ;
        }        
        // - - - - - - - - - - - - - - - - 

        public string ToStringJson(bool withParents = true) 
        {
            // Defaults to withParents true, unlike the other serializers, so each parent row
            // present is loaded and nested into the text.
            string UrlParameters;

            UrlParameters = ToStringUrlParameters(withParents);
            UrlParameters = UrlParameters.Replace('?' , '-');
            UrlParameters = UrlParameters.Replace("&" , "_");
            // Replaces every "Is", so IsTeamLead=False becomes FlagTeamLead=False and IsDeleted
            // becomes FlagDeleted. The replacement also applies inside values and nested parent
            // text.
            UrlParameters = UrlParameters.Replace("Is" , "Flag");
            // Runs after the '&' replacement, so a pair such as EntryID=5& ends up as EntryID:5_.
            // The '|' terminators are kept.
            UrlParameters = UrlParameters.Replace("=" , ":");
            UrlParameters = UrlParameters.Replace("~" , "-");

            return UrlParameters ;
        }        
        // - - - - - - - - - - - - - - - - 
        // ------------------------------------------------------------------------------------





        // ------------------------------------------------------------------------------------
        // - Serialize to 'URL Parameters' (generate '?id=20&startdate=2019/10/01.....' etc)
        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
         public string ToStringUrlParameters(bool withParents = false)   // [withParents] DEFAULT is [false]...
         {
             // Builds '?' + name=value& pairs + '|'. Keys below 1, or a null EmployeeFK, are left
             // out, while null audit columns are written as =NULL. For example, EntryID 5, visit
             // 3, noncorporate 7, no employee and IsTeamLead false give
             // "?EntryID=5&ComplianceVisitFK=3&NoncorporateFK=7&IsTeamLead=False&CreatedBy=NULL&...|".
             // With withParents, each key instead becomes a prefix such as
             // "ComplianceVisitComplianceVisitFK." followed by the parent's own string and '|'.
             // This calls ToStringUrlParameters on the loaded parent, so that parent row has to
             // exist.
             return
                '?' +

                ( EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + '&')  +           // [Required]...
                ( ComplianceVisitFK < 1 ? "" : (withParents ? "ComplianceVisitComplianceVisitFK." + ComplianceVisitComplianceVisitFK.ToStringUrlParameters(withParents) + '|' : "ComplianceVisitFK=" + ComplianceVisitFK.ToString() + '&'))  +           // [Required]...
                ( NoncorporateFK < 1 ? "" : (withParents ? "NoncorporateNoncorporateFK." + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + '|' : "NoncorporateFK=" + NoncorporateFK.ToString() + '&'))  +           // [Required]...
                ( EmployeeFK == null ? "" : (withParents ? "EmployeeEmployeeFK." + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + '|' : "EmployeeFK=" + EmployeeFK.ToString() + '&'))  +  
                "IsTeamLead=" + IsTeamLead.ToString() + '&'  +           // [Required]...
                (CreatedBy == null ? "CreatedBy=NULL&" : "CreatedBy=" + CreatedBy.ToString() + '&')  +           // [Nullable]...
                (CreatedOn == null ? "CreatedOn=NULL&" : "CreatedOn=" + CreatedOn.ToString() + '&')  +           // [Nullable]...
                (UpdatedBy == null ? "UpdatedBy=NULL&" : "UpdatedBy=" + UpdatedBy.ToString() + '&')  +           // [Nullable]...
                (UpdatedOn == null ? "UpdatedOn=NULL&" : "UpdatedOn=" + UpdatedOn.ToString() + '&')  +           // [Nullable]...
                "IsDeleted=" + IsDeleted.ToString() + '&'  +           // [Required]...
                "SysRowVersion=" + SysRowVersion.ToString() + '&'  +           // [Required]...
                (string.IsNullOrEmpty(SysRef) ? "SysRef=NULL&" : "SysRef=" + SysRef + '&')  +           // Nullable...
                '|';
         }
        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

        public string ToStringUrl()
        {
            // Strips '?', '|' and '&' with nothing in their place, so pairs run together, as in
            // "EntryID=5ComplianceVisitFK=3...". Only '=' separates a name from its value.
            return ToStringUrlParameters().Replace("?" , "").Replace("|" , "").Replace("&" , ""); 
        }
        // ------------------------------------------------------------------------------------








       //  -------------------------------------------------------------------------------------------------
        // - EXECUTE command for all ComplianceResponseTeam rows (paged)...
        public static string ALL(string search = "" , int pageNo = 1 , int pageSize = 25) 
        {
            // Builds the paged GET call: procedure name, then quoted user and session values, then
            // whatever valNull returns for the search text, then pageNo and pageSize. With the
            // defaults, the command ends in ",1,25". The numbers are formatted with the invariant
            // culture, so they do not depend on the thread culture.
            return "EXECUTE [dbo]." + SysDataSP + " " + "'GET' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +  ErpWeb.Services.MyCode.Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +  "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }       

        // - EXECUTE command for the FIRST ComplianceResponseTeam row...
        public static string RowFirst(int id , string search = "") 
        {            
                    // Builds a GET call whose last argument is the quoted text '@EntryID = n'. For
                    // id 12, it ends with ,'@EntryID = 12'.
                    return "EXECUTE [dbo]." + SysDataSP + " " + "'GET' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +  ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "'@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";     
        }

        // - EXECUTE command for the LAST ComplianceResponseTeam row...
        public static string RowLast(int id , string search = "") 
        {
           // Produces the same GET command text as RowFirst for the same id and search.
           return "EXECUTE [dbo]." + SysDataSP + " " + "'GET' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +  ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "'@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";     
        }

        // - EXECUTE command for the ComplianceResponseTeam row PREVIOUS TO 'id'...
        public static string RowPrevious(int id , string search = "") 
        {
            // Produces the same GET command text as RowFirst for the same id and search.
            return "EXECUTE [dbo]." + SysDataSP + " " + "'GET' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +  ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "'@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";     
        }

        // - EXECUTE command for the ComplianceResponseTeam row NEXT AFTER 'id'...
        public static string RowNext(int id , string search = "") 
        {
             // Produces the same GET command text as RowFirst for the same id and search.
             return "EXECUTE [dbo]." + SysDataSP + " " + "'GET' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +  ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "'@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";     
        }
        // -  -------------------------------------------------------------------------------------------------
        // -  -------------------------------------------------------------------------------------------------

    }  // ComplianceResponseTeam
}  // ErpWeb.Services.Models...
