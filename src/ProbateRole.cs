using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ProbateRole.Mapped.cs
    [Table("tbProbateRole", Schema = "dbo")]
    #endif
    public partial class ProbateRole
    {
        public ProbateRole()
        {
        }

        #if REPEAT // built in ProbateRole.Mapped.cs
        public int EntryID { get; set; }
        public string ProbateRoleName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public string _ModelName { get { return OTWB.B(1402810); } }
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public string _TableName { get { return OTWB.B(1402833); } }
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public string _SelectSQL { get { return OTWB.B(1402860); } }
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace((OTWB.B(10112)), OTWB.B(4394)).Replace((OTWB.B(15062)), OTWB.B(8419)).Replace((OTWB.B(6461)), OTWB.B(1));
        }
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace((OTWB.B(10112)), OTWB.B(4394)).Replace((OTWB.B(15062)), OTWB.B(8419)).Replace((OTWB.B(3788)), OTWB.B(11900)).Replace((OTWB.B(15067)), OTWB.B(3604)).Replace((OTWB.B(15074)), OTWB.B(15079));
        }
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) + ((this.EntryID < 1) ? (OTWB.B(15109)) : (OTWB.B(15084) + this.EntryID + OTWB.B(6461)))
                + ((!string.IsNullOrEmpty(this.ProbateRoleName)) ? (OTWB.B(1402925) + this.ProbateRoleName + OTWB.B(6461)) : (OTWB.B(1402966)))
                + ((!this.CreatedBy.HasValue) ? (OTWB.B(15897)) : (OTWB.B(15868) + this.CreatedBy + OTWB.B(6461)))
                + ((!this.CreatedOn.HasValue) ? (OTWB.B(15957)) : (OTWB.B(15928) + this.CreatedOn + OTWB.B(6461)))
                + ((!this.UpdatedBy.HasValue) ? (OTWB.B(16017)) : (OTWB.B(15988) + this.UpdatedBy + OTWB.B(6461)))
                + ((!this.UpdatedOn.HasValue) ? (OTWB.B(16077)) : (OTWB.B(16048) + this.UpdatedOn + OTWB.B(6461)))
                + OTWB.B(16108) + this.IsDeleted + OTWB.B(16137) + this.SysRowVersion + OTWB.B(24877);
        }
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace((OTWB.B(8419)), OTWB.B(1)).Replace((OTWB.B(16224)), OTWB.B(1)).Replace((OTWB.B(6461)), OTWB.B(1));
        }
        #endif

        /// <summary>
        /// ProbateParty by ProbateRoleFK
        /// </summary>
        #if REPEAT // built in ProbateRole.Mapped.cs
        public virtual async Task<ICollection<ProbateParty>> ProbatePartyProbateRoleFKs(string sqlFilter = "")
        {
            return DB.ListOfSql<ProbateParty>(OTWB.B(1403009), this.EntryID, sqlFilter);
        }
        #endif



        #if REPEAT // built in ProbateRole.Mapped.cs
        public static string SysDataSP { private get; set; } = OTWB.B(1403009);
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ProbateRole.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateRole_Search
    {
        #if REPEAT // built in ProbateRole_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ProbateRoleName_1 { get; set; }
        public string ProbateRoleName_2 { get; set; }
        public string SysDataSP { private get; set; } = OTWB.B(1403009);
        #endif

        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                 + ((this.EntryID_1.HasValue) ? (OTWB.B(16669) + MyCode.Utils.valNull(this.EntryID_1.ToString(), true))        : (OTWB.B(1)))
                 + ((this.EntryID_2.HasValue) ? (OTWB.B(16700) + MyCode.Utils.valNull(this.EntryID_2.ToString(), true))        : (OTWB.B(1)))
                 + ((this.ProbateRoleName_1 != null) ? (OTWB.B(1403044) + MyCode.Utils.valNull(ProbateRoleName_1, false)) : (OTWB.B(1)))
                ;
        }
    }
}
