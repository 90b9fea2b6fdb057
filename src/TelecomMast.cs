/*
 * Maps one row of the dbo.tbTelecomMast table to an MVC model with validation and display
 * attributes, and builds the SQL text other code runs to list and page through masts. Parent
 * records are looked up on first read of a navigation property and cached in private fields, so
 * the foreign key must be set before that read. The static stored-procedure name is shared by
 * every instance and is spliced into each command string along with session values taken through
 * Utils. The ToString family turns the same field list into several compact text forms.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The entity attributes bind the class to the table name and dbo schema instead of one derived
    /// from the class name.
    /// </summary>
    [Table(name: "tbTelecomMast", Schema = "dbo")]
    public class TelecomMast
    {
        /// <summary>
        /// Cache for the lookups below; both stay null until a lookup returns a row, so a lookup
        /// that finds nothing runs again on the next read.
        /// </summary>
        private BilledProperty _billedPropertyBilledPropertyFK;
        private LicensedCustomer _licensedCustomerErectedByFK;

        public TelecomMast()
        {
        }

        #region Properties

        /// <summary>
        /// Key plus Identity means the database assigns the value on insert, so 0 stands for a row
        /// that has not been saved yet.
        /// </summary>
        [Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } = 0;

        /// <summary>
        /// Values below 1 mean no parent: the navigation property returns null without querying,
        /// and ToStringUrlParameters leaves the field out.
        /// </summary>
        [Display(Name = "Billed Property")]
        [Required]
        [ForeignKey(name: "BilledPropertyBilledPropertyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BilledPropertyFK { get; set; } = 0;

        [Display(Name = "Mast Id")]
        [MaxLength(50)]
        public string MastId { get; set; } = null;

        /// <summary>
        /// Shows and edits the date as two-digit day, abbreviated month name and four-digit year,
        /// also in edit mode because ApplyFormatInEditMode is set.
        /// </summary>
        [Display(Name = "Date Erected")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateErected { get; set; }

        /// <summary>
        /// Nullable, so the navigation property tests HasValue rather than a range; a stored 0
        /// would still be looked up.
        /// </summary>
        [Display(Name = "Erected By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ErectedByFK { get; set; }

        [Display(Name = "Height In Metres")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int HeightInMetres { get; set; } = 0;

        [Display(Name = "Potable?")]
        [Required]
        public bool IsPotable { get; set; } = false;

        [Display(Name = "Date Abandoned")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAbandoned { get; set; }

        [Display(Name = "Last Inspection Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastInspectionDate { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } = false;

        /// <summary>
        /// HiddenInput writes this as a hidden form field, so the value posted back with an edit is
        /// the one that was loaded.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; } = 0;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; } = null;
        #endregion Properties

        #region Relationships

        [ForeignKey(name: "BilledPropertyFK")]
        [InverseProperty(property: "TelecomMastBilledPropertyFKs")]
        public virtual BilledProperty BilledPropertyBilledPropertyFK
        {
            get
            {
                // Returns null for a key below 1, otherwise returns the cached parent, or runs the
                // lookup and stores the first row; FirstOrDefault gives null when no row matches.
                return (this.BilledPropertyFK < 1) ? null : this._billedPropertyBilledPropertyFK == null ? this._billedPropertyBilledPropertyFK = DTO.BilledProperty_X("SELECT * FROM tbBilledProperty WHERE EntryID = " + this.BilledPropertyFK.ToString()).FirstOrDefault() : this._billedPropertyBilledPropertyFK;
            }
        }
        [ForeignKey(name: "ErectedByFK")]
        [InverseProperty(property: "TelecomMastErectedByFKs")]
        public virtual LicensedCustomer LicensedCustomerErectedByFK
        {
            get
            {
                // Same caching pattern, keyed on ErectedByFK being non-null rather than positive.
                return (!this.ErectedByFK.HasValue) ? null : this._licensedCustomerErectedByFK == null ? this._licensedCustomerErectedByFK = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID = " + this.ErectedByFK.ToString()).FirstOrDefault() : this._licensedCustomerErectedByFK;
            }
        }

        #endregion Relationships

        /// <summary> Name of Stored Procedure to Call</summary>
        public static string SysDataSP { private get; set; } = "sp_EnergyDashboard2";

        /// <summary>Sql to call Get All() result s</summary>  
        /// Other parameters may be added accordingly to what's defined
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds an exec command for the shared procedure with @dsid=2 plus paging; for
            // example, ALL("", 2, 25) ends with "@pageNo=2, @pageSize=25". Numbers use the
            // invariant culture so their text does not depend on the server's locale.
            return "exec " + SysDataSP + " @dsid=2, @LangID=1" + ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        
        /// <summary>Sql to call the RowFirst of Get All</summary>  
        public static string RowFirst(int id, string search = "")
        {
            // Same command shape as ALL, with @dsid=3 and an @Id instead of paging arguments, so
            // the procedure is given the current row id along with the search.
            return "exec " + SysDataSP + " @dsid=3, @LangID=1" + ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @Id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Sql to call the RowLast of Get All</summary>  
        public static string RowLast(int id, string search = "")
        {
            // Identical to RowFirst except for @dsid=4.
            return "exec " + SysDataSP + " @dsid=4, @LangID=1" + ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @Id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Sql to call the RowPrevious of Get All</summary>  
        public static string RowPrevious(int id, string search = "")
        {
            // Identical to RowFirst except for @dsid=5.
            return "exec " + SysDataSP + " @dsid=5, @LangID=1" + ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @Id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Sql to call the RowNext of Get All</summary>  
        public static string RowNext(int id, string search = "")
        {
            // Identical to RowFirst except for @dsid=6.
            return "exec " + SysDataSP + " @dsid=6, @LangID=1" + ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @Id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public string _ModelName => "TelecomMast";
        public string _TableName => "tbTelecomMast";
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TelecomMastAttachment>> TelecomMastAttachmentTelecomMastFKs(string sqlFilter = "")
        { return DTO.TelecomMastAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTelecomMastAttachment] WHERE TelecomMastFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); }

        /// <summary>
        /// Selects every column from the view, aliased T, rather than from the base table.
        /// </summary>
        public string _SelectSQL => @"SELECT*
FROM [vw_CCC_tbTelecomMast] [T]";

        #region ToString methods
        /// <summary>
        ///Just the URL Parameters.
        /// </summary>
        public override string ToString()
        {
            // Turns brackets into braces and drops the separators. For example,
            // "(id=5,IsPotable=False,IsDeleted=False,SysRowVersion=0,)" becomes
            // "{id=5IsPotable=FalseIsDeleted=FalseSysRowVersion=0}".
            return ToStringUrlParameters(withParents: false).Replace("(", "{").Replace(")", "}").Replace(",", "");
        }


        /// <summary>
        ///Just the URL Parameters.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so parent records are nested in braces. Commas become
            // "&", %20 and %3A become a space and a colon, any other "%" is removed, and the
            // boolean words are lower-cased.
            return ToStringUrlParameters(withParents).Replace("(", "{").Replace(")", "}").Replace(",", "&").Replace("%20", " ").Replace("%3A", ":").Replace("%", "").Replace("False", "false").Replace("True", "true");
        }

        /// <summary>
        /// Just the url parameters (excluding the ActionName or URL.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Optional fields appear only when set: ids and height must be at least 1, and strings
            // must be non-empty. IsPotable, IsDeleted and SysRowVersion always appear. Dates use
            // DateTime.ToString in the current culture. With withParents, each key is replaced by
            // "Name-" plus the parent's own bracketed string, which loads the parent and calls it
            // on the result, so a parent row must exist.
            return "(" + ((EntryID >= 1) ? "id=" + EntryID.ToString() + "," : "")
                                  + ((BilledPropertyFK < 1) ? "" : withParents ? "BilledPropertyBilledPropertyFK-" + BilledPropertyBilledPropertyFK.ToStringUrlParameters(withParents) + "," : "BilledPropertyFK=" + BilledPropertyFK.ToString() + ",")
                                  + (string.IsNullOrEmpty(MastId) ? "" : "MastId=" + MastId + ",")
                                  + ((!DateErected.HasValue) ? "" : "DateErected=" + DateErected.ToString() + ",")
                                  + ((!ErectedByFK.HasValue) ? "" : withParents ? "LicensedCustomerErectedByFK-" + LicensedCustomerErectedByFK.ToStringUrlParameters(withParents) + "," : "ErectedByFK=" + ErectedByFK.ToString() + ",")
                                  + ((HeightInMetres < 1) ? "" : "HeightInMetres=" + HeightInMetres.ToString() + ",")
                                  + "IsPotable=" + IsPotable.ToString() + ","
                                  + ((!DateAbandoned.HasValue) ? "" : "DateAbandoned=" + DateAbandoned.ToString() + ",")
                                  + ((!LastInspectionDate.HasValue) ? "" : "LastInspectionDate=" + LastInspectionDate.ToString() + ",")
                                  + ((!CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy.ToString() + ",")
                                  + ((!CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn.ToString() + ",")
                                  + ((!UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ",")
                                  + ((!UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ",")
                                  + "IsDeleted=" + IsDeleted.ToString() + ","
                                  + "SysRowVersion=" + SysRowVersion.ToString() + ","
                                  + ((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + ",")
                                  +")";
        }

        /// <summary>
        /// Just the raw url (not the controller action), BUT without URL Parameters
        /// </summary>
        public string ToStringUrl()
        {
            // Drops brackets and commas completely, so the name=value pairs run together with no
            // separator.
            return ToStringUrlParameters(withParents: false).Replace("(", "").Replace(")", "").Replace(",", "");
        }
        #endregion ToString methods

        // Columns BusinessLogic.PatientAdmission-TelecomMast.cs reads on TelecomMast.
        public int? Location1FK { get; set; }
        /// <summary>
        /// Unlike the properties above, these carry no validation or display attributes, so MVC
        /// model validation puts no length, required or format checks on them.
        /// </summary>
        public int? Location2FK { get; set; }
        public string MastName { get; set; }
        public string Notes { get; set; }
        public int? TelecomProviderFK { get; set; }
        public int? TelecomVendorFK { get; set; }
        public decimal? Tenancy { get; set; }
        public decimal? TowerLocation { get; set; }
    }
}
