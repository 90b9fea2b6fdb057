/*
 * Maps the dbo.tbAdmissionApplicationAttachmentType table to an entity whose data-annotation
 * attributes drive MVC display and validation, and pairs it with a search model. The entity
 * serializes itself to a query-string form, and its other string methods reshape that form. It
 * loads its child attachment rows through a query keyed on EntryID and builds EXEC statements for
 * a stored procedure whose name is held in a static property. That property is shared across the
 * process and must be assigned before ALL or any Row method runs. The search class builds a
 * similar EXEC statement from the criteria a user filled in, using its own per-instance procedure
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Microsoft.CSharp.RuntimeBinder;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity for one attachment type row. Plain properties wrap private backing fields, so the
    /// attributes on each property carry the display names, formats and validation rules.
    /// </summary>
    [Table("tbAdmissionApplicationAttachmentType", Schema = "dbo")]
    public class AdmissionApplicationAttachmentType
    {
        private int _EntryID;
        private string _AdmissionApplicationAttachmentTypeName;
        private bool _IsRequired;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        /// <summary>
        /// Static, so every instance and every request in the process reads the same procedure
        /// name. It starts empty until SysDataSP is set.
        /// </summary>
        private static string _SysDataSP = "";
        public AdmissionApplicationAttachmentType()
        {
        }

        #region Properties

        /// <summary>
        /// Identity key filled in by the database on insert, so a new unsaved object keeps 0 here.
        /// ToStringUrlParameters then writes it as an empty value.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID
        {
            get
            {
                return this._EntryID;
            }

            set
            {
                this._EntryID = value;
            }
        }

        /// <summary>
        /// Mandatory name of at most 150 characters, enforced by model validation.
        /// </summary>
        [Display(Name = "Admission Application Attachment Type Name")]
        [MaxLength(150)]
        [Required]
        public string AdmissionApplicationAttachmentTypeName
        {
            get
            {
                return this._AdmissionApplicationAttachmentTypeName;
            }

            set
            {
                this._AdmissionApplicationAttachmentTypeName = value;
            }
        }

        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired
        {
            get
            {
                return this._IsRequired;
            }

            set
            {
                this._IsRequired = value;
            }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get
            {
                return this._CreatedBy;
            }

            set
            {
                this._CreatedBy = value;
            }
        }

        /// <summary>
        /// Shown and edited as a date only, for example 05-Mar-2024, even though the stored value
        /// may carry a time.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get
            {
                return this._CreatedOn;
            }

            set
            {
                this._CreatedOn = value;
            }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get
            {
                return this._UpdatedBy;
            }

            set
            {
                this._UpdatedBy = value;
            }
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get
            {
                return this._UpdatedOn;
            }

            set
            {
                this._UpdatedOn = value;
            }
        }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get
            {
                return this._IsDeleted;
            }

            set
            {
                this._IsDeleted = value;
            }
        }

        /// <summary>
        /// Rendered as a hidden field so the value makes a round trip through an edit form without
        /// being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get
            {
                return this._SysRowVersion;
            }

            set
            {
                this._SysRowVersion = value;
            }
        }

        /// <summary>
        /// Fixed strings naming the model, its table and its list procedure. The leading underscore
        /// sets them apart from the column properties.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "AdmissionApplicationAttachmentType";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbAdmissionApplicationAttachmentType";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "spListAdmissionApplicationAttachmentType";
            }
        }

        #endregion Properties

        /// <summary>
        /// Turns the query-string form into one "name=value" pair per line. Each "&amp;" separator
        /// becomes a line break, so the trailing separator leaves an empty last line.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "\r\n")
                                            .Replace("&", "");
        }

        /// <summary>
        /// Reshapes the query-string form into a quoted, object-like list. For example,
        /// "EntryID=5&amp;" becomes "EntryID:'5',". A "$" or "%20" inside a value is rewritten by
        /// the same replacements.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                                        .Replace("?", "").Replace("&", "',").Replace("%20", " ")
                                        .Replace("=", ":'").Replace("$", ",");
        }

        /// <summary>
        /// Base serialization used by the other string methods. It always emits every column in a
        /// fixed order, leaving the value empty for an EntryID below 1, a null nullable or an empty
        /// name. For a new row named Passport it gives
        /// "?EntryID=&amp;AdmissionApplicationAttachmentTypeName=Passport&amp;IsRequired=True&amp;CreatedBy=&amp;…&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// Dates use DateTime.ToString with the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return string.Concat("?"
                                , "EntryID=", this.EntryID < 1 ? "" : "" + this.EntryID.ToString(), "&"
                                , "AdmissionApplicationAttachmentTypeName=", !string.IsNullOrEmpty(this.AdmissionApplicationAttachmentTypeName) ? "" + this.AdmissionApplicationAttachmentTypeName : "", "&"
                                , "IsRequired=", this.IsRequired.ToString(), "&"
                                , "CreatedBy=", !this.CreatedBy.HasValue ? "" : "" + this.CreatedBy.ToString(), "&"
                                , "CreatedOn=", !this.CreatedOn.HasValue ? "" : "" + this.CreatedOn.ToString(), "&"
                                , "UpdatedBy=", !this.UpdatedBy.HasValue ? "" : "" + this.UpdatedBy.ToString(), "&"
                                , "UpdatedOn=", !this.UpdatedOn.HasValue ? "" : "" + this.UpdatedOn.ToString(), "&"
                                , "IsDeleted=", this.IsDeleted.ToString()
                                , "&SysRowVersion=", this.SysRowVersion.ToString(), "&"
            );
        }

        /// <summary>
        /// Drops the "?", then the empty "EntryID=&amp;" pair of an unsaved row, then every
        /// remaining "&amp;". The pairs are therefore joined with no separator, as in
        /// "AdmissionApplicationAttachmentTypeName=PassportIsRequired=True…".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("EntryID=&", "").Replace("&", "");
        }

        #region Related Child Collections

        /// <summary>
        /// Loads the attachments whose AttachmentType column equals this row's EntryID.
        /// </summary>
        public virtual async Task<ICollection<AdmissionApplicationAttachment>> AdmissionApplicationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Rejects the caller's extra condition before it is concatenated into the SQL. It
            // throws a plain Exception rather than returning an empty collection.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // EntryID goes in as a SqlParameter. A non-empty filter is appended with AND, so it
            // can only narrow the match on the key. The rows from Utils.V are turned into
            // AdmissionApplicationAttachment objects by DTO.
            return DTO.AdmissionApplicationAttachment(await Utils.V("SELECT * FROM [dbo].[tbAdmissionApplicationAttachment] WHERE [AttachmentType] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        #endregion Related Child Collections
        /// <summary>
        /// The setter is public but the getter is private, so outside code can choose the
        /// procedure, and only the static methods below read it back.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }

            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Builds the paged list call with ActionTag 1. It adds the current user's id and session
        /// id from session state, the search text passed through Utils.valNull, and the page number
        /// and size. The defaults are page 1 and 25 rows, written with invariant culture so digits
        /// carry no grouping.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @ActionTag=1, @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                                     + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                                     + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                                                     + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                                                     + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ActionTag=2, @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                                     + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                                     + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                                                     + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// ActionTag 3. Otherwise it has the same parameters as RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ActionTag=3, @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                                     + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                                     + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                                                     + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// ActionTag 4. Otherwise it has the same parameters as RowFirst.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ActionTag=4, @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                                     + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                                     + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                                                     + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// ActionTag 5. Otherwise it has the same parameters as RowFirst.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ActionTag=5, @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                                     + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                                     + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                                                     + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Search form model holding start (_1) and end (_2) criteria. The Bind exclusion keeps MVC
    /// model binding from filling SysDataSP from posted form or query values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AdmissionApplicationAttachmentType_Search
    {
        private int? _EntryID_1;
        private string _AdmissionApplicationAttachmentTypeName_1;
        private bool? _IsRequired_1;
        private int? _EntryID_2;
        private string _AdmissionApplicationAttachmentTypeName_2;
        private bool? _IsRequired_2;
        /// <summary>
        /// Per-instance procedure name, unlike the entity's static one, so each search object must
        /// have it set before Search is called.
        /// </summary>
        private string _SysDataSP = "";
        
        public AdmissionApplicationAttachmentType_Search()
        {
        }

        #region Properties

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get
            {
                return this._EntryID_1;
            }

            set
            {
                this._EntryID_1 = value;
            }
        }

        [MaxLength(150)]
        [Display(Name = "AdmissionApplicationAttachmentTypeName")]
        public string AdmissionApplicationAttachmentTypeName_1
        {
            get
            {
                return this._AdmissionApplicationAttachmentTypeName_1;
            }

            set
            {
                this._AdmissionApplicationAttachmentTypeName_1 = value;
            }
        }
        
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1
        {
            get
            {
                return this._IsRequired_1;
            }

            set
            {
                this._IsRequired_1 = value;
            }
        }

        /// <summary>
        /// Validation fails when an end id is entered that is lower than the start id. For example,
        /// a start of 10 and an end of 5 is rejected.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get
            {
                return this._EntryID_2;
            }

            set
            {
                this._EntryID_2 = value;
            }
        }

        [MaxLength(150)]
        [Display(Name = "AdmissionApplicationAttachmentTypeName")]
        public string AdmissionApplicationAttachmentTypeName_2
        {
            get
            {
                return this._AdmissionApplicationAttachmentTypeName_2;
            }

            set
            {
                this._AdmissionApplicationAttachmentTypeName_2 = value;
            }
        }
        
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2
        {
            get
            {
                return this._IsRequired_2;
            }

            set
            {
                this._IsRequired_2 = value;
            }
        }

        #endregion Properties
        
        /// <summary>
        /// As on the entity, only the setter is public, so the name is read only inside Search.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return this._SysDataSP;
            }

            set
            {
                this._SysDataSP = value;
            }
        }

        /// <summary>
        /// Emits ActionTag 1 and then one named parameter for each criterion that is not null, so
        /// blank fields are left out and the procedure's own defaults apply. The criteria sent are
        /// EntryID_1, EntryID_2, AdmissionApplicationAttachmentTypeName_1 and IsRequired_1. Each is
        /// passed through Utils.valNull, with true for the numeric and boolean values and false for
        /// the name.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + " @ActionTag=1, @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                                     + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                                     + (EntryID_1==null?"":", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                                                     + (EntryID_2==null?"":", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                                                     + (AdmissionApplicationAttachmentTypeName_1==null?"":", @AdmissionApplicationAttachmentTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(AdmissionApplicationAttachmentTypeName_1, false))
                                                     + (IsRequired_1==null?"":", @IsRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true))
                                                     ;
        }
    }
}
