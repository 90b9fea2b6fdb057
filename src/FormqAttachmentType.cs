/*
 * Maps one row of tbFormqAttachmentType and turns it into delimited text. ToStringUrlParameters
 * writes every column as an "=value&" segment in a fixed order. ToString, ToStringJson and
 * ToStringUrl derive their formats from that one string by character replacement.
 * FormqAttachmentAttachmentTypes loads the attachments whose AttachmentTypeFK equals this row's
 * EntryID. The static ALL and Row methods build parameter strings that start with the shared
 * procedure name held in SysDataSP, followed by session values.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbFormqAttachmentType", Schema="dbo")]
    public partial class FormqAttachmentType
    {
        //Default constructor
        public FormqAttachmentType(){}

        #region Properties 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int EntryIDValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string FormqAttachmentTypeNameValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool IsRequiredValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? CreatedByValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? CreatedOnValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? UpdatedByValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? UpdatedOnValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool IsDeletedValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long SysRowVersionValue;

        /// <summary>
        /// Static, so a value assigned through SysDataSP applies to every FormqAttachmentType call
        /// in the process, not to one instance.
        /// </summary>
        private static string sysDataSP
            = "spdyn_FormqAttachmentType__Json";

        public string _ModelName
        {
            get
            {
                return "FormqAttachmentType";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbFormqAttachmentType";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.vFormqAttachmentType";
            }
        }

        /// <summary>
        /// Replaces "::" before turning "=" into ":", so only colons already inside values are
        /// rewritten. Take EntryID 5, name Doc, IsRequired true, no audit values, IsDeleted false
        /// and SysRowVersion 3: the result is "::5:Doc:True:null:null:null:null:False:3".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("::", ":;:").Replace("=", ":").Replace("&", "");
        }

        /// <summary>
        /// Uses the same replacement order as ToString, but segments are joined by commas and
        /// "&lt;" and "&gt;" become "['" and "']". "_@_" becomes "=" only after every "=" has
        /// already turned into ":", so that marker is the only way to keep an "=" in the output.
        /// withParents is passed through, but this class's ToStringUrlParameters does not use it.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("::", ":;:").Replace("=", ":").Replace("&", ",").Replace("<", "['").Replace(">", "']").Replace("_@_","=");
        }

        /// <summary>
        /// After a leading "=", each column becomes "=value&amp;" in a fixed order, so position
        /// alone identifies a column. An EntryID below 1 and an empty or null name are written as
        /// null, and the dates use the current culture's format. For the row above it returns
        /// "==5&amp;=Doc&amp;=True&amp;=null&amp;=null&amp;=null&amp;=null&amp;=False&amp;=3&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "="
                + (this.EntryID              < 1    ? "=null&" : "="          + this.EntryID.ToString()                                   + "&")
                + ("="          + (string.IsNullOrEmpty(this.FormqAttachmentTypeName) ? "null" : this.FormqAttachmentTypeName) + "&")
                + "="         + this.IsRequired.ToString()  + "&"
                + "="          + (this.CreatedBy            == null ? "null" : this.CreatedBy.ToString())                + "&"
                + "="          + (this.CreatedOn            == null ? "null" : this.CreatedOn.ToString())                + "&"
                + "="          + (this.UpdatedBy            == null ? "null" : this.UpdatedBy.ToString())                + "&"
                + "="          + (this.UpdatedOn            == null ? "null" : this.UpdatedOn.ToString())                + "&"
                + "="         + this.IsDeleted.ToString()  + "&"
                + "="         + this.SysRowVersion.ToString()  + "&";
        }

        /// <summary>
        /// Removes every "null" and "&amp;", leaving only "=" between values. The row above becomes
        /// "==5=Doc=True=====False=3", where the run of "=" marks the four empty audit columns.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("null", "").Replace("&", "");
        }

	#endregion

    #region Parents
    #endregion

    #region Childrens

        /// <summary>
        /// sqlFilter is appended straight after the EntryID, so it must start with its own
        /// connector. For EntryID 7 and " AND IsDeleted=0" the query ends "AttachmentTypeFK =7 AND
        /// IsDeleted=0". DebuggerStepThrough makes the debugger step over this method.
        /// </summary>
        [DebuggerStepThrough]
        public virtual async Task<ICollection<FormqAttachment>> FormqAttachmentAttachmentTypes(string sqlFilter = "")
        {

            var FormqAttachments = await DTO.FormqAttachment("SELECT * FROM [dbo].[tbFormqAttachment] WHERE AttachmentTypeFK =" + 
                this.EntryID.ToString() + sqlFilter);

            return FormqAttachments;
        }    

    #endregion     

    #region Search Functions

        /// <summary>
        /// Only this class can read the value. Outside code can only replace it, which changes the
        /// procedure name used by ALL and all four Row methods.
        /// </summary>
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Segments are, in order: the procedure name; the user and session values, each read with
        /// "-99" passed as the fallback argument; the search text passed through valNull; then page
        /// number and page size in invariant culture. pageNo 2 and pageSize 25 end the string with
        /// "&amp;=2&amp;=25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "=" + SysDataSP
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "&" + "=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + "&" + "=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build identical strings from the same
        /// arguments, ending with the id in invariant culture, so the string itself does not say
        /// which row is wanted.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "=" + SysDataSP
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "&" + "=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "=" + SysDataSP
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "&" + "=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "=" + SysDataSP
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "&" + "=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "=" + SysDataSP
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "&" + "=" + id.ToString(CultureInfo.InvariantCulture);
        }

    #endregion
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 counts as no key: ToStringUrlParameters writes it as null, and the child
        /// query still uses the number as is.
        /// </summary>
        public int EntryID { get; set; }
        public string FormqAttachmentTypeName { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
