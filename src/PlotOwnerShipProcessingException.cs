/*
 * Models one record that links a PlotOwnerShip and an ExceptionType, with raised and resolved
 * dates, notes, audit fields and a deleted flag, and carries attributes for database mapping and
 * MVC validation and display. Two navigation properties load the linked parent objects from the
 * foreign key numbers the first time they are read, then keep them. ToStringUrlParameters
 * assembles every field into one text, and ToString, ToStringJson and ToStringUrl derive from it
 * by string replacement. Static builders combine the shared SysDataSP value with the current
 * session's identifiers, search text and paging or row numbers.
 */
using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Data.SqlClient;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps the class to a table in the dbo schema, so the entity reads and writes that table
    /// rather than one named after the class.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbPlotOwnerShipProcessingException", Schema = "dbo")]
    public class PlotOwnerShipProcessingException
    {
        /// <summary>
        /// The constructor sets nothing itself; all starting values come from the property
        /// initializers below.
        /// </summary>
        public PlotOwnerShipProcessingException()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and every request in the app domain.
        /// Only the class can read it, in the five builder methods at the end, while any code can
        /// replace it. It starts with the text A.OTWB.B returns for its number.
        /// </summary>
        public static string SysDataSP { private get; set; } = global::A.OTWB.B(717374);


        #region "Internal Model Globals  --------------------------------"

        /// <summary>
        /// The database generates the key on insert. The default 0 marks an unsaved row, and
        /// ToStringUrlParameters treats any value below 1 as having no id.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } = 0;

        /// <summary>
        /// The ForeignKey name here points at the navigation property, and that property points
        /// back at this field, so both sides describe the same relationship. The pattern checks the
        /// number's text, so a negative value fails validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("PlotOwnerShipPlotOwnerShipFK")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Plot Owner Ship")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int PlotOwnerShipFK { get; set; } = 0;

        /// <summary>
        /// The ForeignKey link for this value is declared only on the ExceptionTypeExceptionTypeFK
        /// property. A value below 1 is treated as unset in the navigation getter and in
        /// ToStringUrlParameters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Exception Type")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK { get; set; } = 0;

        /// <summary>
        /// Defaults to DateTime.MinValue, so an instance that was never filled in still has a date
        /// to format. Edit forms display it as day, abbreviated month and year.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Date Raised")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Required]
        public DateTime DateRaised { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Null means no resolution date. ToStringUrlParameters then writes a fixed piece in place
        /// of the value.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Date Resolved")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved { get; set; } = null;

        /// <summary>
        /// Limited to 800 characters, the same as ResolutionNotes. A null or empty value takes the
        /// no-value branch in ToStringUrlParameters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Exception Notes")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Required]
        public string ExceptionNotes { get; set; } = null;

        /// <summary>
        /// Optional companion to ExceptionNotes, with the same 800-character limit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Resolution Notes")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string ResolutionNotes { get; set; } = null;


        /// <summary>
        /// Nullable audit field. When it is null, ToStringUrlParameters writes a fixed piece
        /// instead of a number.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } = null;

        /// <summary>
        /// Nullable, like the other audit dates; it is shown in the same day, month and year
        /// format.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; } = null;

        /// <summary>
        /// Follows the same null handling as CreatedBy.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } = null;


        /// <summary>
        /// Follows the same null handling and display format as CreatedOn.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; } = null;

        /// <summary>
        /// Always written into ToStringUrlParameters as True or False, because a bool has no empty
        /// case.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        [System.ComponentModel.DataAnnotations.Required]
        public bool IsDeleted { get; set; } = false;

        /// <summary>
        /// HiddenInput makes MVC editors render this value as a hidden field, so it goes back with
        /// a posted form without being shown.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = 0;

        /// <summary>
        /// Limited to 150 characters. An empty value takes the no-value branch in
        /// ToStringUrlParameters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef { get; set; } = null;

        /// <summary>
        /// Each read calls A.OTWB.B again, so nothing is cached.
        /// </summary>
        public string _ModelName { get { return global::A.OTWB.B(717133); } }
        public string _TableName { get { return global::A.OTWB.B(717198); } }
        public string _SelectSQL { get { return global::A.OTWB.B(717267); } }

        /// <summary>
        /// Starts from the form without parents, so no related record is loaded, then applies three
        /// text replacements in turn.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Defaults to including parents, which can load PlotOwnerShip and ExceptionType through
        /// the navigation getters. It applies the same first two replacements as ToString and then
        /// three more.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        /// <summary>
        /// Puts an opening piece before the fields and a closing piece after them. Each optional
        /// field picks one of two fixed pieces: one for a missing value, and one that wraps the
        /// value followed by the separator piece 6461. With withParents false, a PlotOwnerShipFK of
        /// 12 is written as the number 12. With withParents true, the parent's own
        /// ToStringUrlParameters output is nested in its place, recursively. A foreign key below 1
        /// is left out entirely.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419) + (EntryID < 1 ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)) + (PlotOwnerShipFK >= 1 ? (!withParents ? global::A.OTWB.B(548027) + PlotOwnerShipFK.ToString() + global::A.OTWB.B(6461) : global::A.OTWB.B(548068) + PlotOwnerShipPlotOwnerShipFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : "") + (ExceptionTypeFK < 1 ? "" : (withParents ? global::A.OTWB.B(711582) + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(711541) + ExceptionTypeFK.ToString() + global::A.OTWB.B(6461))) + global::A.OTWB.B(711623) + DateRaised.ToString() + global::A.OTWB.B(6461) + (!DateResolved.HasValue ? global::A.OTWB.B(410464) : global::A.OTWB.B(410429) + DateResolved.ToString() + global::A.OTWB.B(6461)) + (string.IsNullOrEmpty(ExceptionNotes) ? global::A.OTWB.B(711693) : global::A.OTWB.B(711654) + ExceptionNotes + global::A.OTWB.B(6461)) + (string.IsNullOrEmpty(ResolutionNotes) ? global::A.OTWB.B(711775) : global::A.OTWB.B(711734) + ResolutionNotes + global::A.OTWB.B(6461)) + (!CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) + (!CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) + (!UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461)) + global::A.OTWB.B(16224);
        }
        /// <summary>
        /// Removes the opening piece, the closing piece and every separator from the form without
        /// parents.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }
        #endregion

        /// <summary>
        /// Cache for the getter below. It stays null until the first successful lookup.
        /// </summary>
        private PlotOwnerShip PlotOwnerShipPlotOwnerShipFKD;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("PlotOwnerShipFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("PlotOwnerShipProcessingExceptionPlotOwnerShipFKs")]
        public virtual PlotOwnerShip PlotOwnerShipPlotOwnerShipFK
        {
            get
            {
                // A key below 1 means no parent, so no lookup is made.
                if (PlotOwnerShipFK < 1) return null;
                // Joins a fixed piece with the key, passes the result to DTO.PlotOwnerShip_X and
                // keeps the first match. If nothing matches, the cache stays null and the next
                // read queries again. Changing PlotOwnerShipFK afterwards does not clear this
                // cache.
                if (PlotOwnerShipPlotOwnerShipFKD == null) PlotOwnerShipPlotOwnerShipFKD = DTO.PlotOwnerShip_X(global::A.OTWB.B(548109) + PlotOwnerShipFK.ToString()).FirstOrDefault();
                return PlotOwnerShipPlotOwnerShipFKD;
            }
        }
        /// <summary>
        /// Cache for ExceptionTypeExceptionTypeFK, which works the same way as the PlotOwnerShip
        /// cache above.
        /// </summary>
        private ExceptionType ExceptionTypeExceptionTypeFKD;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ExceptionTypeFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("PlotOwnerShipProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get
            {
                // Keys below 1 return null without calling DTO.ExceptionType_X.
                if (ExceptionTypeFK < 1) return null;
                // Loads and keeps the first match for the key. A null result is not kept, so it is
                // looked up again on the next read.
                if (ExceptionTypeExceptionTypeFKD == null) ExceptionTypeExceptionTypeFKD = DTO.ExceptionType_X(global::A.OTWB.B(711818) + ExceptionTypeFK.ToString()).FirstOrDefault();
                return ExceptionTypeExceptionTypeFKD;
            }
        }
        #region "Sys Table Functions --------------------------------"
        /// <summary>
        /// Joins a fixed piece, SysDataSP, the session's user entry id and session id, the search
        /// text passed through MyCode.Utils.valNull, and the page number and page size. Each number
        /// is formatted, parsed back to the same int, and written with the invariant culture, so
        /// the digits and minus sign do not depend on the thread culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + (int.Parse(pageNo.ToString())).ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + (int.Parse(pageSize.ToString())).ToString(CultureInfo.InvariantCulture);

        }
        /// <summary>
        /// Uses the same prefix as ALL up to the search text, then a fixed piece followed by id,
        /// without any paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + (int.Parse(id.ToString())).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except for the fixed piece placed before id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + (int.Parse(id.ToString())).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except for the fixed piece placed before id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + (int.Parse(id.ToString())).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except for the fixed piece placed before id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + (int.Parse(id.ToString())).ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
