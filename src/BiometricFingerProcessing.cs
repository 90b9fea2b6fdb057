/*
 * Maps one row of the dbo table behind the biometric finger processing records, with validation
 * and display attributes for MVC forms. It adds parent lookups, string renderings, and text
 * builders for stored-procedure calls. The three parent properties query through DTO on first read
 * and keep the row in private fields. ToStringUrlParameters is the core serializer, and ToString,
 * ToStringJson and ToStringUrl only reshape its output with Replace calls. The static methods
 * return EXEC text built from SysDataSP and session values and do not run it.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbBiometricFingerProcessing", Schema = "dbo")]
    public class BiometricFingerProcessing
    {
         /// <summary>
         /// Static, so one procedure name is shared by every instance and request, and assigning
         /// SysDataSP changes what ALL and every Row method emit.
         /// </summary>
         private static string _sysDataSP = "[dbo].[netBiometricFingerProcessing_X]";

         /// <summary>
         /// The getter is private, so outside code can redirect the procedure but not read it back.
         /// _SelectSQL returns its own literal and does not follow this value.
         /// </summary>
         public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

         /// <summary>
         /// These caches stay null until the matching parent property is first read, and a later
         /// change to the key property does not clear them.
         /// </summary>
         private BiometricFinger _biometricFinger;
         private BiometricFingerProcessingAction _biometricFingerProcessingAction;
         private Employee _employeeActionBy;

        /// <summary>
        /// Values below 1 count as unset and are left out of ToStringUrlParameters.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        /// <summary>
        /// The ForeignKey names the BiometricFingerBiometricFingerFK property. A value below 1
        /// makes that property return null without a query.
        /// </summary>
        [ForeignKey("BiometricFingerBiometricFingerFK")]
        [Display(Name="Biometric Finger")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int BiometricFingerFK { get; set; }
        [Display(Name="Biometric Finger Processing Action")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int BiometricFingerProcessingActionFK { get; set; }
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Action By")]
        public int ActionBy { get; set; }
        /// <summary>
        /// Non-nullable, so ToStringUrlParameters always writes it.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Date Started")]
        [Required]
        public System.DateTime DateStarted { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Date Completed")]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> DateCompleted { get; set; }
        [Display(Name="Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Created By")]
        public Nullable<int> CreatedBy { get; set; }
        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }
        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Updated On")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        [Display(Name="Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Hidden in forms but always written by ToStringUrlParameters, as is IsDeleted.
        /// </summary>
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName => "BiometricFingerProcessing";

        public string _TableName => "tbBiometricFingerProcessing";

        public string _SelectSQL => "[dbo].[netBiometricFingerProcessing_X]";

        /// <summary>
        /// Uses the output without parents, turns entity forms back into plain characters, then
        /// strips every ampersand, so the pairs run together, e.g. "?EntryID=5DateStarted=...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("&#61;", "?")
                .Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each parent is loaded and its own parameter string
        /// is nested inline. Percent signs are swapped for a placeholder before separators change,
        /// e.g. "?EntryID=5&amp;IsDeleted=False&amp;" becomes "?EntryID: 5, IsDeleted: False, ".
        /// </summary>
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&#61;", "?")
                .Replace("%", "{{pcent}}")
                .Replace("&", ", ")
                .Replace("=", ": ");
        }

        /// <summary>
        /// Starts with "?" and appends name=value&amp; pairs, skipping ints below 1, nulls and
        /// empty strings. Values are not URL-encoded, and dates use the current culture. With
        /// withParents, each key pair is replaced by the parent property name and that parent's own
        /// string. This reads the database and needs the referenced row to exist.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (BiometricFingerFK < 1 ? "" : withParents? "BiometricFingerBiometricFingerFK=" + BiometricFingerBiometricFingerFK.ToStringUrlParameters(withParents) + "&" : "BiometricFingerFK=" + BiometricFingerFK.ToString() + "&") +
                (BiometricFingerProcessingActionFK < 1 ? "" : withParents? "BiometricFingerProcessingActionBiometricFingerProcessingActionFK=" + BiometricFingerProcessingActionBiometricFingerProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "BiometricFingerProcessingActionFK=" + BiometricFingerProcessingActionFK.ToString() + "&") +
                (ActionBy < 1 ? "" : withParents? "EmployeeActionBy=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + ActionBy.ToString() + "&") +
                "DateStarted=" + DateStarted.ToString() + "&" +
                (!DateCompleted.HasValue ? "" : "DateCompleted=" + DateCompleted.ToString() + "&") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                  "";
        }

        /// <summary>
        /// Removes the leading "?" and all separators, leaving the pairs joined with no delimiter.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "")
                  .Replace("&", "")
                  .Replace("&", "");
        }
        /// <summary>
        /// A key below 1 returns null with no query. Otherwise the first read runs a SELECT by
        /// EntryID through DTO and caches the first row. When no row matches, null is cached, so
        /// the query runs again on each read.
        /// </summary>
        [InverseProperty("BiometricFingerProcessingBiometricFingerFKs")]
        [ForeignKey("BiometricFingerFK")]
        public virtual BiometricFinger BiometricFingerBiometricFingerFK{ get{ return BiometricFingerFK < 1 ? null : _biometricFinger ?? (_biometricFinger = DTO.BiometricFinger_X("SELECT * FROM tbBiometricFinger WHERE EntryID=" + BiometricFingerFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Loads and caches the same way as BiometricFingerBiometricFingerFK, keyed on
        /// BiometricFingerProcessingActionFK.
        /// </summary>
        [InverseProperty("BiometricFingerProcessingBiometricFingerProcessingActionFKs")]
        [ForeignKey("BiometricFingerProcessingActionFK")]
        public virtual BiometricFingerProcessingAction BiometricFingerProcessingActionBiometricFingerProcessingActionFK{ get{ return BiometricFingerProcessingActionFK < 1 ? null : _biometricFingerProcessingAction ?? (_biometricFingerProcessingAction = DTO.BiometricFingerProcessingAction_X("SELECT * FROM tbBiometricFingerProcessingAction WHERE EntryID=" + BiometricFingerProcessingActionFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Loads and caches the same way, reading tbEmployee by ActionBy.
        /// </summary>
        [InverseProperty("BiometricFingerProcessingActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Employee EmployeeActionBy{ get{ return ActionBy < 1 ? null : _employeeActionBy ?? (_employeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault()); } }
        
        /// <summary>
        /// Arguments go in order: user id and session id from the session (each "1" when absent,
        /// the session id quoted), search via valNull, then page number and size in invariant
        /// culture. For example, pageNo 2 and pageSize 25 end the text with "2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, {Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, {Utils.valNull(search)}, 0, 1, @EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Produces the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, {Utils.valNull(search)}, 0, 1, @EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Produces the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, {Utils.valNull(search)}, 0, 1, @EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Produces the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, {Utils.valNull(search)}, 0, 1, @EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }
}
