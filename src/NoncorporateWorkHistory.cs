/*
 * Holds one work-history entry of a Noncorporate, mapped to a database table, with validation and
 * display attributes on each property and a private backing field behind each one. Four navigation
 * properties load the related Noncorporate, Corporate and AddressTown rows through DTO query
 * methods on first access and keep them in private cache fields. ToStringUrlParameters builds text
 * from the property values, and the other ToString methods rewrite its output with string
 * replacements. Static wrappers build command text from SysDataSP, the current session's user and
 * session values, a search term, and either paging or a row id.
 */
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps the class to the dbo table named here, with EntryID as its key.
    /// </summary>
    [Table("tbNoncorporateWorkHistory", Schema = "dbo")]
    public class NoncorporateWorkHistory
    {
        #region Constructors

        /// <summary>
        /// The navigation caches start null, so the first read of each navigation property on a new
        /// instance runs a query.
        /// </summary>
        public NoncorporateWorkHistory()
        {
        }

        #endregion Constructors

        #region Primitive Properties

        /// <summary>
        /// The database assigns this identity value. ToStringUrlParameters treats values of 1 or
        /// more as a saved row, and 0 takes its other branch.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        public int EntryID { get => entryID; set => entryID = value; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property. A value below 1 makes
        /// NoncorporateNoncorporateFK return null without a query and leaves this key out of
        /// ToStringUrlParameters.
        /// </summary>
        [ForeignKey("NoncorporateNoncorporateFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Noncorporate")]
        public int NoncorporateFK { get => noncorporateFK; set => noncorporateFK = value; }

        /// <summary>
        /// Used the same way as NoncorporateFK: below 1 it gives no CorporateCompany and
        /// contributes nothing to ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Company")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int Company { get => company; set => company = value; }

        /// <summary>
        /// Shown and edited as two-digit day, abbreviated month and four-digit year, for example in
        /// MVC editor templates.
        /// </summary>
        [Display(Name = "Start Date")]
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime StartDate { get => startDate; set => startDate = value; }

        /// <summary>
        /// Nullable. A null value takes a separate fixed branch in ToStringUrlParameters instead of
        /// printing a value.
        /// </summary>
        [Display(Name = "End Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate { get => endDate; set => endDate = value; }

        /// <summary>
        /// Limited to 150 characters. Null and empty are treated alike by ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Position At Leaving")]
        [MaxLength(150)]
        public string PositionAtLeaving { get => positionAtLeaving; set => positionAtLeaving = value; }

        /// <summary>
        /// Audit field. Null writes a fixed alternative piece in ToStringUrlParameters.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get => createdBy; set => createdBy = value; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get => createdOn; set => createdOn = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get => updatedBy; set => updatedBy = value; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get => updatedOn; set => updatedOn = value; }

        /// <summary>
        /// Unlike most properties, this one is written in ToStringUrlParameters with no closing
        /// piece after the value.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get => isDeleted; set => isDeleted = value; }

        /// <summary>
        /// HiddenInput makes MVC editor templates render it as a hidden field, so it round-trips
        /// through forms.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get => sysRowVersion; set => sysRowVersion = value; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get => sysRef; set => sysRef = value; }

        /// <summary>
        /// Allows up to 1000 characters and renders as a multi-line text area.
        /// </summary>
        [Display(Name = "Summary Job Schedule")]
        [DataType(DataType.MultilineText)]
        [MaxLength(1000)]
        public string SummaryJobSchedule { get => summaryJobSchedule; set => summaryJobSchedule = value; }

        [MaxLength(1000)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Summary Achievements")]
        public string SummaryAchievements { get => summaryAchievements; set => summaryAchievements = value; }

        /// <summary>
        /// Refers to a Noncorporate through NoncorporateDirectSupervisor. When null, it adds
        /// nothing at all to ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Direct Supervisor")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DirectSupervisor { get => directSupervisor; set => directSupervisor = value; }

        [Required]
        [Display(Name = "Online Work?")]
        public bool IsOnlineWork { get => isOnlineWork; set => isOnlineWork = value; }

        /// <summary>
        /// Refers to an AddressTown through AddressTownWorkPlace. When null, it is omitted from
        /// ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Work Place")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WorkPlace { get => workPlace; set => workPlace = value; }

        #endregion Primitive Properties

        #region Scaffolding Properties
        /// <summary>
        /// These three fixed values depend only on the class. The attachment class's _TableName is
        /// read below to build its query text.
        /// </summary>
        public string _ModelName
        {
            get { return A.OTWB.B(848857); }
        }
        public string _TableName
        {
            get { return A.OTWB.B(848904); }
        }

        public string _SelectSQL
        {
            get { return A.OTWB.B(848955); }
        }
        #endregion Scaffolding Properties

        #region ToStrings
        /// <summary>
        /// Uses the default withParents false, so no related row is loaded. The three replacements
        /// run in order, each on the previous result.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Defaults withParents to true, so each related key is replaced by that entity's own
        /// output. This can trigger one query per related row, recursively. Five replacements then
        /// run in order.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        /// <summary>
        /// Each property adds a piece. Keys of 1 or more appear as raw ids when withParents is
        /// false, or as the related entity's nested output when it is true, passing the same flag
        /// down. Null or empty values add a fixed alternative piece, except DirectSupervisor and
        /// WorkPlace, which add nothing. Dates and numbers are formatted by interpolation with the
        /// current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"{A.OTWB.B(8419)}" +
            $"{(EntryID >= 1 ? $"{A.OTWB.B(15084)}{EntryID}{A.OTWB.B(6461)}" : $"{A.OTWB.B(15109)}")}" +
            $"{(NoncorporateFK >= 1 ? (withParents == false ? $"{A.OTWB.B(218989)}{NoncorporateFK}{A.OTWB.B(6461)}" : $"{A.OTWB.B(219028)}{NoncorporateNoncorporateFK.ToStringUrlParameters(withParents)}{A.OTWB.B(3607)}") : "")}" +
            $"{(Company >= 1 ? (withParents == false ? $"{A.OTWB.B(398844)}{Company}{A.OTWB.B(6461)}" : $"{A.OTWB.B(398869)}{CorporateCompany.ToStringUrlParameters(withParents)}{A.OTWB.B(3607)}") : "")}" +
            $"{A.OTWB.B(194863)}{StartDate}{A.OTWB.B(6461)}" +
            $"{(EndDate == null ? $"{A.OTWB.B(194917)}" : $"{A.OTWB.B(194892)}{EndDate}{A.OTWB.B(6461)}")}" +
            $"{(string.IsNullOrEmpty(PositionAtLeaving) ? $"{A.OTWB.B(398939)}" : $"{A.OTWB.B(398894)}{PositionAtLeaving}{A.OTWB.B(6461)}")}" +
            $"{(CreatedBy == null ? $"{A.OTWB.B(15897)}" : $"{A.OTWB.B(15868)}{CreatedBy}{A.OTWB.B(6461)}")}" +
            $"{(CreatedOn == null ? $"{A.OTWB.B(15957)}" : $"{A.OTWB.B(15928)}{CreatedOn}{A.OTWB.B(6461)}")}" +
            $"{(UpdatedBy == null ? $"{A.OTWB.B(16017)}" : $"{A.OTWB.B(15988)}{UpdatedBy}{A.OTWB.B(6461)}")}" +
            $"{(UpdatedOn == null ? $"{A.OTWB.B(16077)}" : $"{A.OTWB.B(16048)}{UpdatedOn}{A.OTWB.B(6461)}")}" +
            $"{A.OTWB.B(16108)}{IsDeleted}" +
            $"{A.OTWB.B(16137)}{SysRowVersion}{A.OTWB.B(6461)}" +
            $"{(string.IsNullOrEmpty(SysRef) ? $"{A.OTWB.B(16199)}" : $"{A.OTWB.B(16176)}{SysRef}{A.OTWB.B(6461)}")}" +
            $"{(string.IsNullOrEmpty(SummaryJobSchedule) ? $"{A.OTWB.B(849091)}" : $"{A.OTWB.B(849044)}{SummaryJobSchedule}{A.OTWB.B(6461)}")}" +
            $"{(string.IsNullOrEmpty(SummaryAchievements) ? $"{A.OTWB.B(849189)}" : $"{A.OTWB.B(849140)}{SummaryAchievements}{A.OTWB.B(6461)}")}" +
            $"{(DirectSupervisor == null ? $"" : (withParents == false ? $"{A.OTWB.B(849240)}{DirectSupervisor}{A.OTWB.B(6461)}" : $"{A.OTWB.B(849283)}{NoncorporateDirectSupervisor.ToStringUrlParameters(withParents)}{A.OTWB.B(3607)}"))}" +
            $"{A.OTWB.B(849326)}{IsOnlineWork}{A.OTWB.B(6461)}" +
            $"{(WorkPlace == null ? $"" : (withParents == false ? $"{A.OTWB.B(849361)}{WorkPlace}{A.OTWB.B(6461)}" : $"{A.OTWB.B(849390)}{AddressTownWorkPlace.ToStringUrlParameters(withParents)}{A.OTWB.B(3607)}"))}" +
            $"{A.OTWB.B(16224)}";
        }
        /// <summary>
        /// Takes the default output and removes the opening piece, the closing piece and every
        /// separator piece.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }
        #endregion

        #region Navigation Properties

        /// <summary>
        /// Not cached, so each call runs a fresh query keyed by EntryID. A non-empty sqlFilter is
        /// appended unchanged after an extra joining piece. An empty filter returns all attachments
        /// for this entry.
        /// </summary>
        public virtual async Task<ICollection<NoncorporateWorkHistoryAttachment>> NoncorporateWorkHistoryAttachmentNoncorporateWorkHistoryFKs(string sqlFilter = "")
        {
            if (string.IsNullOrEmpty(sqlFilter))
                return await DTO.NoncorporateWorkHistoryAttachment($"{A.OTWB.B(8445)}{new NoncorporateWorkHistoryAttachment()._TableName}{A.OTWB.B(430627)}{EntryID}");
            else
                return await DTO.NoncorporateWorkHistoryAttachment($"{A.OTWB.B(8445)}{new NoncorporateWorkHistoryAttachment()._TableName}{A.OTWB.B(430627)}{EntryID}{A.OTWB.B(430664)}{sqlFilter}");
        }

        /// <summary>
        /// The query runs only when the key is 1 or more and nothing is cached yet. The first row
        /// or null is stored. A null result is not kept, so a missing row is queried again on every
        /// read. Once loaded, the cached object is returned even if NoncorporateFK changes later.
        /// </summary>
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("NoncorporateWorkHistoryNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK => NoncorporateFK >= 1 ? _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X($"{A.OTWB.B(179161)}{NoncorporateFK}").FirstOrDefault()) : null;

        /// <summary>
        /// Same lazy pattern keyed on Company, using Corporate_X.
        /// </summary>
        [ForeignKey("Company")]
        [InverseProperty("NoncorporateWorkHistoryCompanys")]
        public virtual Corporate CorporateCompany => Company >= 1 ? _CorporateCompany ?? (_CorporateCompany = DTO.Corporate_X($"{A.OTWB.B(319293)}{Company}").FirstOrDefault()) : null;

        /// <summary>
        /// Keyed on a non-null DirectSupervisor rather than a value of 1 or more. It shares the
        /// Noncorporate lookup piece with NoncorporateNoncorporateFK but keeps its own cache.
        /// </summary>
        [ForeignKey("DirectSupervisor")]
        [InverseProperty("NoncorporateWorkHistoryDirectSupervisors")]
        public virtual Noncorporate NoncorporateDirectSupervisor => DirectSupervisor != null ? _NoncorporateDirectSupervisor ?? (_NoncorporateDirectSupervisor = DTO.Noncorporate_X($"{A.OTWB.B(179161)}{DirectSupervisor}").FirstOrDefault()) : null;

        /// <summary>
        /// Loads the AddressTown for a non-null WorkPlace and caches the first match.
        /// </summary>
        [ForeignKey("WorkPlace")]
        [InverseProperty("NoncorporateWorkHistoryWorkPlaces")]
        public virtual AddressTown AddressTownWorkPlace => WorkPlace != null ? _AddressTownWorkPlace ?? (_AddressTownWorkPlace = DTO.AddressTown_X($"{A.OTWB.B(208693)}{WorkPlace}").FirstOrDefault()) : null;
        #endregion

        #region SQL Syndata Select Wrappers
        /// <summary>
        /// Static, so it is shared by every instance and thread. It can be replaced from outside
        /// but read only inside the class, where it follows the opening piece of every wrapper
        /// below.
        /// </summary>
        public static string SysDataSP { private get; set; } = A.OTWB.B(849419);

        /// <summary>
        /// Adds the session's user id and session id, each with the same fallback passed to
        /// GetSessionValue, then the search term through valNull, then the page. With the defaults
        /// this asks for page 1 of 25 rows. Numbers use InvariantCulture so their digits do not
        /// depend on the server culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Shares the prefix of ALL but ends with a row id instead of paging. Only the piece before
        /// the id differs between RowFirst, RowLast, RowPrevious and RowNext.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same prefix as RowFirst, with its own piece before the id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same prefix as RowFirst. The id is passed so the previous row can be found relative to
        /// it.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same prefix as RowFirst. The id is passed so the next row can be found relative to it.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #region Fields
        /// <summary>
        /// The backing fields are hidden from the debugger, so only the properties show in watch
        /// windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int noncorporateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int company;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime startDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? endDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string positionAtLeaving;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string summaryJobSchedule;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string summaryAchievements;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? directSupervisor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isOnlineWork;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? workPlace;
        #endregion Fields

        #region Private MetaData

        /// <summary>
        /// Per-instance caches for the navigation properties. Null means either not loaded yet or
        /// no row was found.
        /// </summary>
        private Noncorporate _NoncorporateNoncorporateFK;
        private Corporate _CorporateCompany;
        private Noncorporate _NoncorporateDirectSupervisor;
        private AddressTown _AddressTownWorkPlace;
        #endregion Private MetaData
    }
}
