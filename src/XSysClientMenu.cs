/*
 * Maps one row of the client menu table to an object that carries validation and display
 * attributes, loads its parent records on demand, serializes itself into delimited text, and
 * builds the stored procedure calls used to page through rows. Each parent property runs its own
 * query the first time it is read and keeps the result in a private field, so later reads and the
 * withParents serialization reuse that object. The static query builders share one stored
 * procedure name, which SysDataSP can replace for every caller, and they read the current user and
 * session from session state at call time.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Web;
    using System.Web.Mvc;
    using static ErpWeb.Services.MyCode.Utils;

    [Table("tbxSysClientMenu", Schema ="dbo")]
    public class XSysClientMenu
    {
        #region variables

        /// <summary>
        /// The database assigns this identity value, so it stays 0 on a new object until the row is
        /// saved, and ToStringUrlParameters leaves it out while it is below 1.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Because this key is a non-nullable int, the getter and the serializer treat any value
        /// below 1 as "no client" where the other keys test for null.
        /// </summary>
        [Display(Name = "x Sys Client")]
        [ForeignKey("XSysClientxSysClientFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int xSysClientFK { get; set; }

        [Display(Name = "Object Menu")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ObjectMenuFK { get; set; }

        [Display(Name = "Category")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CategoryFK { get; set; }

        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes { get; set; }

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

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "ACL Role")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ACLRoleFK { get; set; }

        [Display(Name = "x Sys Category Menu")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? xSysCategoryMenuFK { get; set; }
        #endregion

        #region foreign

        /// <summary>
        /// Cache fields behind the parent properties; each stays null until its property first
        /// finds a row, and nothing resets them afterwards.
        /// </summary>
        private XSysClient xSysClientxSysClientFK;
        private ObjectMenu objectMenuObjectMenuFK;
        private Category categoryCategoryFK;
        private ACLRole aCLRoleACLRoleFK;
        private XSysCategoryMenu xSysCategoryMenuxSysCategoryMenuFK;

        [InverseProperty("XSysClientMenuxSysClientFKs")]
        [ForeignKey("xSysClientFK")]
        public virtual XSysClient XSysClientxSysClientFK
        {
            // With xSysClientFK = 7, the first read queries for EntryID = 7 and stores the first
            // row, and every later read returns that stored object without a query. If no row
            // matches, the field stays null, so each read queries again. Changing xSysClientFK
            // after a load still returns the old parent.
            get { return xSysClientFK < 1 ? null : xSysClientxSysClientFK == null ? (xSysClientxSysClientFK = DTO.XSysClient_X("SELECT * FROM tbxSysClient WHERE EntryID = " + xSysClientFK).FirstOrDefault()) : xSysClientxSysClientFK; }
        }

        [InverseProperty("XSysClientMenuObjectMenuFKs")]
        [ForeignKey("ObjectMenuFK")]
        public virtual ObjectMenu ObjectMenuObjectMenuFK
        {
            // Same load-once pattern as the client parent, except that a null key, not one below
            // 1, means no parent, so a key of 0 would still run a query.
            get { return ObjectMenuFK == null ? null : objectMenuObjectMenuFK == null ? (objectMenuObjectMenuFK = DTO.ObjectMenu_X("SELECT * FROM tbObjectMenu WHERE entryID = " + ObjectMenuFK).FirstOrDefault()) : objectMenuObjectMenuFK; }
        }

        [InverseProperty("XSysClientMenuCategoryFKs")]
        [ForeignKey("CategoryFK")]
        public virtual Category CategoryCategoryFK
        {
            get { return CategoryFK == null ? null : categoryCategoryFK == null ? (categoryCategoryFK = DTO.Category_X("SELECT * FROM tbCategory WHERE entryID = " + CategoryFK).FirstOrDefault()) : categoryCategoryFK; }
        }

        [InverseProperty("XSysClientMenuACLRoleFKs")]
        [ForeignKey("ACLRoleFK")]
        public virtual ACLRole ACLRoleACLRoleFK
        {
            get { return ACLRoleFK == null ? null : aCLRoleACLRoleFK == null ? (aCLRoleACLRoleFK = DTO.ACLRole_X("SELECT * FROM tbACLRole WHERE EntryID = " + ACLRoleFK).FirstOrDefault()) : aCLRoleACLRoleFK; }
        }

        [InverseProperty("XSysClientMenuxSysCategoryMenuFKs")]
        [ForeignKey("xSysCategoryMenuFK")]
        public virtual XSysCategoryMenu XSysCategoryMenuxSysCategoryMenuFK
        {
            get { return xSysCategoryMenuFK == null ? null : xSysCategoryMenuxSysCategoryMenuFK == null ? (xSysCategoryMenuxSysCategoryMenuFK = DTO.XSysCategoryMenu_X("SELECT * FROM tbxSysCategoryMenu WHERE EntryID = " + xSysCategoryMenuFK).FirstOrDefault()) : xSysCategoryMenuxSysCategoryMenuFK; }
        }
        #endregion
        #region parents
        #endregion

        #region extra
        /// <summary>
        /// Static, so the procedure name is shared by every instance and by all the paging builders
        /// below.
        /// </summary>
        static string sysDataSP = "dbo.[XSysClientMenu]";

        public string _ModelName { get { return "XSysClientMenu"; } }
        public string _TableName { get { return "dbo.[tbxSysClientMenu]"; } }

        /// <summary>
        /// A fixed column list for reading rows straight from the table, separate from the stored
        /// procedure path used by ALL and the Row methods.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"SELECT [sysClientMenuID] ,[xSysClientFK] ,[ObjectMenuFK] ,[CategoryFK] ,[Notes] ,[CreatedBy] ,[CreatedOn] ,[UpdatedBy] ,[UpdatedOn] ,[isDeleted] ,[sysRowVersion] ,[ACLRoleFK] ,[xSysCategoryMenuFK] FROM [tbxSysClientMenu]";
            }
        }
        public override string ToString()
        {
            // Builds the flat serialization, turns newlines into HTML line breaks, and removes
            // both the record and field delimiters by first turning dlmr into dlms and then
            // deleting dlms.
            return ToStringUrlParameters().Replace(Environment.NewLine, "<br/>").Replace(dlmr, dlms).Replace(dlms, "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to including parents, so each set foreign key is expanded into its loaded
            // parent record; the closing and nesting delimiters become "~", "[" and "]", while
            // field delimiters stay in place.
            return ToStringUrlParameters(withParents).Replace(Environment.NewLine, "<br/>").Replace(dlmr, dlms)
                .Replace(dlmc, "~").Replace(dlmda, "[").Replace(dlmdc, "]");
        }

        /// <summary>
        /// Emits "Name==value" pairs wrapped in dlmr and dlmcs. Unset keys are skipped entirely,
        /// while Notes, the audit fields, IsDeleted and SysRowVersion always appear, empty after
        /// "==" when they have no value. For example, EntryID 5, xSysClientFK 3 and withParents
        /// false give dlmr + "EntryID==5" + dlms + "xSysClientFK==3" + dlms + "Notes==" + dlms and
        /// so on. With withParents true, each set key becomes "Property@" followed by that parent's
        /// own serialization, which loads the parent and recurses through it.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return dlmr + (
                (EntryID>=1 ? "EntryID==" + (EntryID) + dlms : "")+
                (xSysClientFK<1 ? "" : withParents ? "xSysClientxSysClientFK@" + XSysClientxSysClientFK.ToStringUrlParameters(withParents) + dlmcs : "xSysClientFK==" + (xSysClientFK) + dlms)+
                (!ObjectMenuFK.HasValue ? "" : withParents ? "ObjectMenuObjectMenuFK@" + ObjectMenuObjectMenuFK.ToStringUrlParameters(withParents) + dlmcs : "ObjectMenuFK==" + (ObjectMenuFK) + dlms)+
                (!CategoryFK.HasValue ? "" : withParents ? "CategoryCategoryFK@" + CategoryCategoryFK.ToStringUrlParameters(withParents) + dlmcs : "CategoryFK==" + (CategoryFK) + dlms)+
                (string.IsNullOrEmpty(Notes) ? "Notes==" : "Notes==" + Notes) + dlms + (!CreatedBy.HasValue ? "CreatedBy==" : "CreatedBy==" + CreatedBy) + dlms + (!CreatedOn.HasValue ? "CreatedOn==" : "CreatedOn==" + CreatedOn) + dlms + (!UpdatedBy.HasValue ? "UpdatedBy==" : "UpdatedBy==" + UpdatedBy) + dlms + (!UpdatedOn.HasValue ? "UpdatedOn==" : "UpdatedOn==" + UpdatedOn) + dlms +
                @"IsDeleted==" + IsDeleted + dlms +
                @"SysRowVersion==" + SysRowVersion + dlms +
                (!ACLRoleFK.HasValue ? "" : withParents ? "ACLRoleACLRoleFK@" + ACLRoleACLRoleFK.ToStringUrlParameters(withParents) + dlmcs : "ACLRoleFK==" + (ACLRoleFK) + dlms)+
                (!xSysCategoryMenuFK.HasValue ? "" : withParents ? "XSysCategoryMenuxSysCategoryMenuFK@" + XSysCategoryMenuxSysCategoryMenuFK.ToStringUrlParameters(withParents) + dlmcs : "xSysCategoryMenuFK==" + (xSysCategoryMenuFK) + dlms)+
                @""
            ) + dlmcs;
        }

        public string ToStringUrl()
        {
            // Always serializes without parents, then strips the field, closing and record
            // delimiters, so the pairs are joined directly.
            return ToStringUrlParameters(false).Replace(dlms, "").Replace(dlmcs, "").Replace(dlmr, "");
        }

        /// <summary>
        /// The getter is private, so outside code can only replace the procedure name; a new value
        /// affects every later call from any request.
        /// </summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }


        /// <summary>
        /// Returns SQL text rather than running it. The user id and session id are read from
        /// session state when this is called, and the paging numbers are formatted with the
        /// invariant culture so their text does not depend on the server culture. With the
        /// defaults, the call asks for page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + XSysClientMenu.SysDataSP +
                    " @EID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@ClientID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                    ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + XSysClientMenu.SysDataSP +
                    " @EID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@ClientID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@ROWFIRSTID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + XSysClientMenu.SysDataSP +
                    " @EID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@ClientID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@ROWLASTID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + XSysClientMenu.SysDataSP +
                    " @EID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@ClientID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@ROWPREVIOUSID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + XSysClientMenu.SysDataSP +
                    " @EID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@ClientID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@ROWNEXTID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
