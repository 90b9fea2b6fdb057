/*
 * Maps one row of tbSuspensionType to an entity with validation and display attributes, and
 * renders it as text: a list of field=value pairs and versions of that list with the separators
 * replaced. Static builders return exec statements for the stored procedure named in the shared
 * SysDataSP. Each statement carries the current user and session ids read through
 * Utils.GetSessionValue, plus an action of ALL, First, Last, Previous or Next. The builders read
 * SysDataSP on each call, so a value set once applies to every later statement.
 * EmployeeSuspendedSuspensionTypeFKs loads the EmployeeSuspended rows whose SuspensionTypeFK
 * equals this EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web.Mvc;
using System.Threading.Tasks;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbSuspensionType", Schema = "dbo")]
    public partial class SuspensionType
    {
        public SuspensionType()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every SuspensionType and by every request in the
        /// process; it is written only through the SysDataSP setter and read by ALL and the Row*
        /// builders.
        /// </summary>
        private static string _SysDataSP = "May be changed per-model if required.";
        /// <summary>
        /// Primary key filled in by the database as an identity, so a new object keeps 0 until
        /// saved; ToStringUrlParameters treats any value below 1 as null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private int _EntryID;        [Key]        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]        [Display(Name = "Id")]        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]        public int EntryID        {            get            {                return _EntryID;            }            set            {                _EntryID = value;            }        }

        /// <summary>
        /// Required and limited to 150 characters; a null or empty name is written as null by
        /// ToStringUrlParameters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private string _SuspensionTypeName;        [Display(Name = "Suspension Type Name")]        [MaxLength(150)]        [Required]        public string SuspensionTypeName        {            get            {                return _SuspensionTypeName;            }            set            {                _SuspensionTypeName = value;            }        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private int? _CreatedBy;        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]        [Display(Name = "Created By")]        public int? CreatedBy        {            get            {                return _CreatedBy;            }            set            {                _CreatedBy = value;            }        }

        /// <summary>
        /// The display format also applies in edit mode, so editors show and take the day-month
        /// name-year form rather than the default culture format.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private DateTime? _CreatedOn;        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]        [DataType(DataType.Date)]        [Display(Name = "Created On")]        public DateTime? CreatedOn        {            get            {                return _CreatedOn;            }            set            {                _CreatedOn = value;            }        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private int? _UpdatedBy;        [Display(Name = "Updated By")]        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]        public int? UpdatedBy        {            get            {                return _UpdatedBy;            }            set            {                _UpdatedBy = value;            }        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private DateTime? _UpdatedOn;        [DataType(DataType.Date)]        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]        [Display(Name = "Updated On")]        public DateTime? UpdatedOn        {            get            {                return _UpdatedOn;            }            set            {                _UpdatedOn = value;            }        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private bool _IsDeleted;        [Required]        [Display(Name = "Deleted?")]        public bool IsDeleted        {            get            {                return _IsDeleted;            }            set            {                _IsDeleted = value;            }        }

        /// <summary>
        /// HiddenInput makes editor templates render this as a hidden field, so its value goes out
        /// with the form and comes back on post.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private long _SysRowVersion;        [Display(Name = "Sys Row Version")]        [HiddenInput]        public long SysRowVersion        {            get            {                return _SysRowVersion;            }            set            {                _SysRowVersion = value;            }        }

        /// <summary>
        /// Typed as byte, so only 0 to 255 can be held; the regex accepts digits only, which keeps
        /// out signs and decimals.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private byte? _PayDeductionPercent;        [Display(Name = "Pay Deduction Percent")]        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]        public byte? PayDeductionPercent        {            get            {                return _PayDeductionPercent;            }            set            {                _PayDeductionPercent = value;            }        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private bool _IsNokRequired;        [Required]        [Display(Name = "Nok Required?")]        public bool IsNokRequired        {            get            {                return _IsNokRequired;            }            set            {                _IsNokRequired = value;            }        }

        public string _ModelName
        {
            get
            {
                return "SuspensionType";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbSuspensionType";
            }
        }
        /// <summary>
        /// Selects all ten columns under the alias t with no WHERE clause, so callers append their
        /// own conditions after it.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT t.EntryID,t.SuspensionTypeName,t.PayDeductionPercent,t.IsNokRequired,t.CreatedBy, t.CreatedOn,t.UpdatedBy,t.UpdatedOn,t.IsDeleted,t.SysRowVersion From tbSuspensionType t";
            }
        }
        /// <summary>
        /// Takes the parameter list without parents and removes every "&amp;", so the pairs run
        /// together, e.g. "?EntryID=5SuspensionTypeName=Paid...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(":null", ":\"null\"").Replace(":true", ":\"true\"").Replace("&", "");
        }

        /// <summary>
        /// Turns each "&amp;" into "," and each "=" into ":{", so
        /// "?EntryID=5&amp;SuspensionTypeName=Paid&amp;" becomes
        /// "?EntryID:{5,SuspensionTypeName:{Paid,".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(":null", ":\"null\"").Replace(":true", ":\"true\"").Replace(":false", ":\"false\"").Replace("&", ",").Replace("=", ":{");
        }
        /// <summary>
        /// Every field is written in a fixed order, each followed by "&amp;", with the literal text
        /// null when it has no value. Nullable fields use HasValue; the name uses IsNullOrEmpty;
        /// EntryID uses below 1. Bools come out as True or False, and CreatedOn and UpdatedOn use
        /// the current culture's date format. Values are not escaped.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?EntryID=" + (this.EntryID < 1 ? "null&" : this.EntryID.ToString() + "&") + "SuspensionTypeName=" + (string.IsNullOrEmpty(this.SuspensionTypeName) ? "null&" : this.SuspensionTypeName + "&") + "CreatedBy=" + (!this.CreatedBy.HasValue ? "null&" : this.CreatedBy.ToString() + "&") + "CreatedOn=" + (!this.CreatedOn.HasValue ? "null&" : this.CreatedOn.ToString() + "&") + "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "null&" : this.UpdatedBy.ToString() + "&") + "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "null&" : this.UpdatedOn.ToString() + "&") + "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + "PayDeductionPercent=" + (!this.PayDeductionPercent.HasValue ? "null&" : this.PayDeductionPercent.ToString() + "&") + "IsNokRequired=" + this.IsNokRequired.ToString() + "&";
        }
        /// <summary>
        /// Drops the leading "?" and every "&amp;", giving pairs such as
        /// "EntryID=5SuspensionTypeName=Paid..." with no separator between them.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&&", "").Replace("&", "");
        }

        /// <summary>
        /// The filter is checked by CRUD.IsFilterCondition first, and the method throws "Invalid
        /// filter" when it fails. A non-blank filter that does not begin with order by, limit or
        /// offset, compared after trimming and lower-casing, gets " AND " in front. For example,
        /// "IsDeleted = 0" with EntryID 7 gives "WHERE SuspensionTypeFK = 7 AND IsDeleted = 0".
        /// That text goes to EmployeeSuspended.ALL, and its result goes to DTO.EmployeeSuspended.
        /// </summary>
        public async virtual Task<ICollection<EmployeeSuspended>> EmployeeSuspendedSuspensionTypeFKs(string sqlFilter = "")
        { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");//Yield EmployeeSuspended record(s)
            if (sqlFilter.Trim() != "" && !(sqlFilter.Trim().ToLower().StartsWith("order by") || sqlFilter.Trim().ToLower().StartsWith("limit") || sqlFilter.Trim().ToLower().StartsWith("offset")))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            var q = await DTO.EmployeeSuspended(EmployeeSuspended.ALL("WHERE SuspensionTypeFK = " + this.EntryID + sqlFilter));
            ICollection<EmployeeSuspended> list = q;
            return list;
        }

        /// <summary>
        /// The setter is public and the getter private, so other code can change the procedure name
        /// but only this class reads it; being static, a change affects all later statements.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set
            {
                _SysDataSP = value;
            }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec [" + SysDataSP + "] @Action='ALL', @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @Action='First', @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @Action='Last', @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @Action='Previous', @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @Action='Next', @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
