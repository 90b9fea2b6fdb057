/*
 * Maps a row of tbEmployeeVerificationAttachmentType to a class with private backing fields and
 * public properties, builds pipe-joined text forms of a row, and builds exec strings for a paging
 * stored procedure. The static navigation methods and the _Search class both compose SQL text from
 * two session values (user entry ID and session ID, each requested with "0" as the default) plus
 * caller input passed through MyCode.Utils.valNull. The child relation calls
 * DTO.EmployeeVerificationAttachment_X with a filter ending in this row's EntryID. The static
 * SysDataSP is shared by every instance, so setting it changes the procedure named by all later
 * static calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Collections;

namespace ErpWeb.Services.Models
{
    // Table: tbEmployeeVerificationAttachmentType
    [Table("tbEmployeeVerificationAttachmentType", Schema = "dbo")]
    public class EmployeeVerificationAttachmentType
    {
        // Primary Key: EntryID, db type: int, Required
        private int _EntryID;

        // db type: string nvarchar max, Required
        private string _EmployeeVerificationAttachmentTypeName;

        // db type: bool, Required
        private bool _IsRequired;

        // db type: int?, Null
        private int? _CreatedBy;

        // db type: DateTime?, Null
        private DateTime? _CreatedOn;

        // db type: int?, Null
        private int? _UpdatedBy;

        // db type: DateTime?, Null
        private DateTime? _UpdatedOn;

        // db type: bool, Required
        private bool _IsDeleted;

        /// <summary>
        /// Written by ToStringUrlParameters even when zero, unlike EntryID, which is dropped below
        /// 1.
        /// </summary>
        private long _SysRowVersion;

        public EmployeeVerificationAttachmentType()
        {
        }

        /// <summary>
        /// Static, so one value serves ALL and every Row* method for the whole process; the setter
        /// below replaces it for all of them.
        /// </summary>
        private static string _SysDataSP = "SysData_GetPage";
        public string _ModelName { get { return "EmployeeVerificationAttachmentType"; } }
        public string _TableName { get { return "tbEmployeeVerificationAttachmentType"; } }
        /// <summary>
        /// Has no WHERE clause and ends with a space, so text appended after it stays separated
        /// from the table name.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbEmployeeVerificationAttachmentType WITH (NOLOCK) "; } }

        // Default toString() specially for Json Create/Edit items
        public override string ToString() {
            // Removing every pipe and CRLF leaves the fields joined with no separator: EntryID 5,
            // name "A", IsRequired true, nothing else set, IsDeleted false and SysRowVersion 0
            // give "5ATrueFalse0".
            return (this.ToStringUrlParameters(false))
                .Replace("| ", "").Replace("|", "")
                .Replace("\r\n", "");
        }
        /// <summary>
        /// Backslashes are doubled before quotes are escaped, so the backslash added for each quote
        /// is not doubled again; CR is dropped and LF becomes "&lt;br /&gt;", so the earlier
        /// example becomes "5&lt;br /&gt;A&lt;br /&gt;True&lt;br /&gt;False0". withParents is
        /// passed on but not used there.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return (this.ToStringUrlParameters(withParents))
                .Replace("| ", "").Replace("|", "")
                .Replace(@"\", @"\\")   // backslashes
                .Replace("\"", "\\\"") // quotes
                .Replace("\r", "")
                .Replace("\n", "<br />")   // EOL
            ;
        }
        // Get ToString() with parent traversal
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every segment starts with "|"; a present value gets a second "|" and a trailing
            // CRLF, so it appears as "||value\r\n", while an absent one leaves a lone "|". EntryID
            // below 1 and a null or empty name count as absent. IsRequired is always written with
            // CRLF, while IsDeleted and SysRowVersion have none. Dates use the current culture's
            // DateTime format.
            return "" +
                "|" + (this._EntryID < 1 ? "" : "|" + _EntryID.ToString() + "\r\n")
            + "|" + (string.IsNullOrEmpty(this._EmployeeVerificationAttachmentTypeName) ? "" : "|" + this._EmployeeVerificationAttachmentTypeName + "\r\n")
            + "|" + this._IsRequired.ToString() + "\r\n"
            + "|" + (!this._CreatedBy.HasValue ? "" : "|" + _CreatedBy.ToString() + "\r\n")
            + "|" + (!this._CreatedOn.HasValue ? "" : "|" + _CreatedOn.ToString() + "\r\n")
            + "|" + (!this._UpdatedBy.HasValue ? "" : "|" + _UpdatedBy.ToString() + "\r\n")
            + "|" + (!this._UpdatedOn.HasValue ? "" : "|" + _UpdatedOn.ToString() + "\r\n")
            + "|" + this._IsDeleted.ToString()
            + "|" + _SysRowVersion.ToString()
            + "|"
            ;
        }
        /// <summary>
        /// Produces the same text as ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return (this.ToStringUrlParameters(false))
                .Replace("| ", "").Replace("|", "")
                .Replace("\r\n", "");
        }
        // FK to Child EmployeeVerificationAttachment
        public virtual async Task<ICollection<EmployeeVerificationAttachment>> EmployeeVerificationAttachmentAttachmentTypes(string sqlFilter = "") // FK_Child_SQL
        {
            // Appends " AttachmentType=" and this EntryID directly to sqlFilter with no joining
            // keyword, so a non-empty filter must end where that clause completes it; with the
            // default "" and EntryID 5 the filter is " AttachmentType=5". There is no await, so
            // the result comes back as an already completed task.
            return DTO.EmployeeVerificationAttachment_X(sqlFilter + " AttachmentType=" + EntryID.ToString());
        }

        /// <summary>
        /// The getter is private, so outside code can set the procedure name but not read it.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @tableName='EmployeeVerificationAttachmentType', @search=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowFirst(int id, string search="")
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @tableName='EmployeeVerificationAttachmentType', @search=" + MyCode.Utils.valNull(search) + ", @FirstID="  + id.ToString(CultureInfo.InvariantCulture));
        }
        public static string RowLast(int id, string search="")
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @tableName='EmployeeVerificationAttachmentType', @search=" + MyCode.Utils.valNull(search) + ", @LastID="  + id.ToString(CultureInfo.InvariantCulture));
        }
        public static string RowPrevious(int id, string search="")
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @tableName='EmployeeVerificationAttachmentType', @search=" + MyCode.Utils.valNull(search) + ", @PreviousID="  + id.ToString(CultureInfo.InvariantCulture));
        }
        public static string RowNext(int id, string search="")
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @tableName='EmployeeVerificationAttachmentType', @search=" + MyCode.Utils.valNull(search) + ", @NextID="  + id.ToString(CultureInfo.InvariantCulture));
        }


        // Properties

        public int EntryID { get { return _EntryID ; } set { _EntryID = value;  } } // EntryID (Primary key)

        public string EmployeeVerificationAttachmentTypeName { get { return _EmployeeVerificationAttachmentTypeName ; } set { _EmployeeVerificationAttachmentTypeName = value;  } } // EmployeeVerificationAttachmentTypeName

        public bool IsRequired { get { return _IsRequired ; } set { _IsRequired = value;  } } // IsRequired

        public int? CreatedBy { get { return _CreatedBy ; } set { _CreatedBy = value;  } } // CreatedBy (Null able)

        public DateTime? CreatedOn { get { return _CreatedOn ; } set { _CreatedOn = value;  } } // CreatedOn (Null able)

        public int? UpdatedBy { get { return _UpdatedBy ; } set { _UpdatedBy = value;  } } // UpdatedBy (Null able)

        public DateTime? UpdatedOn { get { return _UpdatedOn ; } set { _UpdatedOn = value;  } } // UpdatedOn (Null able)

        public bool IsDeleted { get { return _IsDeleted ; } set { _IsDeleted = value;  } } // isDeleted

        public long SysRowVersion { get { return _SysRowVersion ; } set { _SysRowVersion = value;  } } // SysRowVersion (Row version (timestamp) of the row)

    } // End of class EmployeeVerificationAttachmentType

    //Search Class for :EmployeeVerificationAttachmentType
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class EmployeeVerificationAttachmentType_Search
    {
        public EmployeeVerificationAttachmentType_Search()
        {
        }

        /// <summary>
        /// Per instance and separate from the static name on the model class; the Bind Exclude
        /// attribute keeps MVC model binding from filling it from request data.
        /// </summary>
        private string _SysDataSP = "SysData_GetPage";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        private int? _EntryID_1;
        private int? _EntryID_2;

        private string _EmployeeVerificationAttachmentTypeName_1;

        private bool? _IsRequired_1;

        public int? EntryID_1 { get { return _EntryID_1 ; } set { _EntryID_1 = value;  } }
        public int? EntryID_2 { get { return _EntryID_2 ; } set { _EntryID_2 = value;  } }

        public string EmployeeVerificationAttachmentTypeName_1 { get { return _EmployeeVerificationAttachmentTypeName_1 ; } set { _EmployeeVerificationAttachmentTypeName_1 = value;  } }

        public bool? IsRequired_1 { get { return _IsRequired_1 ; } set { _IsRequired_1 = value;  } }

        public string Search()
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                (this._EntryID_1==null ? ""  : " , @filterEntryID_1=" + MyCode.Utils.valNull(this._EntryID_1.ToString(), true)) +
                (this._EntryID_2==null ? ""  : " , @filterEntryID_2=" + MyCode.Utils.valNull(this._EntryID_2.ToString(), true)) +
                (this._EmployeeVerificationAttachmentTypeName_1==null ? ""  : " , @filterEmployeeVerificationAttachmentTypeName_1=" + MyCode.Utils.valNull(this._EmployeeVerificationAttachmentTypeName_1, false)) +
                (this._IsRequired_1==null ? ""  : " , @filterIsRequired_1=" + MyCode.Utils.valNull(this._IsRequired_1.ToString(), true)));
        } // Search

    } // End Class
} // namespace
