/*
 * Maps one row of dbo.tbCaseHearing to an entity whose validation and display attributes drive MVC
 * forms, and adds helpers around it. Four parent records are fetched lazily by DTO queries keyed
 * on the foreign key values, and two child collections are queried on demand by EntryID.
 * ToStringUrlParameters builds a pipe-delimited name|type|value string, which ToString,
 * ToStringJson and ToStringUrl then rewrite, optionally nesting each parent's own string in place
 * of its key. Static helpers build EXEC statements for the stored procedure held in the shared
 * SysDataSP, passing the session's user and session values for paging and row navigation.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// EntryID is filled by the database identity on insert, so an unsaved instance has 0: it
    /// writes no EntryID segment, and its child queries filter on CaseHearingFK = 0.
    /// </summary>
    [Table("tbCaseHearing", Schema = "dbo")]
    public class CaseHearing
    {
        #region Field Definitions

        // C# Data Type Definition
        // Field Name                Data Type        P_Key    F_Key    Max Length

        [Key, Display(Name = "Id")]
                                    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                                    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int                  EntryID                 { get; set; }                                   // int            PK                   

        /// <summary>
        /// The ForeignKey attribute here names the navigation property rather than a column. The
        /// lazy getter and ToStringUrlParameters treat any value below 1 as having no parent, so
        /// the default 0 yields null and no segment even though the field is Required.
        /// </summary>
        [Required, Display(Name = "Judicial Case")]
        [ForeignKey("JudicialCaseJudicialCaseFK")]
                                    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int                  JudicialCaseFK          { get; set; }        // int            FK   tbJudicialCase.EntryID      

        /// <summary>
        /// HearingStarted is non-nullable and always appears in the string forms, as the current
        /// culture's DateTime text; the dd-MMM-yyyy format only affects MVC display and editing.
        /// </summary>
        [Required, Display(Name = "Hearing Started"), 
            DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime             HearingStarted          { get; set; }                                   // datetime       Inx                  

        /// <summary>
        /// The nullable dates are left out of the string forms whenever they have no value.
        /// </summary>
        [Display(Name = "Hearing Ended"),
            DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime?            HearingEnded            { get; set; }                                   // datetime                            

        /// <summary>
        /// A nullable key counts as set whenever it has a value, even 0, unlike the int keys, which
        /// need 1 or more before a parent is looked up or nested.
        /// </summary>
        [Display(Name = "Case Hearing Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int?                 CaseHearingTypeFK       { get; set; }        // int            FK   tbCaseHearingType.EntryID   

        /// <summary>
        /// As with JudicialCaseFK, a value below 1 counts as no hearing room in both the getter and
        /// the string builder; the parent type is AddressLocation.
        /// </summary>
        [Required, 
            Display(Name = "Hearing Room")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int                  HearingRoomFK           { get; set; }        // int            FK   tbAddressLocation.EntryID   

        [Display(Name = "Next Adjourned Date"),
            DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime?            NextAdjournedDate       { get; set; }                                   // datetime                            

        [Display(Name = "Case Invitation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int?                 CaseInvitationFK        { get; set; }        // int            FK   tbCaseInvitation.EntryID    
                                   
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int?                 CreatedBy               { get; set; }                                   // int                                 

        [Display(Name = "Created On"), 
            DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime?            CreatedOn               { get; set; }                                   // datetime                            

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int?                 UpdatedBy               { get; set; }                                   // int                                 

        [Display(Name = "Updated On"), 
            DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime?            UpdatedOn               { get; set; }                                   // datetime                            

        /// <summary>
        /// IsDeleted and SysRowVersion are always written to the string forms, the bool as True or
        /// False.
        /// </summary>
        [Required, Display(Name = "Deleted?")]
        public bool                 IsDeleted               { get; set; }                                   // bit                                  

        /// <summary>
        /// HiddenInput makes MVC render this as a hidden field, so edit forms post it back.
        /// </summary>
        [Display(Name = "Sys Row Version"), HiddenInput]
        public long                 SysRowVersion           { get; set; }                                   // timestamp                            

        /// <summary>
        /// Written only when not null or empty; in ToString and ToStringJson its |nvarchar| marker
        /// becomes ~/.
        /// </summary>
        [MaxLength(150), Display(Name = "Sys Ref")]
        public string               SysRef                  { get; set; }                                   // nvarchar       Inx                  150
        #endregion Field Definitions

        #region Meta Data

        /// <summary>
        /// These return fixed strings; _TableName matches the Table attribute, and _SelectSQL has
        /// no WHERE clause, so it returns every row, including rows with IsDeleted set.
        /// </summary>
        public string _ModelName    { get { return "CaseHearing"; } } 

        public string _TableName    { get { return "tbCaseHearing"; } }

        public string _SelectSQL    { get { return "SELECT * FROM tbCaseHearing"; } }

        #endregion Meta Data
        
        #region ToString
        
        public override string ToString()
        {
            // The pipe removal must run last because the first two replacements match on pipes:
            // EntryID 5 gives ~/EntryID|integer|5|, then ~/EntryID|int|5|, then ~/EntryIDint5.
            // Parents are not nested here.
            return ToStringUrlParameters().
                Replace("|integer|", "|int|").
                Replace("|nvarchar|", "~/").
                Replace("|", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, the pipes are kept, and withParents defaults to true. Each set key
            // is therefore replaced by the parent's own string, read through its getter, which may
            // query the database. The list, length and trim rewrites match no marker this class
            // writes itself.
            return ToStringUrlParameters(withParents).
                Replace("|integer|", "|int|").
                Replace("|nvarchar|", "~/").
                Replace("|list|", "|x|").
                Replace("|length|", "|Length|").
                Replace("|trim|", "|Trim|");
        }

        /// <summary>
        /// Each segment is Name|type|value| and the whole is wrapped in ~/ and ~. For example,
        /// EntryID 5, JudicialCaseFK 7, HearingRoomFK 0, no optional values and withParents false
        /// give
        /// ~/EntryID|integer|5|JudicialCaseFK|integer|7|HearingStarted|datetime|…|IsDeleted|bit|False|SysRowVersion|timestamp|0|~.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A nested parent segment is Name|parent string|, with the parent's own ~/ and ~
            // markers inside, and withParents is passed on to the parent's call.
            return                                                                                      "~/"                                                    + 
                                                                  ((this.EntryID < 1 ) ? "" : "EntryID|integer|" + this.EntryID + "|")                      +
                                           ((this.JudicialCaseFK < 1 ) ? "" : (withParents) ? "JudicialCaseJudicialCaseFK|" + this.JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents) + "|" : "JudicialCaseFK|integer|" + this.JudicialCaseFK + "|")                      +
                                                                                                            "HearingStarted|datetime|" + this.HearingStarted                                      + "|" + 
        ((!this.HearingEnded.HasValue ) ? "" : "HearingEnded|datetime|" + this.HearingEnded + "|")                                                                                      +
        ((!this.CaseHearingTypeFK.HasValue ) ? "" : (withParents) ? "CaseHearingTypeCaseHearingTypeFK|" + this.CaseHearingTypeCaseHearingTypeFK.ToStringUrlParameters(withParents) + "|" : "CaseHearingTypeFK|integer|" + this.CaseHearingTypeFK + "|")                      +
                                                                ((this.HearingRoomFK < 1 ) ? "" : (withParents) ? "AddressLocationHearingRoomFK|" + this.AddressLocationHearingRoomFK.ToStringUrlParameters(withParents) + "|" : "HearingRoomFK|integer|" + this.HearingRoomFK + "|")                      +
        ((!this.NextAdjournedDate.HasValue ) ? "" : "NextAdjournedDate|datetime|" + this.NextAdjournedDate + "|")                                                                                      +
        ((!this.CaseInvitationFK.HasValue ) ? "" : (withParents) ? "CaseInvitationCaseInvitationFK|" + this.CaseInvitationCaseInvitationFK.ToStringUrlParameters(withParents) + "|" : "CaseInvitationFK|integer|" + this.CaseInvitationFK + "|")                      +
        ((!this.CreatedBy.HasValue ) ? ""         : "CreatedBy|integer|"         + this.CreatedBy.ToString()                                          + "|") + 
        ((!this.CreatedOn.HasValue ) ? ""         : "CreatedOn|datetime|"        + this.CreatedOn.ToString()                                          + "|") + 
        ((!this.UpdatedBy.HasValue ) ? ""         : "UpdatedBy|integer|"         + this.UpdatedBy.ToString()                                          + "|") + 
        ((!this.UpdatedOn.HasValue ) ? ""         : "UpdatedOn|datetime|"        + this.UpdatedOn.ToString()                                          + "|") + 
                                                                                                            "IsDeleted|bit|" + this.IsDeleted                                                     + "|" +
                                                                                                            "SysRowVersion|timestamp|" + this.SysRowVersion                                       + "|" +       
             ((string.IsNullOrEmpty(this.SysRef) ) ? "" : "SysRef|nvarchar|" + this.SysRef + "|")                                                                                       +
                                                                                                       "~";
        }

        public string ToStringUrl()
        {
            // Strips the markers and pipes without the type rewrite, so EntryID 5 becomes
            // EntryIDinteger5 here but EntryIDint5 in ToString.
            return ToStringUrlParameters().Replace("~/","").Replace("~","").Replace("|","");
        }
        #endregion ToString

        #region Child Relationships

        /// <summary>
        /// Backing caches for the parent getters. Each is filled on the first read that finds a
        /// row. A null result is not stored, so a missing parent is queried again on every read.
        /// </summary>
        private JudicialCase _JudicialCaseJudicialCaseFK;
        private CaseHearingType _CaseHearingTypeCaseHearingTypeFK;
        private AddressLocation _AddressLocationHearingRoomFK;
        private CaseInvitation _CaseInvitationCaseInvitationFK;

        /// <summary>
        /// InverseProperty pairs this navigation with the named collection on JudicialCase.
        /// </summary>
        [InverseProperty("CaseHearingJudicialCaseFKs")]
        [ForeignKey("JudicialCaseFK")]
        public virtual JudicialCase JudicialCaseJudicialCaseFK
        {
           get 
           { 
               // Same rule as ToStringUrlParameters: a key below 1 means no parent and no query.
               if (this.JudicialCaseFK >= 1 )
               {
                    if (_JudicialCaseJudicialCaseFK == null)
                    {
                        // FirstOrDefault keeps the first row the DTO call returns, or null when
                        // none match.
                        _JudicialCaseJudicialCaseFK = DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE EntryID = " + this.JudicialCaseFK).FirstOrDefault();
                    }

                    return _JudicialCaseJudicialCaseFK;
                }
                
                return null;
            }
        }

        [InverseProperty("CaseHearingCaseHearingTypeFKs")]
        [ForeignKey("CaseHearingTypeFK")]
        public virtual CaseHearingType CaseHearingTypeCaseHearingTypeFK
        {
           get 
           { 
               // Any value, including 0, triggers a lookup here.
               if (this.CaseHearingTypeFK.HasValue)
               {
                    if (_CaseHearingTypeCaseHearingTypeFK == null)
                    {
                        _CaseHearingTypeCaseHearingTypeFK = DTO.CaseHearingType_X("SELECT * FROM tbCaseHearingType WHERE EntryID = " + this.CaseHearingTypeFK).FirstOrDefault();
                    }

                    return _CaseHearingTypeCaseHearingTypeFK;
                }
                
                return null;
            }
        }

        [InverseProperty("CaseHearingHearingRoomFKs")]
        [ForeignKey("HearingRoomFK")]
        public virtual AddressLocation AddressLocationHearingRoomFK
        {
           get 
           { 
               if (this.HearingRoomFK >= 1 )
               {
                    if (_AddressLocationHearingRoomFK == null)
                    {
                        _AddressLocationHearingRoomFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + this.HearingRoomFK).FirstOrDefault();
                    }

                    return _AddressLocationHearingRoomFK;
                }
                
                return null;
            }
        }

        [InverseProperty("CaseHearingCaseInvitationFKs")]
        [ForeignKey("CaseInvitationFK")]
        public virtual CaseInvitation CaseInvitationCaseInvitationFK
        {
           get 
           { 
               // As with the hearing type, any value triggers the lookup, whereas the int keys
               // above need at least 1.
               if (this.CaseInvitationFK.HasValue)
               {
                    if (_CaseInvitationCaseInvitationFK == null)
                    {
                        _CaseInvitationCaseInvitationFK = DTO.CaseInvitation_X("SELECT * FROM tbCaseInvitation WHERE EntryID = " + this.CaseInvitationFK).FirstOrDefault();
                    }

                    return _CaseInvitationCaseInvitationFK;
                }
                
                return null;
            }
        }

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over these query wrappers.
        /// </summary>
        [DebuggerStepThrough]
        public virtual async Task<ICollection<CaseHearingAppearance>> CaseHearingAppearanceCaseHearingFKs(string sqlFilter = "")
        {
            // sqlFilter is appended after a space, so it has to continue the WHERE clause. For
            // example, EntryID 12 with "AND IsDeleted = 0" gives …WHERE CaseHearingFK = 12 AND
            // IsDeleted = 0. Every call runs a new query and nothing is cached.
            return await DTO.CaseHearingAppearance("SELECT * FROM tbCaseHearingAppearance WHERE CaseHearingFK = " + this.EntryID + " " + sqlFilter);
        }

        [DebuggerStepThrough]
        public virtual async Task<ICollection<CaseHearingAttachment>> CaseHearingAttachmentCaseHearingFKs(string sqlFilter = "")
        {
            // Same shape as the appearance query: the filter follows the EntryID match, and the
            // default empty string leaves only a trailing space.
            return await DTO.CaseHearingAttachment("SELECT * FROM tbCaseHearingAttachment WHERE CaseHearingFK = " + this.EntryID + " " + sqlFilter);
        }

        #endregion Child Relationships

        #region Helper Functions
 
        /// <summary>
        /// Static, so every instance, ALL and the Row methods share one value. The getter is
        /// private: other code can replace the procedure name but not read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "NW_sp_Brief_SelectAll";
        
        // Used in stored procedures 
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments go in this order: the session's user entry ID, the session ID, NULL,
            // search, page number and page size. For example, pageNo 2 and pageSize 25 end the
            // statement with ", 2, 25". InvariantCulture keeps the digits free of culture
            // formatting.
            return "Exec " + CaseHearing.SysDataSP  + " " +
                Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))   + ", " +
                "NULL, " +
                Utils.valNull(search)    + ", " +
                pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        // Get the first row 
        // Get the last row 
        // Get the previous row 
        // Get the next row 
        
        public static string RowFirst(int id, string search = "")
        {
            // The Row methods reuse ALL's argument positions: the fifth slot carries a fixed code
            // (1 here) and the sixth carries the given id instead of a page size.
            return "Exec " + CaseHearing.SysDataSP  + " " +
                Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))   + ", " +
                "NULL, " +
                Utils.valNull(search)                      + ", " +
                "1, " +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Identical to RowFirst except that 3 goes in the fifth slot.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + CaseHearing.SysDataSP  + " " +
                Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))   + ", " +
                "NULL, " +
                Utils.valNull(search)                      + ", " +
                "3, " +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Identical to RowFirst except that 2 goes in the fifth slot.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + CaseHearing.SysDataSP  + " " +
                Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))   + ", " +
                "NULL, " +
                Utils.valNull(search)                      + ", " +
                "2, " +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Identical to RowFirst except that 4 goes in the fifth slot.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + CaseHearing.SysDataSP  + " " +
                Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))   + ", " +
                "NULL, " +
                Utils.valNull(search)                      + ", " +
                "4, " +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Helper Functions
        /// <summary>
        /// These properties carry no attributes and are not read by ToStringUrlParameters, so they
        /// never appear in the string forms. HearingDate and CaseFilingFK are non-nullable and
        /// default to DateTime.MinValue and 0.
        /// </summary>
        public DateTime? BatchingEndTime { get; set; }
        public DateTime? BatchingTime { get; set; }
        public int CaseFilingFK { get; set; }
        public string CaseFilingName { get; set; }
        public string Comments { get; set; }
        public DateTime? CompletedOn { get; set; }
        public DateTime? DateAdjournTo { get; set; }
        public string DestinationName { get; set; }
        public DateTime HearingDate { get; set; }
        public DateTime? HearingEndTime { get; set; }
        public DateTime? HearingTime { get; set; }
        public DateTime? NextHearingDate { get; set; }
        public DateTime? NextHearingEndTime { get; set; }
        public DateTime? NextHearingTime { get; set; }
        public int? ResultFK { get; set; }
        public string TableName { get; set; }
    }
}
