using System.Linq;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A model that represent this tb:
    ///   {DBO}.tbAppraisalNotes
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbAppraisalNotes", Schema = "dbo")]
    public partial class AppraisalNotes
    {
        #region DB properties

        /// <summary>
        /// Its a value of DB: {TBL}.EntryID
        /// CodeColumn: EntryID_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key]
        public int EntryID { get; set; } = 0;

        /// <summary>
        /// Its a value of DB: {TBL}.AppraisalFK
        /// Represents the selected value of the property: {AppraisalAppraisalFK}
        /// SQL: tbAppraisal
        /// CodeColumn: AppraisalFK_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AppraisalAppraisalFK")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Appraisal")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int AppraisalFK { get; set; } = 0;

        /// <summary>
        /// Its a value of DB: {TBL}.Notes
        /// CodeColumn: Notes_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.MaxLength(1000)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        public string Notes { get; set; }

        /// <summary>
        /// Its a value of DB: {TBL}.IsHodNotes
        /// CodeColumn: IsHodNotes_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Hod Notes?")]
        [System.ComponentModel.DataAnnotations.Required()]
        public bool IsHodNotes { get; set; } = false;

        /// <summary>
        /// Its a value of DB: {TBL}.IsHhrmdNotes
        /// CodeColumn: IsHhrmdNotes_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Hhrmd Notes?")]
        [System.ComponentModel.DataAnnotations.Required()]
        public bool IsHhrmdNotes { get; set; } = false;

        /// <summary>
        /// Its a value of DB: {TBL}.IsMdNotes
        /// CodeColumn: IsMdNotes_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Md Notes?")]
        [System.ComponentModel.DataAnnotations.Required()]
        public bool IsMdNotes { get; set; } = false;

        /// <summary>
        /// Its a value of DB: {TBL}.CreatedBy
        /// CodeColumn: CreatedBy_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Its a value of DB: {TBL}.CreatedOn
        /// CodeColumn: CreatedOn_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Its a value of DB: {TBL}.UpdatedBy
        /// CodeColumn: UpdatedBy_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Its a value of DB: {TBL}.UpdatedOn
        /// CodeColumn: UpdatedOn_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Its a value of DB: {TBL}.IsDeleted
        /// CodeColumn: IsDeleted_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        [System.ComponentModel.DataAnnotations.Required()]
        public bool IsDeleted { get; set; } = false;

        /// <summary>
        /// Its a value of DB: {TBL}.SysRowVersion
        /// CodeColumn: SysRowVersion_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput()]
        public long SysRowVersion { get; set; } = 0;

        /// <summary>
        /// Its a value of DB: {TBL}.SysRef
        /// CodeColumn: SysRef_1
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string SysRef { get; set; }

        #endregion DB properties

        #region Standard properties

        /// <summary>
        /// Gets the model name.
        /// </summary>
        /// <value>The name of the model.</value>
        public string _ModelName
        {
            get { return "AppraisalNotes"; }
        }

        /// <summary>
        /// Gets the DB table name.
        /// </summary>
        /// <value>The name of the table.</value>
        public string _TableName
        {
            get { return "tbAppraisalNotes"; }
        }

        /// <summary>
        /// Gets the SELECT sql.
        /// </summary>
        /// <value>The select SQL.</value>
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.tbAppraisalNotes";
            }
        }

        /// <summary>
        /// Gets or sets the name of the sys data sp.
        /// </summary>
        /// <value>The name of the sys data sp.</value>
        public static string SysDataSP { private get; set; } = "AppraisalNotesD_ALL"; //DEFAULT SP

        #endregion Standard properties

        #region public methods

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        /// <returns>A string that represents this object.</returns>
        public override string ToString()
        {
            return this.ToStringUrlParameters()
                    .Replace("EntryID=", "ID=")
                    .Replace("ParentEntryID=", "PID=")
                    .Replace("&", ",");
        }

        /// <summary>
        /// Converts to string as Json.
        /// </summary>
        /// <returns>A string that represents this object.</returns>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                    .Replace("EntryID=", "ID=")
                    .Replace("ParentEntryID=", "PID=")
                    .Replace("'", "\\'")
                    .Replace("{", "%7B")
                    .Replace("}", "%7D");
        }

        /// <summary>
        /// Converts to a string of parameters to use in Url.
        /// </summary>
        /// <returns>A string that represents this object.</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return (
                        "?"
                        + ((this.EntryID < 1) ? "" : "EntryID=" + this.EntryID.ToString() + "&")
                        + ((this.AppraisalFK < 1) ? "" : (!withParents) ? "AppraisalFK=" + this.AppraisalFK.ToString() + "&" : "AppraisalAppraisalFK=" + this.AppraisalAppraisalFK.ToStringUrlParameters(withParents) + "&")
                        + ((string.IsNullOrEmpty(this.Notes)) ? "" : "Notes=" + this.Notes + "&")
                        + "IsHodNotes=" + this.IsHodNotes + "&"
                        + "IsHhrmdNotes=" + this.IsHhrmdNotes + "&"
                        + "IsMdNotes=" + this.IsMdNotes + "&"
                        + ((!this.CreatedBy.HasValue) ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
                        + ((!this.CreatedOn.HasValue) ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
                        + ((!this.UpdatedBy.HasValue) ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                        + ((!this.UpdatedOn.HasValue) ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                        + "IsDeleted=" + this.IsDeleted + "&"
                        + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
                        + ((string.IsNullOrEmpty(this.SysRef)) ? "" : "SysRef=" + this.SysRef + "&")
                        + ""
                    );
        }

        /// <summary>
        /// Converts to string a Url.
        /// </summary>
        /// <returns>A string that represents this object.</returns>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false)
                    .Replace("?", "")
                    .Replace("&", "");
        }

        #endregion public methods

        #region public members

        /// <summary>
        /// Static all search method that returns a sql command.
        /// The sql cammand executes a sp in the DB.
        /// </summary>
        /// <param name="search">Filter for the text in the rows.</param>
        /// <param name="pageNo">The page number that starts by 1.</param>
        /// <param name="pageSize">Number of rows per page.</param>
        /// <returns>A string sql command.</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@userpass='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowstart=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@rowend=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Static row method. Returns a sql command, that executes a sp in the DB.
        /// </summary>
        /// <param name="id">Row id</param>
        /// <param name="search">Filter for the text in the rows.</param>
        /// <returns>A string sql command.</returns>
        public static string RowFirst(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@userpass='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@TopRow=1,@fid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Static row last method. Returns a sql command, that executes a sp in the DB.
        /// </summary>
        /// <param name="id">Row id</param>
        /// <param name="search">Filter for the text in the rows.</param>
        /// <returns>A string sql command.</returns>
        public static string RowLast(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@userpass='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@TopRow=1,@flast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Static row previous. Returns a sql command, that executes a sp in the DB.
        /// </summary>
        /// <param name="id">Row id</param>
        /// <param name="search">Filter for the text in the rows.</param>
        /// <returns>A string sql command.</returns>
        public static string RowPrevious(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@userpass='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@TopRow=1,@Prev=1,@fid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Static row next. Returns a sql command, that executes a sp in the DB.
        /// </summary>
        /// <param name="id">Row id</param>
        /// <param name="search">Filter for the text in the rows.</param>
        /// <returns>A string sql command.</returns>
        public static string RowNext(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@userpass='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@TopRow=1,@Prev=0,@fid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion public members

        #region references, parents and sons

        //-----------------------------
        // referencess
        //-----------------------------
        /// <summary>
        /// Gets the appraisal appraisal fk.
        /// </summary>
        /// <value>The appraisal appraisal fk.</value>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AppraisalFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("AppraisalNotesAppraisalFKs")]
        public virtual Appraisal AppraisalAppraisalFK
        {
            get
            {
                return (this.AppraisalFK >= 1) ? _AppraisalAppraisalFK ?? (_AppraisalAppraisalFK = DTO.Appraisal_X("SELECT * FROM Appraisal WHERE EntryID=" + this.AppraisalFK.ToString()).FirstOrDefault()) : null;
            }
        }

        private Appraisal _AppraisalAppraisalFK { get; set; }

        #endregion references, parents and sons
    }

    /// <summary>
    /// A model that represent this tb:
    ///   dbo.tbAppraisalNotes
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AppraisalNotes_Search
    {
        public string SysDataSP { private get; set; } = "AppraisalNotesD_ALL"; //DEFAULT SP

        /// <summary>
        /// Gets or sets the entry id_1.
        /// </summary>
        /// <value>The entry id_1.</value>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Gets or sets the parent EntryID
        /// for the property: AppraisalAppraisalFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "AppraisalFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AppraisalFK_1 { get; set; }

        /// <summary>
        /// Gets or sets the notes_1.
        /// </summary>
        /// <value>The notes_1.</value>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(1000)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Gets or sets the is hod notes_1.
        /// </summary>
        /// <value>The is hod notes_1.</value>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsHodNotes")]
        public bool? IsHodNotes_1 { get; set; }

        /// <summary>
        /// Gets or sets the is hhrmd notes_1.
        /// </summary>
        /// <value>The is hhrmd notes_1.</value>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsHhrmdNotes")]
        public bool? IsHhrmdNotes_1 { get; set; }

        /// <summary>
        /// Gets or sets the is md notes_1.
        /// </summary>
        /// <value>The is md notes_1.</value>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsMdNotes")]
        public bool? IsMdNotes_1 { get; set; }

        /// <summary>
        /// Gets or sets the entry id_2.
        /// </summary>
        /// <value>The entry id_2.</value>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [GenericCompareAttribute(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Gets or sets the parent EntryID
        /// for the property: AppraisalAppraisalFK
        /// </summary>
        [GenericCompareAttribute(CompareToPropertyName = "AppraisalFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AppraisalFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AppraisalFK_2 { get; set; }

        /// <summary>
        /// Gets or sets the notes_2.
        /// </summary>
        /// <value>The notes_2.</value>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(1000)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Gets or sets the is hod notes_2.
        /// </summary>
        /// <value>The is hod notes_2.</value>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsHodNotes")]
        public bool? IsHodNotes_2 { get; set; }

        /// <summary>
        /// Gets or sets the is hhrmd notes_2.
        /// </summary>
        /// <value>The is hhrmd notes_2.</value>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsHhrmdNotes")]
        public bool? IsHhrmdNotes_2 { get; set; }

        /// <summary>
        /// Gets or sets the is md notes_2.
        /// </summary>
        /// <value>The is md notes_2.</value>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsMdNotes")]
        public bool? IsMdNotes_2 { get; set; }

        /// <summary>
        /// Searches this instance.
        /// </summary>
        /// <returns>System.String.</returns>
        public string Search()
        {
            return (
                    " EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@userpass='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + ((!this.EntryID_1.HasValue) ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
                    + ((!this.EntryID_2.HasValue) ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
                    + ((!this.AppraisalFK_1.HasValue) ? "" : ",@AppraisalFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AppraisalFK_1.ToString(), true))
                    + ((!this.AppraisalFK_2.HasValue) ? "" : ",@AppraisalFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.AppraisalFK_2.ToString(), true))
                    + ((this.Notes_1 == null) ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false))
                    + ((!this.IsHodNotes_1.HasValue) ? "" : ",@IsHodNotes_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsHodNotes_1.ToString(), true))
                    + ((!this.IsHhrmdNotes_1.HasValue) ? "" : ",@IsHhrmdNotes_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsHhrmdNotes_1.ToString(), true))
                    + ((!this.IsMdNotes_1.HasValue) ? "" : ",@IsMdNotes_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsMdNotes_1.ToString(), true))
                );
        }
    }
}
