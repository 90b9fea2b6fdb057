using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Mail;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
    [Table("tbEmployeeGuarantorAttachmentType", Schema = "dbo")]
    #endif
    public partial class EmployeeGuarantorAttachmentType
    {
        #region Properties

        /// <summary> Lookup Name for EmployeeGuarantorAttachmentType as a string </summary>
        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        public string _ModelName { get { return "EmployeeGuarantorAttachmentType"; } }
        #endif

        /// <summary> Table/View Name for EmployeeGuarantorAttachmentType as a string </summary>
        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        public string _TableName { get { return "tbEmployeeGuarantorAttachmentType"; } }
        #endif

        /// <summary> Select string for EmployeeGuarantorAttachmentType as a string </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT [EntryID], [EmployeeGuarantorAttachmentTypeName], [IsRequired], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [dbo].[tbEmployeeGuarantorAttachmentType]";
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmployeeGuarantorAttachmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        private static string _SysDataSP = "spEmployeeGuarantorAttachmentType";
        #endif

        #endregion

        #region Methods

        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?","").Replace("&","?").Replace("&","");
        }
        #endif

        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?","").Replace("&","?").Replace("null","").Replace("=",":").Replace("|",",");
        }
        #endif

        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                $"{(this.EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")}" +
                $"{(string.IsNullOrEmpty(EmployeeGuarantorAttachmentTypeName) ? "EmployeeGuarantorAttachmentTypeName=&" : "EmployeeGuarantorAttachmentTypeName=" + EmployeeGuarantorAttachmentTypeName + "&")}" +
                $"IsRequired={IsRequired.ToString() + "&"}" +
                $"{(!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")}" +
                $"{(!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")}" +
                $"{(!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}" +
                $"{(!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}" +
                $"IsDeleted={IsDeleted.ToString()}" +
                $"&SysRowVersion={SysRowVersion.ToString()}" +
                "";
        }
        #endif

        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("|", "").Replace("&", "");
        }
        #endif

        #endregion

        #region Navigation Properties
        #endregion

        #region Related Entities

        public virtual async Task<ICollection<EmployeeGuarantorAttachment>> EmployeeGuarantorAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            List<EmployeeGuarantorAttachment> List_EmployeeGuarantorAttachmentAttachmentTypes = new List<EmployeeGuarantorAttachment>();
            List_EmployeeGuarantorAttachmentAttachmentTypes = await Task.Run(() => DTO.EmployeeGuarantorAttachment_X("SELECT * FROM tbEmployeeGuarantorAttachment WHERE AttachmentType=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)));

            return List_EmployeeGuarantorAttachmentAttachmentTypes;
        }

        /// <summary>
        /// Search Sys Method
        /// </summary>
        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + ",@Search=" + Utils.valNull(search) + $",@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + ",@Search=" + Utils.valNull(search) + $",@IDFirst={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + ",@Search=" + Utils.valNull(search) + $",@IDLast={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + ",@Search=" + Utils.valNull(search) + $",@IDPrevious={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in EmployeeGuarantorAttachmentType.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + ",@Search=" + Utils.valNull(search) + $",@IDNext={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif
        #endregion
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeGuarantorAttachmentType_Search
    {
        public EmployeeGuarantorAttachmentType_Search()
        {

        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmployeeGuarantorAttachmentTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmployeeGuarantorAttachmentTypeName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;

        private string _SysDataSP = "spEmployeeGuarantorAttachmentType";

        public string Search()
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (EmployeeGuarantorAttachmentTypeName_1 == null ? "" : ",@EmployeeGuarantorAttachmentTypeName_1=" + Utils.valNull(EmployeeGuarantorAttachmentTypeName_1, false)) +
                (IsRequired_1.HasValue ? ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true): "");
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string EmployeeGuarantorAttachmentTypeName_1 { get { return _EmployeeGuarantorAttachmentTypeName_1; } set { _EmployeeGuarantorAttachmentTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
    [Table("tbEmployeePencom", Schema = "dbo")]
    public partial class EmployeePencom
    {
        #region Properties

        /// <summary> Lookup Name for EmployeePencom as a string </summary>
        public string _ModelName { get { return "EmployeePencom"; } }

        /// <summary> Table/View Name for EmployeePencom as a string </summary>
        public string _TableName { get { return "tbEmployeePencom"; } }

        /// <summary> Select string for EmployeePencom as a string </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT [EntryID], [EmployeeFK], [PencomManagerFK], [DateStarted], [DateStopped], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef], [PencomID] FROM [dbo].[tbEmployeePencom]";
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EmployeeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _PencomManagerFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PencomID;

        private static string _SysDataSP = "spEmployeePencom";

        #endregion

        #region Methods

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?","").Replace("&","?").Replace("&","");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?","").Replace("&","?").Replace("null","").Replace("=",":").Replace("|",",");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                $"{(this.EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")}" +
                $"{(EmployeeFK < 1 ? "" : (withParents ? "EmployeeEmployeeFK:" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "|" : "EmployeeFK=" + EmployeeFK.ToString() + "&"))}" +
                $"{(PencomManagerFK < 1 ? "" : (withParents ? "CorporatePencomManagerFK:" + CorporatePencomManagerFK.ToStringUrlParameters(withParents) + "|" : "PencomManagerFK=" + PencomManagerFK.ToString() + "&"))}" +
                $"DateStarted={DateStarted.ToString() + "&"}" +
                $"{(!DateStopped.HasValue ? "DateStopped=&" : "DateStopped=" + DateStopped.ToString() + "&")}" +
                $"{(!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")}" +
                $"{(!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")}" +
                $"{(!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}" +
                $"{(!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}" +
                $"IsDeleted={IsDeleted.ToString()}" +
                "&" + $"SysRowVersion={SysRowVersion.ToString() + "&"}" +
                $"{(string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")}" +
                $"{(string.IsNullOrEmpty(PencomID) ? "PencomID=&" : "PencomID=" + PencomID + "&")}" +
                "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("|", "").Replace("&", "");
        }

        #endregion

        #region Navigation Properties

        [ForeignKey("EmployeeFK")]
        [InverseProperty("EmployeePencomEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get { return EmployeeFK < 1 ? null : (_EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault())); }
        }
        private Employee _EmployeeEmployeeFK;

        [ForeignKey("PencomManagerFK")]
        [InverseProperty("EmployeePencomPencomManagerFKs")]
        public virtual Corporate CorporatePencomManagerFK
        {
            get { return PencomManagerFK < 1 ? null : (_CorporatePencomManagerFK ?? (_CorporatePencomManagerFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + PencomManagerFK.ToString()).FirstOrDefault())); }
        }
        private Corporate _CorporatePencomManagerFK;
        #endregion
        /// <summary>
        /// Search Sys Method
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + ",@Search=" + Utils.valNull(search) + $",@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + ",@Search=" + Utils.valNull(search) + $",@IDFirst={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + ",@Search=" + Utils.valNull(search) + $",@IDLast={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + ",@Search=" + Utils.valNull(search) + $",@IDPrevious={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + ",@Search=" + Utils.valNull(search) + $",@IDNext={id.ToString(CultureInfo.InvariantCulture)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
        public DateTime? DateStopped { get { return _DateStopped; } set { _DateStopped = value; } }
        public int EmployeeFK { get { return _EmployeeFK; } set { _EmployeeFK = value; } }
        public string PencomID { get { return _PencomID; } set { _PencomID = value; } }
        public int PencomManagerFK { get { return _PencomManagerFK; } set { _PencomManagerFK = value; } }
    }
    public partial class EmployeePencom_Search
    {
        public EmployeePencom_Search()
        {

        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PencomManagerFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PencomID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PencomManagerFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PencomID_2;

        #if REPEAT // built in EmployeePencom_Search.cs
        private string _SysDataSP = "spEmployeePencom";
        #endif

        #if REPEAT // built in EmployeePencom_Search.cs
        public string Search()
        {
            return "EXECUTE " + SysDataSP + $" @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID)},@pSessionEntryID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (EmployeeFK_1.HasValue ? ",@EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true) : "") +
                (EmployeeFK_2.HasValue ? ",@EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true) : "") +
                (PencomManagerFK_1.HasValue ? ",@PencomManagerFK_1=" + Utils.valNull(PencomManagerFK_1.ToString(), true) : "") +
                (PencomManagerFK_2.HasValue ? ",@PencomManagerFK_2=" + Utils.valNull(PencomManagerFK_2.ToString(), true) : "") +
                (DateStarted_1.HasValue ? ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
                (DateStarted_2.HasValue ? ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
                (DateStopped_1.HasValue ? ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "") +
                (DateStopped_2.HasValue ? ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "") +
                (PencomID_1 == null ? "" : ",@PencomID_1=" + Utils.valNull(PencomID_1, false));
        }
        #endif
    }
}
