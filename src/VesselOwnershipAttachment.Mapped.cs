/*
 * Maps rows of tbVesselOwnershipAttachment to an entity and loads each row's parent ownership and
 * attachment type records on first access. It also builds T-SQL EXEC text for a stored procedure
 * whose name is held in a static field shared by the list and record-navigation builders. Each
 * builder puts the session user ID and the quoted session ID before its own arguments. All the
 * entity's text forms start from ToStringUrlParameters, which ToString, ToStringJson and
 * ToStringUrl then rewrite by string replacement. A separate search-criteria class holds start and
 * end values and turns the set ones into named arguments for its own copy of the procedure name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselOwnershipAttachment", Schema = "dbo")]
    public partial class VesselOwnershipAttachment
    {

        public VesselOwnershipAttachment() //constructor
        {

        }

        ///////////// regular properties /////////////////

        private static string _SysDataSP = "usr.SP_Erp_R_H_All_VesselOwnershipAttachment";

        /// <summary>
        /// ToStringUrlParameters leaves EntryID out when it is 0 or less, as it is on a new
        /// instance.
        /// </summary>
        [Display(Name = "Id")]
        [Key()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// A non-nullable int, so 0 on a new instance means no parent. The navigation property
        /// returns null, and ToStringUrlParameters skips the field, for any value below 1.
        /// </summary>
        [Required()]
        [ForeignKey("VesselOwnershipVesselOwnershipFK")]
        [Display(Name = "Vessel Ownership")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int VesselOwnershipFK { get; set; }

        [Required()]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        public string Filename { get; set; }

        /// <summary>
        /// The pattern tests the number's text, so a negative value such as -4 fails validation,
        /// while null passes and leaves the field empty.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format applies only to display and edit views. ToStringUrlParameters
        /// writes CreatedOn with the default DateTime.ToString, which follows the current culture
        /// and includes the time.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        
        /// <summary>
        /// The nullable fields are skipped when unset, but ToStringUrlParameters writes IsDeleted
        /// and SysRowVersion on every call, even as False and 0.
        /// </summary>
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        /// <summary>
        /// Has no attributes and is not part of ToStringUrlParameters, so none of the text forms
        /// carry the file content.
        /// </summary>
        public string Base64Data { get; set; }
        ////////////////////// navigation properties /////////////////////

        [ForeignKey("VesselOwnershipFK")]
        [InverseProperty("VesselOwnershipAttachmentVesselOwnershipFKs")]
        public virtual VesselOwnership VesselOwnershipVesselOwnershipFK
        {
            get
            {
                // A value below 1 returns null without touching the database.
                if (VesselOwnershipFK < 1)
                {
                    return null;
                }
                else
                {
                    // The result is cached on the instance. A lookup that finds no row leaves the
                    // cache null, so each later read runs the query again. A parent that was found
                    // is kept even if VesselOwnershipFK changes afterwards.
                    if (this.vesselownership == null)
                    {
                        // Only the int's digits are appended to the SQL, and FirstOrDefault turns
                        // an empty result into null.
                        this.vesselownership = DTO.VesselOwnership_X("SELECT * FROM tbVesselOwnership WHERE EntryID = " + VesselOwnershipFK.ToString()).FirstOrDefault();
                    }
                    return this.vesselownership;
                }
            }
        }
        private VesselOwnership vesselownership;

        [ForeignKey("AttachmentType")]
        [InverseProperty("VesselOwnershipAttachmentAttachmentTypes")]
        public virtual VesselOwnershipAttachmentType VesselOwnershipAttachmentTypeAttachmentType
        {
            get
            {
                // Only null skips the lookup here. An AttachmentType of 0 still runs the query,
                // unlike the below-1 check on VesselOwnershipFK.
                if (AttachmentType == null)
                {
                    return null;
                }
                else
                {
                    if (this.vesselownershipattachmenttype == null)
                    {
                        this.vesselownershipattachmenttype = DTO.VesselOwnershipAttachmentType_X("SELECT * FROM tbVesselOwnershipAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();
                    }
                    return this.vesselownershipattachmenttype;
                }
            }
        }
        private VesselOwnershipAttachmentType vesselownershipattachmenttype;

        //////////////// static RowString Properties //////////////////

        public static string SysDataSP
        {
            // The getter is private, so only the static builders read the name. Because the field
            // is static, setting it changes the procedure for every later call in the process.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            //returns arrray of JSON objects 
            return "EXEC " + SysDataSP +
                " @UserId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionGuid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Arg1 = " + MyCode.Utils.valNull(search) +
                ",@Arg2 = " + pageNo.ToString(CultureInfo.InvariantCulture) + //works as pageNum
                ",@Arg3 = " + pageSize.ToString(CultureInfo.InvariantCulture); //works as pageSize
        }
        static public string RowFirst(int id, string search = "")
        {
            //returns first record as JSON object 
            return "EXEC " + SysDataSP +
                " @UserId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionGuid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Arg1 = " + MyCode.Utils.valNull(search) +
                ",@Arg2 = 'FIRST' " +
                ",@Arg3 = " + id.ToString(CultureInfo.InvariantCulture); //works as EntryID 
        }
        static public string RowLast(int id, string search = "")
        {
            //returns last record as JSON object 
            return "EXEC " + SysDataSP +
                " @UserId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionGuid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Arg1 = " + MyCode.Utils.valNull(search) +
                ",@Arg2 = 'LAST' " +
                ",@Arg3 = " + id.ToString(CultureInfo.InvariantCulture); //works as EntryID 
        }
        static public string RowPrevious(int id, string search = "")
        {
            //returns Previous record as JSON object 
            return "EXEC " + SysDataSP +
                " @UserId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionGuid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Arg1 = " + MyCode.Utils.valNull(search) +
                ",@Arg2 = 'PREVIOUS' " +
                ",@Arg3 = " + id.ToString(CultureInfo.InvariantCulture); //works as EntryID 
        }
        static public string RowNext(int id, string search = "")
        {
            //returns next record as JSON object 
            return "EXEC " + SysDataSP +
                " @UserId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionGuid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Arg1 = " + MyCode.Utils.valNull(search) +
                ",@Arg2 = 'NEXT' " +
                ",@Arg3 = " + id.ToString(CultureInfo.InvariantCulture); //works as EntryID 
        }

        public string _ModelName
        {
            get { return "VesselOwnershipAttachment_DTO"; }
        }
        public string _TableName
        {
            get { return "tbVesselOwnershipAttachment"; }
        }
        /// <summary>
        /// The query has no WHERE clause, so it reads every row, including rows with IsDeleted set.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT * FROM [dbo].[tbVesselOwnershipAttachment]"; }
        }

        /// <summary>
        /// This method will return all the properties than can be used in an HTTP request Query String
        /// so that this can be passed using a URL or use list of separate dropdown values to searh from
        /// Only non null Values are returned so that you do not need to specify what you need to search on
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Trace for EntryID 5 with no other values set: ToStringUrlParameters gives
            // ?Arg1=EntryID:5&Arg1=IsDeleted:False&Arg1=SysRowVersion:0&Arg1= and this method
            // returns {"Arg1":"EntryID:5&Arg1=IsDeleted:False&Arg1=SysRowVersion:0&Arg1= with only
            // the leading marker rewritten.
            return (this.ToStringUrlParameters(false).
                Replace("?Arg1=", "{\"Arg1\":\"").
                Replace("&Arg2=", "\",\"Arg2\":\"").
                Replace("&Arg3=", ""));
        }
        /// <summary>
        /// This method will return all the properties in JSON string format so that this can be passed as HTTP query 
        /// string for the purpse of searching.
        /// </summary>
        /// <param name="withParents">default is true so all parent elements expanded. Set False for simple objects. This will create JSON that is un expanded</param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, unlike ToStringUrlParameters. Each set foreign key
            // therefore triggers the parent lookup through the navigation property and nests the
            // parent's own text in parentheses.
            return (this.ToStringUrlParameters(withParents).
                Replace("?Arg1=", "{\"Arg1\":\"").
                Replace("&Arg2=", "\",\"Arg2\":\"").
                Replace("&Arg3=", "\",\"Arg3\":\"").
                Replace("&Arg4=", "\",\"Arg4\":\"").
                Replace("&Arg5=", "\",\"Arg5\":\""));
        }

        /// <summary>
        /// This method will return all the properties that have a non null value so 
        /// that it will return ONLY NOT NULL Properties.
        /// </summary>
        /// <param name="withParents">default is false so all parent elements are NOT expanded. Set True to create and expanded JSON structure. This will create JSON that is has all children been expanded. </param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each set field adds Name:value followed by &Arg1=. Strings are skipped when null or
            // empty, nullable values when null, and the two IDs when below 1. Values go in as they
            // are, with no URL encoding, so a Filename holding & or : runs into the separators.
            // With withParents true, a parent is written as Name:(...) with no &Arg1= after the
            // closing parenthesis.
            return "?Arg1=" +
                (EntryID < 1 ? "" : "EntryID:" + EntryID.ToString() + "&Arg1=") +
                (VesselOwnershipFK < 1 ? "" : (withParents ? "VesselOwnershipVesselOwnershipFK:(" + VesselOwnershipVesselOwnershipFK.ToStringUrlParameters(withParents) + ")" : "VesselOwnershipFK:" + VesselOwnershipFK.ToString() + "&Arg1=")) +
                (string.IsNullOrEmpty(Filename) ? "" : "Filename:" + Filename + "&Arg1=") +
                (FileSize == null ? "" : "FileSize:" + FileSize.ToString() + "&Arg1=") +
                (string.IsNullOrEmpty(MimeType) ? "" : "MimeType:" + MimeType + "&Arg1=") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes:" + Notes + "&Arg1=") +
                (AttachmentType == null ? "" : (withParents ? "VesselOwnershipAttachmentTypeAttachmentType:(" + VesselOwnershipAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ")" : "AttachmentType:" + AttachmentType.ToString() + "&Arg1=")) +
                (CreatedBy == null ? "" : "CreatedBy:" + CreatedBy.ToString() + "&Arg1=") +
                (CreatedOn == null ? "" : "CreatedOn:" + CreatedOn.ToString() + "&Arg1=") +
                (UpdatedBy == null ? "" : "UpdatedBy:" + UpdatedBy.ToString() + "&Arg1=") +
                (UpdatedOn == null ? "" : "UpdatedOn:" + UpdatedOn.ToString() + "&Arg1=") +
                "IsDeleted:" + IsDeleted.ToString() + "&Arg1=" +
                "SysRowVersion:" + SysRowVersion.ToString() + "&Arg1=" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef:" + SysRef + "&Arg1=") +
                "";

        }

        public string ToStringUrl()
        {
            // Removes both markers and then every remaining '=', including any inside values, so
            // fields run together. The entity from the ToString trace gives
            // EntryID:5IsDeleted:FalseSysRowVersion:0.
            return ToStringUrlParameters(withParents: false).
            Replace("?Arg1=", "").
            Replace("&Arg1=", "").
            Replace("=", ""); //use : as in JSON explicitly for and operator
        }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselOwnershipAttachment_Search
    {
        ////////////////////////////////////  Display Search ////////////////

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        /// <summary>
        /// Each criterion has a start value (_1) and an end value (_2). The numeric _2 properties
        /// carry a GenericCompare against their _1 partner with the GreaterThanOrEqual operator.
        /// </summary>
        [Display(Name = "VesselOwnershipFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselOwnershipFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }

        [Display(Name = "VesselOwnershipFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VesselOwnershipFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VesselOwnershipFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        //////////////// static Model Properties //////////////////

        private string _SysDataSP = "usr.SP_Erp_R_H_All_VesselOwnershipAttachment";

        /// <summary>
        /// The class's Bind attribute excludes this property, so MVC model binding does not fill it
        /// from request data. Unlike the entity's static field, this one belongs to each search
        /// object.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            // Example: EntryID_1 = 3 and FileSize_2 = 100 give the session arguments followed by
            // ,@Arg1 = valNull("3", true) and ,@Arg7 = valNull("100", true). Strings are checked
            // only for null, so an empty Filename_1 is still sent through valNull.
            return "EXEC " + SysDataSP +
                " @UserId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionGuid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1 == null ? "" : ",@Arg1 =" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@Arg2 =" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (VesselOwnershipFK_1 == null ? "" : ",@Arg3 =" + MyCode.Utils.valNull(VesselOwnershipFK_1.ToString(), true)) +
                (VesselOwnershipFK_2 == null ? "" : ",@Arg4 =" + MyCode.Utils.valNull(VesselOwnershipFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ",@Arg5 =" + MyCode.Utils.valNull(Filename_1)) +
                (FileSize_1 == null ? "" : ",@Arg6 =" + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : ",@Arg7 =" + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ",@Arg8 =" + MyCode.Utils.valNull(MimeType_1)) +
                (Notes_1 == null ? "" : ",@Arg9 =" + MyCode.Utils.valNull(Notes_1)) +
                (AttachmentType_1 == null ? "" : ",@Arg10 =" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : ",@Arg11 =" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }

}
