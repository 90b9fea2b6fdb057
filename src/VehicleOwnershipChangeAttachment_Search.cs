/*
 * Turns search-form input into an exec statement for a search stored procedure. Each column has
 * two properties: the _1 property holds the single or start value, and the _2 property holds the
 * end of a range. GenericCompare checks that each numeric end value is at least its start value.
 * Search() reads the user and session IDs from the session, then appends one named argument for
 * each filter that is set. The Bind exclusion stops model binding from filling SysDataSP from a
 * posted form.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class VehicleOwnershipChangeAttachment_Search
    {
        public VehicleOwnershipChangeAttachment_Search() { }

        /// <summary>
        /// The unsuffixed fields back the _1 properties, so _EntryID holds EntryID_1, the single or
        /// start value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _VehicleOwnershipChangeFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _FileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _MimeType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _AttachmentType;

        /// <summary>
        /// Backing fields with a _1 suffix hold the _2 properties, one step off from the property
        /// names. For example, EntryID_2 reads and writes _EntryID_1, and EntryID_1 uses _EntryID.
        /// Keep this pairing in mind when renaming either side.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _VehicleOwnershipChangeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Filename_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _FileSize_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _MimeType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _AttachmentType_1;

        /// <summary>
        /// Defaults to the search procedure for the attachment table. Because the getter is
        /// private, callers can only redirect Search() to another procedure through the setter, not
        /// read the name back. Unlike the static SysDataSP on the entity class, this value belongs
        /// to each instance.
        /// </summary>
        string _SysDataSP = "tbVehicleOwnershipChangeAttachment_Search";
        /// <summary>SysDataSP</summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Returns the statement text but does not run it, so the caller must execute it. Each call
        /// reads the session again, so the result depends on the session at the time of the call.
        /// </summary>
        public string Search()
        {
            // Numeric filters are added only when HasValue is true, and their ToString() text goes
            // through Utils.valNull with true. Text filters are added whenever they are not null,
            // so a set but blank value is still sent, and they go through Utils.valNull without
            // the flag. A _1 value goes to the unsuffixed parameter, and a _2 value goes to the
            // parameter with the _2 suffix. For example, EntryID_1 = 5 and EntryID_2 = 9 add
            // @EntryID and then @EntryID_2. If only FileSize_2 is set, only @FileSize_2 is added.
            // Only the filters written here are sent, so Filename_2, MimeType_2 and Notes_2 never
            // reach the procedure.
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.valNull(Convert.ToString(Utils.GetSessionValue(Sessions.SessionID)))
                + (EntryID_1.HasValue ? ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (VehicleOwnershipChangeFK_1.HasValue ? ", @VehicleOwnershipChangeFK=" + Utils.valNull(VehicleOwnershipChangeFK_1.ToString(), true) : "")
                + (VehicleOwnershipChangeFK_2.HasValue ? ", @VehicleOwnershipChangeFK_2=" + Utils.valNull(VehicleOwnershipChangeFK_2.ToString(), true) : "")
                + (Filename_1 != null ? ", @Filename=" + Utils.valNull(Filename_1) : "")
                + (FileSize_1.HasValue ? ", @FileSize=" + Utils.valNull(FileSize_1.ToString(), true) : "")
                + (FileSize_2.HasValue ? ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) : "")
                + (MimeType_1 != null ? ", @MimeType=" + Utils.valNull(MimeType_1) : "")
                + (Notes_1 != null ? ", @Notes=" + Utils.valNull(Notes_1) : "")
                + (AttachmentType_1.HasValue ? ", @AttachmentType=" + Utils.valNull(AttachmentType_1.ToString(), true) : "")
                + (AttachmentType_2.HasValue ? ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) : "")
            ;
        }

        /// <summary>EntryID</summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>EntryID</summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        /// <summary>VehicleOwnershipChangeFK</summary>
        [Display(Name = "VehicleOwnershipChangeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleOwnershipChangeFK_1 { get { return _VehicleOwnershipChangeFK; } set { _VehicleOwnershipChangeFK = value; } }
        /// <summary>VehicleOwnershipChangeFK</summary>
        [Display(Name = "VehicleOwnershipChangeFK")]
        [GenericCompare(CompareToPropertyName = "VehicleOwnershipChangeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleOwnershipChangeFK_2 { get { return _VehicleOwnershipChangeFK_1; } set { _VehicleOwnershipChangeFK_1 = value; } }

        /// <summary>Filename</summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get { return _Filename; } set { _Filename = value; } }
        /// <summary>Filename</summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get { return _Filename_1; } set { _Filename_1 = value; } }

        /// <summary>FileSize</summary>
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get { return _FileSize; } set { _FileSize = value; } }
        /// <summary>FileSize</summary>
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get { return _FileSize_1; } set { _FileSize_1 = value; } }

        /// <summary>MimeType</summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get { return _MimeType; } set { _MimeType = value; } }
        /// <summary>MimeType</summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get { return _MimeType_1; } set { _MimeType_1 = value; } }

        /// <summary>Notes</summary>
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get { return _Notes; } set { _Notes = value; } }
        /// <summary>Notes</summary>
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get { return _Notes_1; } set { _Notes_1 = value; } }

        /// <summary>AttachmentType</summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get { return _AttachmentType; } set { _AttachmentType = value; } }
        /// <summary>AttachmentType</summary>
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2 { get { return _AttachmentType_1; } set { _AttachmentType_1 = value; } }
    }
}
