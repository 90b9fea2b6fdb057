/*
 * Maps one row of tbNoncorporateWorkHistoryAttachment for Entity Framework and MVC forms, and
 * builds the command text for one stored procedure whose name is kept in a static field. The
 * static methods and the search class each assemble an EXEC string from an action name, the
 * current user and session values read through Utils, and their own arguments. They return that
 * text and leave running it to the caller. Two lookup properties fetch the parent work-history row
 * and the attachment-type row on first access and cache them in private fields. The ToString
 * family flattens the set fields into one "Name: value" text and can nest those parent rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Validation and display rules are declared as attributes on each property. The ^\d+$ pattern
    /// on the integer fields also rejects a minus sign, so form validation accepts only
    /// non-negative whole numbers.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbNoncorporateWorkHistoryAttachment", Schema = "dbo")]
    public class NoncorporateWorkHistoryAttachment
    {

        #region Constructors, Properties, System, FKs

        public NoncorporateWorkHistoryAttachment()
        {

        }

        /// <summary>
        /// The name of the stored procedure to get actions from
        /// </summary>
        private static string _SysDataSP = "tbNoncorporateWorkHistoryAttachment_sys_ws";

        /// <summary>
        /// Get or set the name of the stored procedure to get actions from
        /// </summary>
        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it. Because the field is static, a new value applies to every command built
            // afterwards by any caller in the process.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Holds the parent work-history row once the lookup property finds it. It is not cleared
        /// when NoncorporateWorkHistoryFK changes later, so the first object loaded keeps being
        /// returned.
        /// </summary>
        private NoncorporateWorkHistory _noncorporateWorkHistory;
        /// <summary>
        /// Holds the attachment-type row once found. Like the field above, it keeps the first row
        /// loaded even if AttachmentType is changed afterwards.
        /// </summary>
        private NoncorporateWorkHistoryAttachmentType _attachmentType;

        /// <summary>
        /// The database assigns this key on insert, so a new unsaved instance holds 0. The string
        /// builders treat any value under 1 as absent and leave it out.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// Required and not nullable, so the key always has some value. Values of 0 or below are
        /// treated as unset by both the parent lookup and the string builders.
        /// </summary>
        [Display(Name = "Noncorporate Work History")]
        [ForeignKey("NoncorporateWorkHistoryNoncorporateWorkHistoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int NoncorporateWorkHistoryFK { get; set; }
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required]
        public string Filename { get; set; }
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }
        /// <summary>
        /// An optional key into the attachment-type table. Null skips the type lookup and the
        /// type's entry in the string output, but 0 still triggers a lookup.
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        /// <summary>
        /// The dd-MMM-yyyy format applies in edit mode as well, so forms show only the date part of
        /// the stored value.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden field, so an edit form posts back the value it was loaded with.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        /// <summary>
        /// Unlike the other text fields, this one has no length limit and no validation attribute.
        /// </summary>
        public string Base64Data { get; set; }

        #endregion

        #region Convenience

        public string _ModelName
        {
            get
            {
                return (@"NoncorporateWorkHistoryAttachment");
            }
        }

        public string _TableName
        {
            get
            {
                return (@"tbNoncorporateWorkHistoryAttachment");
            }
        }

        /// <summary>
        /// Selects only the key column across the whole table, with no filter.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return (@"SELECT EntryID FROM tbNoncorporateWorkHistoryAttachment");
            }
        }

        #endregion

        /// <summary>
        /// .ToString() method
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Removes the braces and every comma from the parent-free parameter text, including
            // commas inside values such as Notes. For example, {EntryID: 5, Filename: a.pdf,
            // IsDeleted: False, SysRowVersion: 0, } becomes EntryID: 5 Filename: a.pdf IsDeleted:
            // False SysRowVersion: 0 followed by a trailing space.
            string urlParameters = ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");

            return urlParameters;

        }





        /// <summary>
        /// .ToStringJson() method
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // Includes parents by default, and strips the braces of the nested parent texts along
            // with its own. Each comma is swapped to a backtick and then every backtick to ", ",
            // so "5, " ends up as "5,  " with two spaces. Any backtick already in a value also
            // turns into a comma.
            return ToStringUrlParameters(withParents)
                            .Replace("{", "")
                            .Replace("}", "")
                            .Replace("NoncorporateWorkHistory: null,", "")
                            .Replace(",", "`")
                            .Replace("`", ", ");

        }





        /// <summary>
        /// .ToStringUrlParameters() method
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Emits "Name: value, " for each set field, always ending with ", }". EntryID and
            // NoncorporateWorkHistoryFK are skipped below 1, nullable fields are skipped when
            // null, and strings are skipped when null or empty. IsDeleted and SysRowVersion are
            // always written. Dates use the current culture's format. When withParents is true,
            // the parent's own text replaces the bare key. That branch calls the lookup result
            // directly, so the parent row must be found.
            string urlParameters = "{" +
                            ((EntryID < 1) ? "" : "EntryID: " + EntryID.ToString() + ", ") +
                            ((NoncorporateWorkHistoryFK < 1) ? "" : (withParents ? "NoncorporateWorkHistory: " + NoncorporateWorkHistoryNoncorporateWorkHistoryFK.ToStringUrlParameters(withParents) + ", " :"NoncorporateWorkHistoryFK: " + NoncorporateWorkHistoryFK.ToString() + ", ")) +
                            (string.IsNullOrEmpty(Filename) ? "" : "Filename: " + Filename + ", ") +
                            (!FileSize.HasValue ? "" : "FileSize: " + FileSize.ToString() + ", ") +
                            (string.IsNullOrEmpty(MimeType) ? "" : "MimeType: " + MimeType + ", ") +
                            (string.IsNullOrEmpty(Notes) ? "" : "Notes: " + Notes + ", ") +
                            ((!AttachmentType.HasValue) ? "" : (withParents ? "NoncorporateWorkHistoryAttachmentType: " + NoncorporateWorkHistoryAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ", " :"AttachmentType: " + AttachmentType.ToString() + ", ")) +
                            (!CreatedBy.HasValue ? "" : "CreatedBy: " + CreatedBy.ToString() + ", ") +
                            (!CreatedOn.HasValue ? "" : "CreatedOn: " + CreatedOn.ToString() + ", ") +
                            (!UpdatedBy.HasValue ? "" : "UpdatedBy: " + UpdatedBy.ToString() + ", ") +
                            (!UpdatedOn.HasValue ? "" : "UpdatedOn: " + UpdatedOn.ToString() + ", ") +
                            "IsDeleted: " + IsDeleted.ToString() + ", "+ 
                            "SysRowVersion: " + SysRowVersion.ToString() + ", "+ 
                            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef: " + SysRef + ", ") + 
                            "}";
            return urlParameters;
        }
        
        public string ToStringUrl()
        {
            // Produces the same text as ToString: no parents, no braces and no commas.
            string urlParameters = ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");

            return urlParameters;
        }

        #region FKs


        #region NoncorporateWorkHistoryNoncorporateWorkHistoryFK

        /// <summary>
        /// Get NoncorporateWorkHistory tbNoncorporateWorkHistory
        /// </summary>
        [InverseProperty("NoncorporateWorkHistoryAttachmentNoncorporateWorkHistoryFKs")]
        [ForeignKey("NoncorporateWorkHistoryFK")]
        public virtual NoncorporateWorkHistory NoncorporateWorkHistoryNoncorporateWorkHistoryFK 
        {
            // Returns null without querying when the key is under 1. Otherwise it queries once and
            // serves the cached object on later calls. withParents output in the string builders
            // goes through this getter, so it can trigger a database read.
            get 
            {
                if (NoncorporateWorkHistoryFK < 1) 
                {
                    return null;
                }
                else
                {
                   if (_noncorporateWorkHistory == null)
                   {
                        // The key is an int, so the appended text is only digits. FirstOrDefault
                        // gives null when no row matches, which leaves the cache empty so the next
                        // access queries again.
                        _noncorporateWorkHistory = DTO.NoncorporateWorkHistory_X("SELECT * FROM tbNoncorporateWorkHistory WHERE EntryID = " + NoncorporateWorkHistoryFK.ToString()).FirstOrDefault();
                   }

                   return _noncorporateWorkHistory;
                }
            }
        }

        #endregion

        #region NoncorporateWorkHistoryAttachmentTypeAttachmentType

        /// <summary>
        /// Get NoncorporateWorkHistoryAttachmentType tbNoncorporateWorkHistoryAttachmentType
        /// </summary>
        [InverseProperty("NoncorporateWorkHistoryAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual NoncorporateWorkHistoryAttachmentType NoncorporateWorkHistoryAttachmentTypeAttachmentType 
        {
            get 
            {
                // Only a null key skips the query here. Unlike the work-history lookup, there is
                // no check for values under 1.
                if (!AttachmentType.HasValue) 
                {
                    return null;
                }
                else
                {
                   if (_attachmentType == null)
                   {
                        // Same caching rule as the parent lookup: a missing row leaves the field
                        // null, and the next access repeats the query.
                        _attachmentType = DTO.NoncorporateWorkHistoryAttachmentType_X("SELECT * FROM tbNoncorporateWorkHistoryAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();
                   }

                   return _attachmentType;
                }
            }
        }

        #endregion

        #endregion

        #region Dropdowns - Select Queries to get dynamic value lists, e.g. options for queries

        #region SP ALL

        /// <summary>
        /// ALL stored procedure
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds a paged list_all call. ALL("x", 2, 25) gives EXEC
            // tbNoncorporateWorkHistoryAttachment_sys_ws `sys_action = list_all, then the user and
            // session values, `sys_search = the valNull form of "x", `sys_pageno = 2,
            // `sys_pagesize = 25. The page numbers use the invariant culture, so their text does
            // not depend on the thread culture.
            var storedProcedure =  "EXEC " + SysDataSP + " `sys_action = list_all, " +
                                    "`sys_user_entryid = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                                    "`sys_session_id = " + Utils.GetSessionValue(Sessions.SessionID) + ", " +
                                    "`sys_search = " + Utils.valNull(search) + ", " +
                                    "`sys_pageno = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                                    "`sys_pagesize = " + pageSize.ToString(CultureInfo.InvariantCulture);
            return storedProcedure;
        }

        #endregion

        #region SP ROW FIRST

        /// <summary>
        /// ROW FIRST stored procedure
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "")
        {
            // Differs from RowLast, RowPrevious and RowNext only in the sys_action value. Each
            // passes the current row id as sys_id together with the same user, session and search
            // arguments.
            var storedProcedure =  "EXEC " + SysDataSP + " `sys_action = list_first, " +
                                    "`sys_user_entryid = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                                    "`sys_session_id = " + Utils.GetSessionValue(Sessions.SessionID) + ", " +
                                    "`sys_search = " + Utils.valNull(search) + ", " +
                                    "`sys_id = " + id.ToString(CultureInfo.InvariantCulture);
            return storedProcedure;
        }

        #endregion

        #region SP ROW LAST

        /// <summary>
        /// ROW LAST stored procedure
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowLast(int id, string search = "")
        {
            // Same text as RowFirst, with the action list_last.
            var storedProcedure =  "EXEC " + SysDataSP + " `sys_action = list_last, " +
                                    "`sys_user_entryid = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                                    "`sys_session_id = " + Utils.GetSessionValue(Sessions.SessionID) + ", " +
                                    "`sys_search = " + Utils.valNull(search) + ", " +
                                    "`sys_id = " + id.ToString(CultureInfo.InvariantCulture);
            return storedProcedure;
        }


        #endregion

        #region SP ROW PREVIOUS

        /// <summary>
        /// ROW PREVIOUS stored procedure
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowPrevious(int id, string search = "")
        {
            // Same text as RowFirst, with the action list_previous, for stepping back from the
            // given id.
            var storedProcedure =  "EXEC " + SysDataSP + " `sys_action = list_previous, " +
                                    "`sys_user_entryid = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                                    "`sys_session_id = " + Utils.GetSessionValue(Sessions.SessionID) + ", " +
                                    "`sys_search = " + Utils.valNull(search) + ", " +
                                    "`sys_id = " + id.ToString(CultureInfo.InvariantCulture);
            return storedProcedure;
        }

        #endregion

        #region SP ROW NEXT

        /// <summary>
        /// ROW NEXT stored procedure
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowNext(int id, string search = "")
        {
            // Same text as RowFirst, with the action list_next, for stepping forward from the
            // given id.
            var storedProcedure =  "EXEC " + SysDataSP + " `sys_action = list_next, " +
                                    "`sys_user_entryid = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                                    "`sys_session_id = " + Utils.GetSessionValue(Sessions.SessionID) + ", " +
                                    "`sys_search = " + Utils.valNull(search) + ", " +
                                    "`sys_id = " + id.ToString(CultureInfo.InvariantCulture);
            return storedProcedure;
        }

        #endregion

        #endregion
    }


    /// <summary>
    /// Excluding SysDataSP from model binding stops a posted form field from setting the procedure
    /// name. Here the name is per instance, not static, so each search object starts with the
    /// default.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NoncorporateWorkHistoryAttachment_Search
    {

        /// <summary>
        /// The name of the stored procedure to get actions from
        /// </summary>
        private string _SysDataSP = "tbNoncorporateWorkHistoryAttachment_sys_ws";

        /// <summary>
        /// Get or set the name of the stored procedure to get actions from
        /// </summary>
        public string SysDataSP
        {
            // As in the model class, the name can be set from code but not read from outside.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// The _1 properties are the start of a range, or the single value for text fields; the _2
        /// properties are the end of the range.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }
        [Display(Name = "NoncorporateWorkHistoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? NoncorporateWorkHistoryFK_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? FileSize_1 { get; set; }
       [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
       [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AttachmentType_1 { get; set; }
        /// <summary>
        /// Each numeric _2 value is validated to be greater than or equal to its _1 counterpart
        /// when both are given, so a range such as 10 to 5 fails with the shown message.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_2 { get; set; }
        [Display(Name = "NoncorporateWorkHistoryFK")]
        [GenericCompare(CompareToPropertyName = "NoncorporateWorkHistoryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? NoncorporateWorkHistoryFK_2 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AttachmentType_2 { get; set; }
        
        /// <summary>
        /// Search() method
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            // Starts with the search action plus user and session, then appends ", `Name = value"
            // only for criteria that are not null. An empty string is therefore still sent.
            // Criteria go in this order: EntryID, NoncorporateWorkHistoryFK, Filename_1, FileSize,
            // MimeType_1, Notes_1, AttachmentType. Numbers go through valNull with true and text
            // without. For example, FileSize_1 = 100 alone adds ", `FileSize_1 = " followed by
            // valNull("100", true).
            var storedProcedure = "EXEC " + SysDataSP + " `sys_action = search, `sys_user_entryid = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", `sys_session_id = " + Utils.GetSessionValue(Sessions.SessionID) + "" + (EntryID_1 == null ? "" : ", `EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "") + (EntryID_2 == null ? "" : ", `EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "") +  (NoncorporateWorkHistoryFK_1 == null ? "" : ", `NoncorporateWorkHistoryFK_1 = " + Utils.valNull(NoncorporateWorkHistoryFK_1.ToString(), true) + "") +  (NoncorporateWorkHistoryFK_2 == null ? "" : ", `NoncorporateWorkHistoryFK_2 = " + Utils.valNull(NoncorporateWorkHistoryFK_2.ToString(), true) + "") + (Filename_1 == null ? "" : ", `Filename_1 = " + Utils.valNull(Filename_1) + "") + (FileSize_1 == null ? "" : ", `FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true) + "") + (FileSize_2 == null ? "" : ", `FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true) + "") + (MimeType_1 == null ? "" : ", `MimeType_1 = " + Utils.valNull(MimeType_1) + "") + (Notes_1 == null ? "" : ", `Notes_1 = " + Utils.valNull(Notes_1) + "") + (AttachmentType_1 == null ? "" : ", `AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true) + "") + (AttachmentType_2 == null ? "" : ", `AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true) + "");
            return storedProcedure; 
        }
    }
}
