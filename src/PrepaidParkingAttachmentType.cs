/*
 * Maps one row of dbo.tbPrepaidParkingAttachmentType, with validation and display attributes for
 * MVC forms, and builds SQL text for reading it. The partial class has three parts: the entity
 * fields with their text renderings, a method that loads attachment rows whose AttachmentType
 * equals this EntryID, and static builders that return EXEC strings for the select procedure.
 * Every builder reads the shared static SysDataSP name and the current session's user and session
 * values. The builders only return command text and leave running it to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #region POCO Classes

    [Table("tbPrepaidParkingAttachmentType", Schema = "dbo")]
    public partial class PrepaidParkingAttachmentType
    {
        public PrepaidParkingAttachmentType()
        {

        }

        /// <summary>
        /// Static, so one procedure name is shared by every builder in the process, and setting
        /// SysDataSP changes it for all later calls.
        /// </summary>
        private static string __spSelectName = "tbPrepaidParkingAttachmentType_Select";

        /// <summary>
        /// Assigned by the database; ToStringUrlParameters treats values below 1 as unsaved and
        /// writes an empty EntryID.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Prepaid Parking Attachment Type Name")]
        [MaxLength(150)]
        [Required]
        public string PrepaidParkingAttachmentTypeName { get; set; }

        [Display(Name = "Required?")]
        [Required]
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

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }


        public string _ModelName
        {
            get
            {
                return "PrepaidParkingAttachmentType";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbPrepaidParkingAttachmentType";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [dbo].[tbPrepaidParkingAttachmentType]";
            }
        }

        public override string ToString()
        {
            // Turns the Utils bracket markers into parentheses and drops Utils.AmpersandText.
            return this.ToStringUrlParameters().Replace(Utils.LeftCurlyBracket, "(").Replace(Utils.RightCurlyBracket, ")").Replace(Utils.AmpersandText, "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Only the literal "&" becomes ", ", so an empty field such as CreatedBy shows as
            // "CreatedBy: , ", and "+" turns into a space.
            return this.ToStringUrlParameters(withParents).Replace(Utils.LeftCurlyBracket, "(").Replace(Utils.RightCurlyBracket, ")").Replace("&", ", ").Replace("=", ": ").Replace("+", " ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every field is written in a fixed order, even when it has no value. A null or empty
            // value gives "Name=&" with a literal ampersand, while a present value is followed by
            // Utils.AmpersandText. For example, EntryID 0 gives "EntryID=&" but 7 gives
            // "EntryID=7" plus AmpersandText. Booleans render as "True" or "False", and the dates
            // use the current culture's format.
            return ")" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + Utils.AmpersandText : "EntryID=&") + (string.IsNullOrEmpty(PrepaidParkingAttachmentTypeName) ? "PrepaidParkingAttachmentTypeName=&" : "PrepaidParkingAttachmentTypeName=" + PrepaidParkingAttachmentTypeName + Utils.AmpersandText) + "IsRequired=" + IsRequired.ToString() + Utils.AmpersandText + (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + Utils.AmpersandText) + (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + Utils.AmpersandText) + (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + Utils.AmpersandText) + (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + Utils.AmpersandText) + "IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "}";
        }
        
        public string ToStringUrl()
        {
            // Removing every "&" makes empty fields run into the next name, for example
            // "EntryID=PrepaidParkingAttachmentTypeName=...".
            return this.ToStringUrlParameters().Replace(")", "").Replace("&", "").Replace(Utils.AmpersandText, "");
        }

    }
    #endregion


    #region NavigationAccessors and Methods


    partial class PrepaidParkingAttachmentType
    {
        public virtual async Task<ICollection<PrepaidParkingAttachment>> PrepaidParkingAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // sqlFilter is appended straight after the AttachmentType condition, so a non-empty
            // filter needs its own leading " AND ...".
            return DTO.PrepaidParkingAttachment_X("SELECT * FROM tbPrepaidParkingAttachment WHERE AttachmentType=" + this.EntryID + sqlFilter);

        }

    }

    #endregion


    #region Stored Procedure methods

    partial class PrepaidParkingAttachmentType
    {
        /// <summary>
        /// Outside code can redirect the procedure for every builder but cannot read the name back.
        /// </summary>
        public static string SysDataSP { set { __spSelectName = value; } private get { return __spSelectName; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // @p0 and @p1 take the session's UserEntryID and SessionID, with "0" passed as the
            // fallback. @p2 carries the search text, and @p3 and @p4 carry the page number and
            // page size in invariant culture. For example, page 2 of 25 ends ",@p3=2,@p4=25".
            return "EXEC " + SysDataSP + " @p0=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@p1=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@p2=" + Utils.valNull(search) + ",@p3=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@p4=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Here @p3 holds a direction word instead of a page number, and the anchor id goes in
            // @p6. For example, RowFirst(12) ends ",@p3=N'First',@p6=12".
            return "EXEC " + SysDataSP + " @p0=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@p1=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@p2=" + Utils.valNull(search) + ",@p3=N'First',@p6=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @p0=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@p1=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@p2=" + Utils.valNull(search) + ",@p3=N'Last',@p6=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowFirst only in the N'Previous' direction word.
            return "EXEC " + SysDataSP + " @p0=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@p1=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@p2=" + Utils.valNull(search) + ",@p3=N'Previous',@p6=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @p0=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@p1=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@p2=" + Utils.valNull(search) + ",@p3=N'Next',@p6=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }



    #endregion

}
