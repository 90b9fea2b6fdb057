using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;

namespace ErpWeb.Services.Models
{
    #region Model MergeRequestCorporate

    /// <summary>
    ///	MergeRequestCorporate
    /// </summary>
    /// 
    [Table("tbMergeRequestCorporate", Schema = "dbo")]
    public class MergeRequestCorporate
    {
        public MergeRequestCorporate()
        {
        }

        #region Properties

        #region EntryID

        private int _entryID;

        public int EntryID
        {
            get
            { return this._entryID; }
            set
            {
                this._entryID = value;
            }
        } // EntryID

        #endregion EntryID

        #region OldCorporateFullName

        private string _oldCorporateFullName; // varchar(100)

        [StringLength(100)]
        public string OldCorporateFullName
        {
            get
            { return this._oldCorporateFullName; }

            set
            {
                this._oldCorporateFullName = value != null ? value.Substring(0, Math.Min(100, value.Length)) : null;
            }
        } // OldCorporateFullName

        #endregion OldCorporateFullName

        #region NewCorporateFullName

        private string _newCorporateFullName; // varchar(100)

        [StringLength(100)]
        public string NewCorporateFullName
        {
            get
            { return this._newCorporateFullName; }

            set
            {
                this._newCorporateFullName = value != null ? value.Substring(0, Math.Min(100, value.Length)) : null;
            }
        } // NewCorporateFullName

        #endregion NewCorporateFullName

        #region OldEntryId

        private int _oldEntryId;

        public int OldEntryId
        {
            get
            { return this._oldEntryId; }
            set
            {
                this._oldEntryId = value;
            }
        } // OldEntryId

        #endregion OldEntryId

        #region NewEntryId

        private int _newEntryId;

        public int NewEntryId
        {
            get
            { return this._newEntryId; }
            set
            {
                this._newEntryId = value;
            }
        } // NewEntryId

        #endregion NewEntryId

        #region ReasonForMerge

        private string _reasonForMerge; // varchar(100)

        [StringLength(100)]
        public string ReasonForMerge
        {
            get
            { return this._reasonForMerge; }

            set
            {
                this._reasonForMerge = value != null ? value.Substring(0, Math.Min(100, value.Length)) : null;
            }
        } // ReasonForMerge

        #endregion ReasonForMerge

        #region ReviewedBy

        private int? _reviewedBy;

        public int? ReviewedBy
        {
            get
            { return this._reviewedBy; }
            set
            {
                this._reviewedBy = value;
            }
        } // ReviewedBy

        private Noncorporate _noncorporateReviewedBy;

        [ForeignKey("ReviewedBy")]
        [InverseProperty("MergeRequestCorporateReviewedBys")]
        public virtual Noncorporate NoncorporateReviewedBy
        {
            get
            {
                if (ReviewedBy == null)
                    return null;

                if (_noncorporateReviewedBy == null)
                    _noncorporateReviewedBy = DTO.Noncorporate_X("=" + this.ReviewedBy).FirstOrDefault();

                return _noncorporateReviewedBy;
            }
        }

        #endregion ReviewedBy

        #region ReviewedOn

        private DateTime? _reviewedOn;

        public DateTime? ReviewedOn
        {
            get
            { return this._reviewedOn; }
            set
            {
                this._reviewedOn = value;
            }
        } // ReviewedOn

        #endregion ReviewedOn

        #region ApprovedBy

        private int? _approvedBy;

        public int? ApprovedBy
        {
            get
            { return this._approvedBy; }
            set
            {
                this._approvedBy = value;
            }
        } // ApprovedBy

        private Noncorporate _noncorporateApprovedBy;

        [ForeignKey("ApprovedBy")]
        [InverseProperty("MergeRequestCorporateApprovedBys")]
        public virtual Noncorporate NoncorporateApprovedBy
        {
            get
            {
                if (ApprovedBy == null)
                    return null;

                if (_noncorporateApprovedBy == null)
                    _noncorporateApprovedBy = DTO.Noncorporate_X("=" + this.ApprovedBy).FirstOrDefault();

                return _noncorporateApprovedBy;
            }
        }

        #endregion ApprovedBy

        #region ApprovedOn

        private DateTime? _approvedOn;

        public DateTime? ApprovedOn
        {
            get
            { return this._approvedOn; }
            set
            {
                this._approvedOn = value;
            }
        } // ApprovedOn

        #endregion ApprovedOn

        #region CreatedBy

        private int? _createdBy;

        public int? CreatedBy
        {
            get
            { return this._createdBy; }
            set
            {
                this._createdBy = value;
            }
        } // CreatedBy

        #endregion CreatedBy

        #region CreatedOn

        private DateTime? _createdOn;

        public DateTime? CreatedOn
        {
            get
            { return this._createdOn; }
            set
            {
                this._createdOn = value;
            }
        } // CreatedOn

        #endregion CreatedOn

        #region UpdatedBy

        private int? _updatedBy;

        public int? UpdatedBy
        {
            get
            { return this._updatedBy; }
            set
            {
                this._updatedBy = value;
            }
        } // UpdatedBy

        #endregion UpdatedBy

        #region UpdatedOn

        private DateTime? _updatedOn;

        public DateTime? UpdatedOn
        {
            get
            { return this._updatedOn; }
            set
            {
                this._updatedOn = value;
            }
        } // UpdatedOn

        #endregion UpdatedOn

        #region IsDeleted

        private bool _isDeleted;

        public bool IsDeleted
        {
            get
            { return this._isDeleted; }
            set
            {
                this._isDeleted = value;
            }
        } // IsDeleted

        #endregion IsDeleted

        #region SysRowVersion

        private long _sysRowVersion;

        public long SysRowVersion
        {
            get
            { return this._sysRowVersion; }
            set
            {
                this._sysRowVersion = value;
            }
        } // SysRowVersion

        #endregion SysRowVersion

        #region SysRef

        private string _sysRef; // varchar(30)

        [StringLength(30)]
        public string SysRef
        {
            get
            { return this._sysRef; }

            set
            {
                this._sysRef = value != null ? value.Substring(0, Math.Min(30, value.Length)) : null;
            }
        } // SysRef

        #endregion SysRef

        #region EmployeeQueriesFK

        private int? _employeeQueriesFK;

        public int? EmployeeQueriesFK
        {
            get
            { return this._employeeQueriesFK; }
            set
            {
                this._employeeQueriesFK = value;
            }
        } // EmployeeQueriesFK

        private EmployeeQueries _employeeQueriesEmployeeQueriesFK;

        [ForeignKey("EmployeeQueriesFK")]
        [InverseProperty("MergeRequestCorporateEmployeeQueriesFKs")]
        public virtual EmployeeQueries EmployeeQueriesEmployeeQueriesFK
        {
            get
            {
                if (EmployeeQueriesFK == null)
                    return null;

                if (_employeeQueriesEmployeeQueriesFK == null)
                    _employeeQueriesEmployeeQueriesFK = DTO.EmployeeQueries_X("=" + this.EmployeeQueriesFK).FirstOrDefault();

                return _employeeQueriesEmployeeQueriesFK;
            }
        }

        #endregion EmployeeQueriesFK

        public string _ModelName { get { return "MergeRequestCorporate"; } }
        public string _TableName { get { return "tbMergeRequestCorporate"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbMergeRequestCorporate"; } }

        #endregion Properties

        public override string ToString() { return ToStringUrlParameters(false).Replace("?", "{").Replace("&", ",").Replace("\"\"", "null"); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",").Replace("null", "null").Replace("=", ": ").Replace("#", "\""); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "#EntryID=" + EntryID + "&") +
                (string.IsNullOrEmpty(OldCorporateFullName) ? "" : "#OldCorporateFullName=" + OldCorporateFullName + "&") +
                (string.IsNullOrEmpty(NewCorporateFullName) ? "" : "#NewCorporateFullName=" + NewCorporateFullName + "&") +
                (OldEntryId < 1 ? "" : "#OldEntryId=" + OldEntryId + "&") +
                (NewEntryId < 1 ? "" : "#NewEntryId=" + NewEntryId + "&") +
                (string.IsNullOrEmpty(ReasonForMerge) ? "" : "#ReasonForMerge=" + ReasonForMerge + "&") +
                (ReviewedBy == null ? "" : withParents ? "#ReviewedBy=" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + "&" : "#ReviewedBy=" + ReviewedBy + "&") +
                (ReviewedOn == null ? "" : "#ReviewedOn=" + ReviewedOn + "&") +
                (ApprovedBy == null ? "" : withParents ? "#ApprovedBy=" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + "&" : "#ApprovedBy=" + ApprovedBy + "&") +
                (ApprovedOn == null ? "" : "#ApprovedOn=" + ApprovedOn + "&") +
                (CreatedBy == null ? "" : "#CreatedBy=" + CreatedBy + "&") +
                (CreatedOn == null ? "" : "#CreatedOn=" + CreatedOn + "&") +
                (UpdatedBy == null ? "" : "#UpdatedBy=" + UpdatedBy + "&") +
                (UpdatedOn == null ? "" : "#UpdatedOn=" + UpdatedOn + "&") +
                "#IsDeleted=" + IsDeleted + "&" +
                "#SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "#SysRef=" + SysRef + "&") +
                (EmployeeQueriesFK == null ? "" : withParents ? "#EmployeeQueriesFK=" + EmployeeQueriesEmployeeQueriesFK.ToStringUrlParameters(withParents) + "&" : "#EmployeeQueriesFK=" + EmployeeQueriesFK + "&") +
                "";
        }
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("&", ""); }

        #region Static Functions

        private static string _SysDataSP = "spViewMasters";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "exec " + SysDataSP + " @Action=N'MergeRequestCorporate', @Sessions=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID=N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=N" + MyCode.Utils.valNull(search) + ", @PageNo=N'" + pageNo.ToString(CultureInfo.InvariantCulture) + "', @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @Action=N'MergeRequestCorporate', @Sessions=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID=N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=N" + MyCode.Utils.valNull(search) + ", @First=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @Action=N'MergeRequestCorporate', @Sessions=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID=N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=N" + MyCode.Utils.valNull(search) + ", @Last=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @Action=N'MergeRequestCorporate', @Sessions=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID=N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=N" + MyCode.Utils.valNull(search) + ", @Previous=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @Action=N'MergeRequestCorporate', @Sessions=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID=N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=N" + MyCode.Utils.valNull(search) + ", @Next=" + id.ToString(CultureInfo.InvariantCulture) + ""; }

        #endregion Static Functions
        // The singular name of the record that BusinessLogic.TaxTransBillsPayments-MergeRequestEmployee.cs heads its mails with: a hidden string of the program,
        // declared only so that its callers compile; it throws when read (as A.OTWB does).
        public static string _SingularName { get { throw global::A.OTWB.Hidden(); } }
    }
    #endregion Model MergeRequestCorporate

    #region MergeRequestCorporate_Search

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MergeRequestCorporate_Search
    {
        #region Properties

        #region EntryID_1

        private int? _entryID_1;

        public int? EntryID_1
        {
            get
            { return this._entryID_1; }
            set
            {
                this._entryID_1 = value;
            }
        } // EntryID_1

        #endregion EntryID_1

        #region EntryID_2

        private int? _entryID_2;

        public int? EntryID_2
        {
            get
            { return this._entryID_2; }
            set
            {
                this._entryID_2 = value;
            }
        } // EntryID_2

        #endregion EntryID_2

        #region OldCorporateFullName_1

        private string _oldCorporateFullName_1; // varchar(100)

        public string OldCorporateFullName_1
        {
            get
            { return this._oldCorporateFullName_1; }
            set
            { this._oldCorporateFullName_1 = value != null ? value.Substring(0, Math.Min(100, value.Length)) : value; }
        } // OldCorporateFullName_1

        #endregion OldCorporateFullName_1

        #region NewCorporateFullName_1

        private string _newCorporateFullName_1; // varchar(100)

        public string NewCorporateFullName_1
        {
            get
            { return this._newCorporateFullName_1; }
            set
            { this._newCorporateFullName_1 = value != null ? value.Substring(0, Math.Min(100, value.Length)) : value; }
        } // NewCorporateFullName_1

        #endregion NewCorporateFullName_1

        #region OldEntryId_1

        private int? _oldEntryId_1;

        public int? OldEntryId_1
        {
            get
            { return this._oldEntryId_1; }
            set
            {
                this._oldEntryId_1 = value;
            }
        } // OldEntryId_1

        #endregion OldEntryId_1

        #region OldEntryId_2

        private int? _oldEntryId_2;

        public int? OldEntryId_2
        {
            get
            { return this._oldEntryId_2; }
            set
            {
                this._oldEntryId_2 = value;
            }
        } // OldEntryId_2

        #endregion OldEntryId_2

        #region NewEntryId_1

        private int? _newEntryId_1;

        public int? NewEntryId_1
        {
            get
            { return this._newEntryId_1; }
            set
            {
                this._newEntryId_1 = value;
            }
        } // NewEntryId_1

        #endregion NewEntryId_1

        #region NewEntryId_2

        private int? _newEntryId_2;

        public int? NewEntryId_2
        {
            get
            { return this._newEntryId_2; }
            set
            {
                this._newEntryId_2 = value;
            }
        } // NewEntryId_2

        #endregion NewEntryId_2

        #region ReasonForMerge_1

        private string _reasonForMerge_1; // varchar(100)

        public string ReasonForMerge_1
        {
            get
            { return this._reasonForMerge_1; }
            set
            { this._reasonForMerge_1 = value != null ? value.Substring(0, Math.Min(100, value.Length)) : value; }
        } // ReasonForMerge_1

        #endregion ReasonForMerge_1

        #region ReviewedBy_1

        private int? _reviewedBy_1;

        public int? ReviewedBy_1
        {
            get
            { return this._reviewedBy_1; }
            set
            {
                this._reviewedBy_1 = value;
            }
        } // ReviewedBy_1

        #endregion ReviewedBy_1

        #region ReviewedBy_2

        private int? _reviewedBy_2;

        public int? ReviewedBy_2
        {
            get
            { return this._reviewedBy_2; }
            set
            {
                this._reviewedBy_2 = value;
            }
        } // ReviewedBy_2

        #endregion ReviewedBy_2

        #region ReviewedOn_1

        private DateTime? _reviewedOn_1;

        public DateTime? ReviewedOn_1
        {
            get
            { return this._reviewedOn_1; }
            set
            {
                this._reviewedOn_1 = value;
            }
        } // ReviewedOn_1

        #endregion ReviewedOn_1

        #region ReviewedOn_2

        private DateTime? _reviewedOn_2;

        public DateTime? ReviewedOn_2
        {
            get
            { return this._reviewedOn_2; }
            set
            {
                this._reviewedOn_2 = value;
            }
        } // ReviewedOn_2

        #endregion ReviewedOn_2

        #region ApprovedBy_1

        private int? _approvedBy_1;

        public int? ApprovedBy_1
        {
            get
            { return this._approvedBy_1; }
            set
            {
                this._approvedBy_1 = value;
            }
        } // ApprovedBy_1

        #endregion ApprovedBy_1

        #region ApprovedBy_2

        private int? _approvedBy_2;

        public int? ApprovedBy_2
        {
            get
            { return this._approvedBy_2; }
            set
            {
                this._approvedBy_2 = value;
            }
        } // ApprovedBy_2

        #endregion ApprovedBy_2

        #region ApprovedOn_1

        private DateTime? _approvedOn_1;

        public DateTime? ApprovedOn_1
        {
            get
            { return this._approvedOn_1; }
            set
            {
                this._approvedOn_1 = value;
            }
        } // ApprovedOn_1

        #endregion ApprovedOn_1

        #region ApprovedOn_2

        private DateTime? _approvedOn_2;

        public DateTime? ApprovedOn_2
        {
            get
            { return this._approvedOn_2; }
            set
            {
                this._approvedOn_2 = value;
            }
        } // ApprovedOn_2

        #endregion ApprovedOn_2

        #region EmployeeQueriesFK_1

        private int? _employeeQueriesFK_1;

        public int? EmployeeQueriesFK_1
        {
            get
            { return this._employeeQueriesFK_1; }
            set
            {
                this._employeeQueriesFK_1 = value;
            }
        } // EmployeeQueriesFK_1

        #endregion EmployeeQueriesFK_1

        #region EmployeeQueriesFK_2

        private int? _employeeQueriesFK_2;

        public int? EmployeeQueriesFK_2
        {
            get
            { return this._employeeQueriesFK_2; }
            set
            {
                this._employeeQueriesFK_2 = value;
            }
        } // EmployeeQueriesFK_2

        #endregion EmployeeQueriesFK_2

        #endregion Properties

        #region Static Functions
        private string _SysDataSP = "spViewMasters";

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endregion Static Functions

        #if REPEAT // built in MergeRequestCorporate_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @Action=N'MergeRequestCorporate', @Sessions=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID=N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +
                (EntryID_1 == null ? "" : "', @EntryID_1=N'" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : "', @EntryID_2=N'" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (OldCorporateFullName_1 == null ? "" : "', @OldCorporateFullName_1=N'" + MyCode.Utils.ReplaceQuote(OldCorporateFullName_1)) +
                (NewCorporateFullName_1 == null ? "" : "', @NewCorporateFullName_1=N'" + MyCode.Utils.ReplaceQuote(NewCorporateFullName_1)) +
                (OldEntryId_1 == null ? "" : "', @OldEntryId_1=N'" + MyCode.Utils.valNull(OldEntryId_1.ToString(), true)) +
                (OldEntryId_2 == null ? "" : "', @OldEntryId_2=N'" + MyCode.Utils.valNull(OldEntryId_2.ToString(), true)) +
                (NewEntryId_1 == null ? "" : "', @NewEntryId_1=N'" + MyCode.Utils.valNull(NewEntryId_1.ToString(), true)) +
                (NewEntryId_2 == null ? "" : "', @NewEntryId_2=N'" + MyCode.Utils.valNull(NewEntryId_2.ToString(), true)) +
                (ReasonForMerge_1 == null ? "" : "', @ReasonForMerge_1=N'" + MyCode.Utils.ReplaceQuote(ReasonForMerge_1)) +
                (ReviewedBy_1 == null ? "" : "', @ReviewedBy_1=N'" + MyCode.Utils.valNull(ReviewedBy_1.ToString(), true)) +
                (ReviewedBy_2 == null ? "" : "', @ReviewedBy_2=N'" + MyCode.Utils.valNull(ReviewedBy_2.ToString(), true)) +
                (ReviewedOn_1 == null ? "" : "', @ReviewedOn_1=N'" + MyCode.Utils.ToDateString(ReviewedOn_1)) +
                (ReviewedOn_2 == null ? "" : "', @ReviewedOn_2=N'" + MyCode.Utils.ToDateString(ReviewedOn_2)) +
                (ApprovedBy_1 == null ? "" : "', @ApprovedBy_1=N'" + MyCode.Utils.valNull(ApprovedBy_1.ToString(), true)) +
                (ApprovedBy_2 == null ? "" : "', @ApprovedBy_2=N'" + MyCode.Utils.valNull(ApprovedBy_2.ToString(), true)) +
                (ApprovedOn_1 == null ? "" : "', @ApprovedOn_1=N'" + MyCode.Utils.ToDateString(ApprovedOn_1)) +
                (ApprovedOn_2 == null ? "" : "', @ApprovedOn_2=N'" + MyCode.Utils.ToDateString(ApprovedOn_2)) +
                (EmployeeQueriesFK_1 == null ? "" : "', @EmployeeQueriesFK_1=N'" + MyCode.Utils.valNull(EmployeeQueriesFK_1.ToString(), true)) +
                (EmployeeQueriesFK_2 == null ? "" : "', @EmployeeQueriesFK_2=N'" + MyCode.Utils.valNull(EmployeeQueriesFK_2.ToString(), true)) +
                "'";
        }
        #endif
    }
    #endregion MergeRequestCorporate_Search
}
