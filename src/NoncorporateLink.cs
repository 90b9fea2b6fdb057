/*
 * Describes one row of the dbo.tbNoncorporateLink table, with its columns, three lazily loaded
 * related rows, and helpers that flatten the row into a query-string-like text. The static methods
 * do not run SQL; they build EXEC command strings for the procedure named in SysDataSP, adding the
 * session user and session id to each one, for paging and for moving to the first, last, previous
 * or next row. NoncorporateLink_Search holds optional filter values and turns them into the same
 * kind of EXEC string. The lazy getters reach the database through DTO when first read, so reading
 * a related object, or calling ToStringUrlParameters with parents, can run a query.
 */
using System.Linq;
using System;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region === Model Class =====
    [Table("tbNoncorporateLink", Schema="dbo")]
    public partial class NoncorporateLink
    {
    /// <summary>
    /// Names used by shared code: the select text reads from the vwNoncorporateLinklogin view
    /// rather than from the table named in _TableName.
    /// </summary>
    public string _ModelName { get { return "NoncorporateLink"; } }
    public string _TableName { get { return "tbNoncorporateLink"; } }
    public string _SelectSQL { get { return "SELECT * FROM [vwNoncorporateLinklogin]"; } }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int entryid;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int noncorporatefk;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int linktypefk;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string linkaddress;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notes;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isactive;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isprimary;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string verificationcode;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateverificationcodesent;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? datecodeverified;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? codeverifiedby;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? createdby;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? createdon;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? updatedby;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? updatedon;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isdeleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long sysrowversion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string sysref;
    /// <summary>
    /// Static, so the procedure name is shared by every instance, and setting SysDataSP changes the
    /// target of every command built after that in the process.
    /// </summary>
    private static string sysdatasp = "[vwNoncorporateLinkPOST]";
    /// <summary>
    /// Turns the URL form into a compact token: the question marks become '#', each '=' becomes
    /// '!', and the '&amp;' separators are dropped. For example,
    /// "?&amp;entryid=5&amp;isactive=True?" becomes "#entryid!5isactive!True#".
    /// </summary>
    public override string ToString()
    {
    return ToStringUrlParameters().Replace("?","#").Replace("=", "!").Replace("&", "");
    }

    /// <summary>
    /// Unlike ToString, this keeps the '&amp;' separators, includes parents by default, and
    /// replaces placeholder tokens and the text ",\"_parentmodel\":null" in the result. Any of
    /// these tokens that appear inside the related objects' text are replaced as well.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
    return ToStringUrlParameters(withParents).Replace("?", "#").Replace("=", "!")
    .Replace("|quot|", "\"").Replace("|q8947|", "%27")
    .Replace(",\"_parentmodel\":null", "");
    }

    /// <summary>
    /// Builds "?&amp;name=value…?", leaving out keys below 1, null or empty strings and nullable
    /// values with no value. IsActive, IsPrimary, IsDeleted and SysRowVersion are always written.
    /// With withParents set, each foreign key is replaced by the related object's own text, and
    /// reading that object calls its lazy getter. For example, EntryID 5, LinkTypeFK 3,
    /// NoncorporateFK 0, both flags false and SysRowVersion 7 give
    /// "?&amp;entryid=5&amp;linktypefk=3&amp;isactive=False&amp;isprimary=False&amp;isdeleted=False&amp;sysrowversion=7?".
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
    // Dates are written with DateTime.ToString and the current culture, and values are added
    // without escaping, so a '&' or '=' inside LinkAddress or Notes looks the same as a separator.
    return "?"
    + (this.EntryID < 1 ? "" : ("&entryid=" + this.EntryID.ToString() + ""))
    + (this.NoncorporateFK < 1 ? "" : (!withParents
    ? ("&noncorporatefk=" + this.NoncorporateFK.ToString() + "")
    : ("&noncorporateNoncorporateFK=" + this.NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "")))
    + (this.LinkTypeFK < 1 ? "" : (!withParents
    ? ("&linktypefk=" + this.LinkTypeFK.ToString() + "")
    : ("&linkTypeLinkTypeFK=" + this.LinkTypeLinkTypeFK.ToStringUrlParameters(withParents) + "")))
    + (string.IsNullOrEmpty(this.LinkAddress) ? "" : ("&linkaddress=" + this.LinkAddress + ""))
    + (string.IsNullOrEmpty(this.Notes) ? "" : ("&notes=" + this.Notes + ""))
    + "&isactive=" + this.IsActive.ToString()
    + "&isprimary=" + this.IsPrimary.ToString() + ""
    + (string.IsNullOrEmpty(this.VerificationCode) ? "" : ("&verificationcode=" + this.VerificationCode + ""))
    + (!this.DateVerificationCodeSent.HasValue ? "" : ("&dateverificationcodesent=" + this.DateVerificationCodeSent.ToString() + ""))
    + (!this.DateCodeVerified.HasValue ? "" : ("&datecodeverified=" + this.DateCodeVerified.ToString() + ""))
    + (!this.CodeVerifiedBy.HasValue ? "" : (!withParents
    ? ("&codeverifiedby=" + this.CodeVerifiedBy.ToString() + "")
    : ("&noncorporateCodeVerifiedBy=" + this.NoncorporateCodeVerifiedBy.ToStringUrlParameters(withParents) + "")))
    + (!this.CreatedBy.HasValue ? "" : ("&createdby=" + this.CreatedBy.ToString() + ""))
    + (!this.CreatedOn.HasValue ? "" : ("&createdon=" + this.CreatedOn.ToString() + ""))
    + (!this.UpdatedBy.HasValue ? "" : ("&updatedby=" + this.UpdatedBy.ToString() + ""))
    + (!this.UpdatedOn.HasValue ? "" : ("&updatedon=" + this.UpdatedOn.ToString() + ""))
    + "&isdeleted=" + this.IsDeleted.ToString()
    + "&sysrowversion=" + this.SysRowVersion.ToString() + ""
    + (string.IsNullOrEmpty(this.SysRef) ? "" : ("&sysref=" + this.SysRef + ""))
    + "?";
    }

    /// <summary>
    /// Removes every '?' and '&amp;' but keeps '=', so the fields run together in one string, such
    /// as "entryid=5isactive=False".
    /// </summary>
    public string ToStringUrl()
    {
    return ToStringUrlParameters().Replace("?", "").Replace("?", "").Replace("&", "");
    }

    #region === Foreign Key ===
    /// <summary>
    /// Cache for the Noncorporate row referenced by NoncorporateFK, filled on first read by the
    /// getter below.
    /// </summary>
    private Noncorporate noncorporatenoncorporateFK;
    [ForeignKey("NoncorporateFK")]
    [InverseProperty("NoncorporateLinkNoncorporateFKs")]
    public virtual Noncorporate NoncorporateNoncorporateFK
    {
    get
    {
    // Returns null for keys below 1, and otherwise returns the cached object or loads it by
    // EntryID. When the lookup finds no row, null is stored, so the next read queries again.
    // Changing NoncorporateFK after a load does not clear the cache.
    return (this.NoncorporateFK < 1) ? null
    : this.noncorporatenoncorporateFK != null ? this.noncorporatenoncorporateFK
    : this.noncorporatenoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.NoncorporateFK.ToString()).FirstOrDefault();
    }
    }

    /// <summary>
    /// Cache for the LinkType row, read in the same way: null when LinkTypeFK is below 1, and
    /// loaded once when first found.
    /// </summary>
    private LinkType linktypeLinkTypeFK;
    [ForeignKey("LinkTypeFK")]
    [InverseProperty("NoncorporateLinkLinkTypeFKs")]
    public virtual LinkType LinkTypeLinkTypeFK
    {
    get
    {
    return (this.LinkTypeFK < 1) ? null
    : this.linktypeLinkTypeFK != null ? this.linktypeLinkTypeFK
    : this.linktypeLinkTypeFK = DTO.LinkType_X("SELECT * FROM tbLinkType WHERE EntryID = " + this.LinkTypeFK.ToString()).FirstOrDefault();
    }
    }

    private Noncorporate noncorporatecodeVerifiedBy;
    [ForeignKey("CodeVerifiedBy")]
    [InverseProperty("NoncorporateLinkCodeVerifiedBys")]
    public virtual Noncorporate NoncorporateCodeVerifiedBy
    {
    get
    {
    // Unlike the two getters above, this one tests the key for null rather than for a value below
    // 1, so a CodeVerifiedBy of 0 still runs a lookup.
    return (CodeVerifiedBy == null) ? null
    : this.noncorporatecodeVerifiedBy != null ? this.noncorporatecodeVerifiedBy
    : this.noncorporatecodeVerifiedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.CodeVerifiedBy.ToString()).FirstOrDefault();
    }
    }

    #endregion

    #region === SQL Queries ===

    /// <summary>
    /// Builds a paged listing command. pageNo starts at 1 and defaults to page 1 of 25 rows.
    /// Numbers are formatted with the invariant culture so they have no group separators. The
    /// session values are read with the text "null" passed as the fallback.
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
    return "EXEC " + SysDataSP + " - 1"
    + ", @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
    + ", @Search=" + Utils.valNull(search)
    + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
    + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
    return "EXEC " + SysDataSP + " - 1"
    + ", @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
    + ", @Search=" + Utils.valNull(search)
    + ", @PageNo=1, @SortStr='EntryID ASC', @OffSet=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
    return "EXEC " + SysDataSP + " - 1"
    + ", @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
    + ", @Search=" + Utils.valNull(search)
    + ", @PageNo=1, @SortStr='EntryID DESC', @OffSet=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
    return "EXEC " + SysDataSP + " - 1"
    + ", @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
    + ", @Search=" + Utils.valNull(search)
    + ", @PageNo=1, @SortStr='EntryID DESC', @LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
    return "EXEC " + SysDataSP + " - 1"
    + ", @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
    + ", @Search=" + Utils.valNull(search)
    + ", @PageNo=1, @SortStr='EntryID ASC', @LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CodeVerifiedBy { get; set; }
        /// <summary>
        /// Public columns that callers and the string builders use. EntryID, NoncorporateFK and
        /// LinkTypeFK are plain ints, where 0 means no value, and the ToString helpers and getters
        /// use this meaning.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCodeVerified { get; set; }
        public DateTime? DateVerificationCodeSent { get; set; }
        public int EntryID { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsPrimary { get; set; }
        public string LinkAddress { get; set; }
        public int LinkTypeFK { get; set; }
        public int NoncorporateFK { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VerificationCode { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get { return sysdatasp; } set { sysdatasp = value; } }
    }
    #endregion


    #region === Helper Class =====
    public partial class NoncorporateLink_Search
    {
    /// <summary>
    /// Filter pairs: the _1 and _2 fields on numbers and dates are sent as two separate parameters,
    /// which suggests a range. String and bool filters send only their _1 value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? entryid_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? entryid_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? noncorporatefk_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? noncorporatefk_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? linktypefk_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? linktypefk_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string linkaddress_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string linkaddress_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notes_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notes_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? isactive_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? isactive_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? isprimary_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? isprimary_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string verificationcode_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string verificationcode_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateverificationcodesent_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateverificationcodesent_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? datecodeverified_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? datecodeverified_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? codeverifiedby_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? codeverifiedby_2;
    /// <summary>
    /// Per-instance procedure name, kept apart from the static field in NoncorporateLink.
    /// </summary>
    private string sysdatasp = "[vwNoncorporateLinkPOST]";
    public NoncorporateLink_Search()
    {
    }
    public string Search()
    {
    // LinkAddress_2, Notes_2, IsActive_2, IsPrimary_2 and VerificationCode_2 are never added to
    // the command, and dates are converted with Utils.ToDateString before valNull.
    return "EXEC " + SysDataSP + " - 1"
    + ", @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
    + (!this.EntryID_1.HasValue ? "" : ", @entryid_1=" + Utils.valNull(this.EntryID_1.ToString(), true))
    + (!this.EntryID_2.HasValue ? "" : ", @entryid_2=" + Utils.valNull(this.EntryID_2.ToString(), true))
    + (!this.NoncorporateFK_1.HasValue ? "" : ", @noncorporatefk_1=" + Utils.valNull(this.NoncorporateFK_1.ToString(), true))
    + (!this.NoncorporateFK_2.HasValue ? "" : ", @noncorporatefk_2=" + Utils.valNull(this.NoncorporateFK_2.ToString(), true))
    + (!this.LinkTypeFK_1.HasValue ? "" : ", @linktypefk_1=" + Utils.valNull(this.LinkTypeFK_1.ToString(), true))
    + (!this.LinkTypeFK_2.HasValue ? "" : ", @linktypefk_2=" + Utils.valNull(this.LinkTypeFK_2.ToString(), true))
    + (this.LinkAddress_1 == null ? "" : ", @linkaddress_1=" + Utils.valNull(this.LinkAddress_1, false))
    + (this.Notes_1 == null ? "" : ", @notes_1=" + Utils.valNull(this.Notes_1, false))
    + (!this.IsActive_1.HasValue ? "" : ", @isactive_1=" + Utils.valNull(this.IsActive_1.ToString(), true))
    + (!this.IsPrimary_1.HasValue ? "" : ", @isprimary_1=" + Utils.valNull(this.IsPrimary_1.ToString(), true))
    + (this.VerificationCode_1 == null ? "" : ", @verificationcode_1=" + Utils.valNull(this.VerificationCode_1, false))
    + (!this.DateVerificationCodeSent_1.HasValue ? "" : ", @dateverificationcodesent_1=" + Utils.valNull(Utils.ToDateString(this.DateVerificationCodeSent_1)))
    + (!this.DateVerificationCodeSent_2.HasValue ? "" : ", @dateverificationcodesent_2=" + Utils.valNull(Utils.ToDateString(this.DateVerificationCodeSent_2)))
    + (!this.DateCodeVerified_1.HasValue ? "" : ", @datecodeverified_1=" + Utils.valNull(Utils.ToDateString(this.DateCodeVerified_1)))
    + (!this.DateCodeVerified_2.HasValue ? "" : ", @datecodeverified_2=" + Utils.valNull(Utils.ToDateString(this.DateCodeVerified_2)))
    + (!this.CodeVerifiedBy_1.HasValue ? "" : ", @codeverifiedby_1=" + Utils.valNull(this.CodeVerifiedBy_1.ToString(), true))
    + (!this.CodeVerifiedBy_2.HasValue ? "" : ", @codeverifiedby_2=" + Utils.valNull(this.CodeVerifiedBy_2.ToString(), true))
    ;
    }
    }
    #endregion
}
