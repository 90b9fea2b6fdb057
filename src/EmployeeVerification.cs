using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // tbEmployeeVerification
    [Table("tbEmployeeVerification", Schema = "dbo")]

    public class EmployeeVerification
    {
        static string _SysDataSP = "ErpSysData.dbo.SP";
        public string _ModelName { get { return "EmployeeVerification"; } }
        public string _TableName { get { return "dbo.tbEmployeeVerification"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbEmployeeVerification WHERE {0} ORDER By " + "dbo.tbEmployeeVerification.EntryID" + " DESC"; } }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<EmployeeVerification>> EmployeeVerificationVerificationModeFKsAsync(string verificationModeFK, string sqlFilter = "")
        {
            return DTO.EmployeeVerification(await Utils.V(string.Format(new EmployeeVerification()._SelectSQL, "VerificationModeFK = @VerificationModeFK" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")), new System.Data.SqlClient.SqlParameter("@VerificationModeFK", verificationModeFK)));
        }


        #region - - - Properties - - -
        public int EntryID { get; set; }
        public int EmployeeFK { get; set; }
        public int VerifiedByFK { get; set; }
        public DateTime VerifiedOn { get; set; }
        public int? VerificationModeFK { get; set; }
        public string HashKey { get; set; }
        public bool IsVerifiedOk { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int VerificationRoleFK { get; set; }
        #endregion

        #region - - - SP Call - - -

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + EmployeeVerification.SysDataSP + ".EmployeeVerification_ALL " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + EmployeeVerification.SysDataSP + ".EmployeeVerification_First " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + EmployeeVerification.SysDataSP + ".EmployeeVerification_Last " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + EmployeeVerification.SysDataSP + ".EmployeeVerification_Prev " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + EmployeeVerification.SysDataSP + ".EmployeeVerification_Next " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region - - - Query Readable - - -

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "`").Replace("'", "`").Replace(",", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "`").Replace("'", "`").Replace("{", "[").Replace(",", ";").Replace("(", "|");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "***"
                + "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + ""
                + (EmployeeFK < 1 ? "" : withParents ? "&EmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "&EmployeeFK=***" + EmployeeFK.ToString() + "") + ""
                + (VerifiedByFK < 1 ? "" : withParents ? "&VerifiedByFK=" + CustomerVerifiedByFK.ToStringUrlParameters(withParents) + "&" : "&VerifiedByFK=***" + VerifiedByFK.ToString() + "") + ""
                + "&VerifiedOn=" + VerifiedOn.ToString() + ""
                + (VerificationModeFK == null ? "" : withParents ? "&VerificationModeFK=" + VerificationModeVerificationModeFK.ToStringUrlParameters(withParents) + "&" : "&VerificationModeFK=***" + VerificationModeFK.ToString() + "") + ""
                + "&HashKey=" + (string.IsNullOrEmpty(HashKey) ? "" : HashKey) + ""
                + "&IsVerifiedOk=" + IsVerifiedOk.ToString() + ""
                + "&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + ""
                + "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + ""
                + "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + ""
                + "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + ""
                + "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + ""
                + "&IsDeleted=" + IsDeleted.ToString() + ""
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + ""
                + (VerificationRoleFK < 1 ? "" : withParents ? "&VerificationRoleFK=" + VerificationRoleVerificationRoleFK.ToStringUrlParameters(withParents) + "&" : "&VerificationRoleFK=***" + VerificationRoleFK.ToString() + "") + ""
                + ""
                + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("***", "").Replace("&", "");
        }
        #endregion

        #region - - - Foreign References - - -
        [InverseProperty("EmployeeVerificationEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                return EmployeeFK < 1 ? null : _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK).FirstOrDefault());
            }
        }
        Employee _EmployeeEmployeeFK;

        [ForeignKey("VerifiedByFK")]
        [InverseProperty("EmployeeVerificationVerifiedByFKs")]
        public virtual Customer CustomerVerifiedByFK
        {
            get
            {
                return VerifiedByFK < 1 ? null : _CustomerVerifiedByFK ?? (_CustomerVerifiedByFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE ID=" + VerifiedByFK).FirstOrDefault());
            }
        }
        Customer _CustomerVerifiedByFK;

        [InverseProperty("EmployeeVerificationVerificationModeFKs")]
        [ForeignKey("VerificationModeFK")]
        public virtual VerificationMode VerificationModeVerificationModeFK
        {
            get
            {
                return VerificationModeFK == null ? null : _VerificationModeVerificationModeFK ?? (_VerificationModeVerificationModeFK = DTO.VerificationMode_X("SELECT * FROM tbVerificationMode WHERE EntryID=" + VerificationModeFK).FirstOrDefault());
            }
        }
        VerificationMode _VerificationModeVerificationModeFK;

        [ForeignKey("VerificationRoleFK")]
        [InverseProperty("EmployeeVerificationVerificationRoleFKs")]
        public virtual VerificationRole VerificationRoleVerificationRoleFK
        {
            get
            {
                return VerificationRoleFK < 1 ? null : _VerificationRoleVerificationRoleFK ?? (_VerificationRoleVerificationRoleFK = DTO.VerificationRole_X("SELECT * FROM tbVerificationRole WHERE EntryID=" + VerificationRoleFK).FirstOrDefault());
            }
        }
        VerificationRole _VerificationRoleVerificationRoleFK;

        /// <summary>The attachment rows of this verification (EmployeeVerificationFK = EntryID), with an optional filter.</summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<EmployeeVerificationAttachment>> EmployeeVerificationAttachmentEmployeeVerificationFKs(string sqlFilter = "")
        {
            return DTO.EmployeeVerificationAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbEmployeeVerificationAttachment] WHERE EmployeeVerificationFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        #endregion

        public int? AddressesFK { get; set; }
        public int EmployeeVerificationID { get; set; }
        public string Narration { get; set; }
        public int? PriorityFK { get; set; }
        public int? RecepientFK { get; set; }
        public int? RecepientRecepientFK { get; set; }
        public DateTime RequestDate { get; set; }
        public int? VerificationFK { get; set; }
    }

    public partial class EmployeeVerification_Search
    {
        #region - - - Properties - - -
        #if REPEAT // built in EmployeeVerification_Search.cs
        public string SysDataSP { private get; set; } = "ErpSysData.dbo.SP";
        #endif

        #if REPEAT // built in EmployeeVerification_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? VerifiedByFK_1 { get; set; }
        public int? VerifiedByFK_2 { get; set; }
        public DateTime? VerifiedOn_1 { get; set; }
        public DateTime? VerifiedOn_2 { get; set; }
        public int? VerificationModeFK_1 { get; set; }
        public int? VerificationModeFK_2 { get; set; }
        public string HashKey_1 { get; set; }
        public bool? IsVerifiedOk_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? VerificationRoleFK_1 { get; set; }
        public int? VerificationRoleFK_2 { get; set; }
        #endif
        #endregion

        #region - - - Methods - - -
        #if REPEAT // built in EmployeeVerification_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + ".EmployeeVerification_Search " + ""
                        + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" + "" + (EntryID_1 == null ? "" : "" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "") + "" + (EntryID_2 == null ? "" : "" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") + "" + (EmployeeFK_1 == null ? "" : "&EmployeeFK_1=" + MyCode.Utils.valNull(EmployeeFK_1.ToString(), true) + "") + "" + (EmployeeFK_2 == null ? "" : "&EmployeeFK_2=" + MyCode.Utils.valNull(EmployeeFK_2.ToString(), true) + "") + "" + (VerifiedByFK_1 == null ? "" : "&VerifiedByFK_1=" + MyCode.Utils.valNull(VerifiedByFK_1.ToString(), true) + "") + "" + (VerifiedByFK_2 == null ? "" : "&VerifiedByFK_2=" + MyCode.Utils.valNull(VerifiedByFK_2.ToString(), true) + "") + "" + (VerifiedOn_1 == null ? "" : "&VerifiedOn_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(VerifiedOn_1)) + "") + "" + (VerifiedOn_2 == null ? "" : "&VerifiedOn_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(VerifiedOn_2)) + "") + "" + (VerificationModeFK_1 == null ? "" : "&VerificationModeFK_1=" + MyCode.Utils.valNull(VerificationModeFK_1.ToString(), true) + "") + "" + (VerificationModeFK_2 == null ? "" : "&VerificationModeFK_2=" + MyCode.Utils.valNull(VerificationModeFK_2.ToString(), true) + "") + "" + (HashKey_1 == null ? "" : "&HashKey_1=" + MyCode.Utils.valNull(HashKey_1, false) + "") + "" + (IsVerifiedOk_1 == null ? "" : "&IsVerifiedOk_1=" + MyCode.Utils.valNull(IsVerifiedOk_1.ToString(), true) + "") + "" + (Notes_1 == null ? "" : "&Notes_1=" + MyCode.Utils.valNull(Notes_1, false) + "") + "" + (VerificationRoleFK_1 == null ? "" : "&VerificationRoleFK_1=" + MyCode.Utils.valNull(VerificationRoleFK_1.ToString(), true) + "") + "" + (VerificationRoleFK_2 == null ? "" : "&VerificationRoleFK_2=" + MyCode.Utils.valNull(VerificationRoleFK_2.ToString(), true) + "");
        }
        #endif
        #endregion
    }
}
