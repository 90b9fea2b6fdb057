/*
 * Maps one row of the tbMissingVehicleReportAttachmentType table to a class that holds its columns
 * and writes itself out as URL-style key=value text, with JSON-like and stripped forms derived
 * from that text. It also loads the child attachment rows whose AttachmentType column points at
 * it. Static helpers build command text for the stored procedure named in SysDataSP. Each command
 * starts with the session's user and session ids, then the search text, then a mode with paging
 * values or a current id. A separate search class builds the same kind of command, adding only the
 * filters that have been set. The query builders return text only and do not run it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ERP")]
    [Table("tbMissingVehicleReportAttachmentType", Schema = "dbo")]
    public partial class MissingVehicleReportAttachmentType
    {
        // Column names read by DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs.
        public const string eEntryID = "EntryID";
        public const string eMissingVehicleReportAttachmentTypeName = "MissingVehicleReportAttachmentTypeName";
        public const string eIsRequired = "IsRequired";
        public const string eCreatedBy = "CreatedBy";
        public const string eCreatedOn = "CreatedOn";
        public const string eUpdatedBy = "UpdatedBy";
        public const string eUpdatedOn = "UpdatedOn";
        public const string eIsDeleted = "IsDeleted";
        public const string eSysRowVersion = "SysRowVersion";

        #region Model

        /// <summary>
        /// This field is static, so one value serves every instance and every static query builder.
        /// Assigning SysDataSP redirects ALL and the Row builders for the whole application. The
        /// search class keeps its own per-instance copy, which this does not change.
        /// </summary>
        private static String sysDataSP = "spMissingVehicleReportAttachmentType";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MissingVehicleReportAttachmentTypeName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsRequired;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;

        /// <summary>
        /// Written out by ToStringUrlParameters with no null case, since an Int64 always has a
        /// value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;

        /// <summary>
        /// These names are fixed literals, so renaming the table or class means editing them by
        /// hand. _SelectSQL has no WHERE clause, so it returns every row, including those with
        /// IsDeleted set.
        /// </summary>
        public string _ModelName { get { return "MissingVehicleReportAttachmentType"; } }
        public string _TableName { get { return "tbMissingVehicleReportAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbMissingVehicleReportAttachmentType"; } }
        #endregion Model

        #region Overrides

        [SuppressMessage("Usage", "CA2225:Operator overloads have named alternates")]
        public override string ToString()
        {
            // With EntryID 5, name Photo and IsRequired true, the parameter text starts
            // "EntryID=5&MissingVehicleReportAttachmentTypeName=Photo&IsRequired=True". The two
            // replacements turn it into
            // EntryID":"5","MissingVehicleReportAttachmentTypeName":"Photo","IsRequired":"True"...
            // with no braces and no opening or closing quote, so callers must wrap it. Every '='
            // and '&' is replaced, including any inside the name.
            return this.ToStringUrlParameters().Replace("=", "\":\"").Replace("&", "\",\"");
        }
        //Display shared ToString as json object 
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison")]
        [SuppressMessage("Usage", "CA2225:Operator overloads have named alternates")]
        public string ToStringJson(bool withParents = true)
        {
            // Adds three steps to the ToString conversion. First, quoted null values lose their
            // quotes, so "CreatedBy":"null" becomes "CreatedBy":null. Then lowercase "%2f" and
            // "\/" both become "/". withParents is passed on to ToStringUrlParameters.
            return this.ToStringUrlParameters(withParents).Replace("=", "\":\"").Replace("&", "\",\"").Replace(@"""null""", "null").Replace("%2f", "/").Replace("\\/", "/");
        }
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison")]
        [SuppressMessage("Usage", "CA2225:Operator overloads have named alternates")]
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The field order here fixes the key order of all three string forms. A missing value
            // prints as the literal null, and an empty name prints null too, because
            // string.IsNullOrEmpty treats both alike. Dates use DateTime.ToString with the current
            // culture, so their text depends on the server culture. IsRequired and IsDeleted print
            // as True or False.
            return string.Concat("EntryID=", _EntryID < 1 ? "\"+EntryID+\"" : _EntryID.ToString(),
                "&MissingVehicleReportAttachmentTypeName=", !string.IsNullOrEmpty(MissingVehicleReportAttachmentTypeName) ? MissingVehicleReportAttachmentTypeName : "null",
                "&IsRequired=", IsRequired.ToString(),
                "&CreatedBy=", !CreatedBy.HasValue ? "null" : CreatedBy.ToString(),
                "&CreatedOn=", !CreatedOn.HasValue ? "null" : CreatedOn.ToString(),
                "&UpdatedBy=", !UpdatedBy.HasValue ? "null" : UpdatedBy.ToString(),
                "&UpdatedOn=", !UpdatedOn.HasValue ? "null" : UpdatedOn.ToString(),
                "&IsDeleted=", IsDeleted.ToString(),
                "&SysRowVersion=", SysRowVersion.ToString());
        }
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison")]
        public string ToStringUrl()
        {
            // With EntryID 5 and name Photo, the result begins
            // "5MissingVehicleReportAttachmentTypeName=PhotoIsRequired=True". Only the first key
            // name is stripped and every separator is removed, while the other keys and their '='
            // signs remain.
            return this.ToStringUrlParameters().Replace("EntryID=","").Replace("SysRef=","").Replace("&","");
        }

        #endregion

        #region Children

        /// <summary>
        /// Selects rows of tbMissingPersonReportAttachment whose AttachmentType equals this
        /// EntryID, which is passed as a SQL parameter. A non-empty sqlFilter is appended after AND
        /// inside parentheses, so an OR in it stays limited to this type's rows, and an empty
        /// filter adds nothing. The awaited MyCode.Utils.V result is passed to
        /// DTO.MissingPersonReportAttachment to form the collection.
        /// </summary>
        public virtual async Task<ICollection<MissingPersonReportAttachment>> MissingPersonReportAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return DTO.MissingPersonReportAttachment(await MyCode.Utils.V("SELECT * FROM [dbo].[tbMissingPersonReportAttachment] WHERE AttachmentType=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// Same pattern as the method above, against tbMissingVehicleReportAttachment and
        /// DTO.MissingVehicleReportAttachment.
        /// </summary>
        public virtual async Task<ICollection<MissingVehicleReportAttachment>> MissingVehicleReportAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return DTO.MissingVehicleReportAttachment(await MyCode.Utils.V("SELECT * FROM [dbo].[tbMissingVehicleReportAttachment] WHERE AttachmentType=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
        #endregion Children
        #region Queries

        /// <summary>
        /// Builds the stored procedure call that lists all rows
        /// </summary>
        /// <param name="search"> users's filter text</param>
        /// <param name="pageNo"> Page navigation number </param>
        /// <param name="pageSize"> Size of rows per Page </param>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // With default arguments the text is the Constants.exec value, then SysDataSP, then
            // 'UserEntryID='<user>,'SessionID='<session>,'Search='<search>,'mode=
            // RowAll','PageNo='1,'PageSize='25. Each name and its value are split across quotes,
            // so the value follows the closing quote. "0" is passed as the fallback for both
            // session reads. Paging numbers use the invariant culture, so no group separators
            // appear.
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                ",'Search='", MyCode.Utils.valNull(search),
                ",'mode= RowAll','PageNo='", pageNo.ToString(CultureInfo.InvariantCulture),
                ",'PageSize='", pageSize.ToString(CultureInfo.InvariantCulture)
                );
        }

        /// <summary>
        /// Builds the stored procedure call that moves to the first row
        /// </summary>
        /// <param name="search"> users's filter text</param>
        /// <param name="id"> Current entry identifier </param>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same user, session and search prefix as ALL, but sends mode RowFirst and
            // the current id in place of paging values. RowLast, RowPrevious and RowNext differ
            // from this only in the mode text.
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                ",'Search='", MyCode.Utils.valNull(search),
                ",'mode= RowFirst','EntryID='", id.ToString(CultureInfo.InvariantCulture)
                );
        }

        /// <summary>
        /// Builds the stored procedure call that moves to the last row
        /// </summary>
        /// <param name="search"> users's filter text</param>
        /// <param name="id"> Current entry identifier </param>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public static string RowLast(int id, string search = "")
        {
            // Identical to RowFirst except that the mode text is RowLast.
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                ",'Search='", MyCode.Utils.valNull(search),
                ",'mode= RowLast','EntryID='", id.ToString(CultureInfo.InvariantCulture)
            );
        }

        /// <summary>
        /// Builds the stored procedure call that moves to the previous row
        /// </summary>
        /// <param name="search"> users's filter text</param>
        /// <param name="id"> Current entry identifier </param>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public static string RowPrevious(int id, string search = "")
        {
            // Identical to RowFirst except that the mode text is RowPrevious.
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                ",'Search='", MyCode.Utils.valNull(search),
                ",'mode= RowPrevious','EntryID='", id.ToString(CultureInfo.InvariantCulture)
                );
        }

        /// <summary>
        /// Builds the stored procedure call that moves to the next row
        /// </summary>
        /// <param name="search"> users's filter text</param>
        /// <param name="id"> Current entry identifier </param>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public static string RowNext(int id, string search = "")
        {
            // Identical to RowFirst except that the mode text is RowNext.
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                ",'Search='", MyCode.Utils.valNull(search),
                ",'mode= RowNext','EntryID='", id.ToString(CultureInfo.InvariantCulture)
                );
        }
        #endregion Queries
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public Boolean IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        /// <summary>
        /// An empty string serializes as null, exactly like a null reference.
        /// </summary>
        public String MissingVehicleReportAttachmentTypeName { get { return _MissingVehicleReportAttachmentTypeName; } set { _MissingVehicleReportAttachmentTypeName = value; } }
        /// <summary>
        /// A static setter, so any assignment changes the procedure used by every later call to ALL
        /// and the Row builders.
        /// </summary>
        public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ERP")]
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MissingVehicleReportAttachmentType_Search
    {
        /// <summary>
        /// Filter values for the search command. Search reads EntryID_1, EntryID_2,
        /// MissingVehicleReportAttachmentTypeName_1 and IsRequired_1 through their properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MissingVehicleReportAttachmentTypeName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean? _IsRequired_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MissingVehicleReportAttachmentTypeName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean? _IsRequired_2;

        /// <summary>
        /// This instance copy of the procedure name is separate from the model's static one. The
        /// Bind attribute excludes SysDataSP, so MVC model binding never sets it from request data,
        /// and it keeps this default unless code assigns it.
        /// </summary>
        private string sysDataSP = "spMissingVehicleReportAttachmentType";

        /// <summary>
        /// Lets MVC model binding create an instance before it fills in the filter properties.
        /// </summary>
        public MissingVehicleReportAttachmentType_Search()
        { }

        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public string Search()
        {
            // If only EntryID_1 is set to 3, the shared prefix is followed by ,'EntryID_1=' and
            // the valNull result for "3", and unset filters add nothing. Nullable filters are
            // tested with HasValue, but the name is tested only against null, so an empty name is
            // still sent. Numbers and the boolean go through valNull with true, and the name with
            // false. IsRequired_1 is sent as the text True or False.
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                EntryID_1.HasValue ? ",'EntryID_1='" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "",
                EntryID_2.HasValue ? ",'EntryID_2='" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "",
                MissingVehicleReportAttachmentTypeName_1 != null ? ",'MissingVehicleReportAttachmentTypeName_1='" + MyCode.Utils.valNull(MissingVehicleReportAttachmentTypeName_1, false) : "",
                IsRequired_1.HasValue ? ",'IsRequired_1='" + MyCode.Utils.valNull(IsRequired_1.ToString(), true) : "");
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        /// <summary>
        /// Sent as its own EntryID_2 parameter, independent of EntryID_1. Either one can be set
        /// alone.
        /// </summary>
        public Int32? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public Boolean? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        public String MissingVehicleReportAttachmentTypeName_1 { get { return _MissingVehicleReportAttachmentTypeName_1; } set { _MissingVehicleReportAttachmentTypeName_1 = value; } }
        /// <summary>
        /// An instance property, unlike the static SysDataSP on the model class, so changing it
        /// affects only this search object.
        /// </summary>
        public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
    }
}
