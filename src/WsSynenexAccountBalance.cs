/*
 * Maps one row of dbo.tbWsSynenexAccountBalance to an object and renders it as text in several
 * formats, all of them derived from ToStringUrlParameters. Navigation properties load the related
 * WsNibssppApi and WsSynenexChannelCode rows on first read and keep them. The related
 * WsSynenexAccountBalanceTrans rows are fetched on each call with a generated SELECT. The static
 * methods only build command strings from SysDataSP, two session values and paging or row
 * arguments, and leave running them to the caller.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsSynenexAccountBalance", Schema = "dbo")]
    public partial class WsSynenexAccountBalance
    {

        #region WsSynenexAccountBalance Startup
        /// <summary>
        /// Leaves every property at its default, so EntryID is 0 and ToStringUrlParameters takes
        /// its no-id branch for a new instance.
        /// </summary>
        public WsSynenexAccountBalance()
        {
        }
        #endregion


        #region WsSynenexAccountBalance Properties
        /// <summary>
        /// These three getters call OTWB.B on every read and cache nothing.
        /// </summary>
        public string _ModelName { get { return OTWB.B( 1107862); } }
        public string _TableName { get { return OTWB.B( 1107905); } }
        public string _SelectSQL { get { return OTWB.B( 1107952); } }
        #endregion


        #region Query Strings
        public override string ToString()
        {
            // Renders without parents, because ToStringUrlParameters defaults withParents to
            // false.
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        public string ToStringJson(Boolean withParents = true)
        {
            // Unlike ToStringUrlParameters, this defaults withParents to true, so nested parents
            // are included and may be loaded from the database. The five Replace calls run left to
            // right, and each one sees the output of the calls before it.
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrlParameters(Boolean withParents = false)
        {
            // A zero or negative WsNibssppApiFK, or a null WsSynenexChannelCodeFK, drops that key
            // entirely. A present key is written as its number, or, with withParents set, as the
            // parent's own rendering, which reads the lazy navigation property. RequestDate,
            // IsDeleted and SysRowVersion cannot be null, so they are always written. DateTime
            // values use the current culture because ToString gets no culture argument.
            return OTWB.B( 8419) + (EntryID < 1 ? OTWB.B( 15109) : OTWB.B( 15084) + EntryID.ToString() + OTWB.B( 6461)) + (WsNibssppApiFK < 1 ? "" : withParents ? OTWB.B( 1008634) + WsNibssppApiWsNibssppApiFK.ToStringUrlParameters(withParents) + OTWB.B( 3607) : OTWB.B( 1008595) + WsNibssppApiFK.ToString() + OTWB.B( 6461)) + (string.IsNullOrEmpty(RequestID) ? OTWB.B( 1108066) : OTWB.B( 1108037) + RequestID + OTWB.B( 6461)) + (string.IsNullOrEmpty(Username) ? OTWB.B( 1017025) : OTWB.B( 1016998) + Username + OTWB.B( 6461)) + OTWB.B( 453855) + RequestDate.ToString() + OTWB.B( 6461) + (string.IsNullOrEmpty(HashedPassword) ? OTWB.B( 1108136) : OTWB.B( 1108097) + HashedPassword + OTWB.B( 6461)) + (WsSynenexChannelCodeFK == null ? "" : withParents ? OTWB.B( 1108228) + WsSynenexChannelCodeWsSynenexChannelCodeFK.ToStringUrlParameters(withParents) + OTWB.B( 3607) : OTWB.B( 1108177) + WsSynenexChannelCodeFK.ToString() + OTWB.B( 6461)) + (string.IsNullOrEmpty(ResponseCode) ? OTWB.B( 939560) : OTWB.B( 939525) + ResponseCode + OTWB.B( 6461)) + (ResponseDate == null ? OTWB.B( 1046041) : OTWB.B( 1046006) + ResponseDate.ToString() + OTWB.B( 6461)) + (NumberOfRecords == null ? OTWB.B( 1108320) : OTWB.B( 1108279) + NumberOfRecords.ToString() + OTWB.B( 6461)) + (CreatedBy == null ? OTWB.B( 15897) : OTWB.B( 15868) + CreatedBy.ToString() + OTWB.B( 6461)) + (CreatedOn == null ? OTWB.B( 15957) : OTWB.B( 15928) + CreatedOn.ToString() + OTWB.B( 6461)) + (UpdatedBy == null ? OTWB.B( 16017) : OTWB.B( 15988) + UpdatedBy.ToString() + OTWB.B( 6461)) + (UpdatedOn == null ? OTWB.B( 16077) : OTWB.B( 16048) + UpdatedOn.ToString() + OTWB.B( 6461)) + OTWB.B( 16108) + IsDeleted.ToString() + OTWB.B( 16137) + SysRowVersion.ToString() + OTWB.B( 6461) + (string.IsNullOrEmpty(SysRef) ? OTWB.B( 16199) : OTWB.B( 16176) + SysRef + OTWB.B( 6461)) + OTWB.B( 16224);
        }

        public string ToStringUrl()
        {
            // Each Replace removes every occurrence of its fragment, including any inside field
            // values, and not only the outer delimiters.
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }
        #endregion

        #region DTO Foreign Keys
        /// <summary>
        /// The filter is checked with CRUD.IsFilterCondition, and a generic Exception is thrown if
        /// the check fails. For example, with EntryID 42 and the filter "IsDeleted=0", the query is
        /// SELECT * FROM tbWsSynenexAccountBalanceTrans WHERE WsSynenexAccountBalanceFK=42 AND
        /// IsDeleted=0.
        /// </summary>
        public virtual async Task<ICollection<WsSynenexAccountBalanceTrans>> WsSynenexAccountBalanceTransWsSynenexAccountBalanceFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return await ErpWeb.Services.Models.DTO.WsSynenexAccountBalanceTrans("SELECT * FROM tbWsSynenexAccountBalanceTrans WHERE WsSynenexAccountBalanceFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }

        #endregion

        #region Foreign Objects
        /// <summary>
        /// Holds the parent loaded on first access. Later reads return this object even if
        /// WsNibssppApiFK changes afterwards.
        /// </summary>
        private WsNibssppApi _WsNibssppApiWsNibssppApiFK;
        /// <summary>
        /// A key below 1 returns null without a query. Otherwise the first row of a
        /// DTO.WsNibssppApi_X query is cached, or null if the query returns no row.
        /// </summary>
        [ForeignKey("WsNibssppApiFK")]
        [InverseProperty("WsSynenexAccountBalanceWsNibssppApiFKs")]
        public virtual WsNibssppApi WsNibssppApiWsNibssppApiFK { get { if (WsNibssppApiFK < 1) return null; return _WsNibssppApiWsNibssppApiFK ?? (_WsNibssppApiWsNibssppApiFK = DTO.WsNibssppApi_X(OTWB.B( 1008845) + WsNibssppApiFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Works like the WsNibssppApi cache, but here null, not a value below 1, is what means
        /// there is no parent.
        /// </summary>
        private WsSynenexChannelCode _WsSynenexChannelCodeWsSynenexChannelCodeFK;
        [ForeignKey("WsSynenexChannelCodeFK")]
        [InverseProperty("WsSynenexAccountBalanceWsSynenexChannelCodeFKs")]
        public virtual WsSynenexChannelCode WsSynenexChannelCodeWsSynenexChannelCodeFK { get { if (WsSynenexChannelCodeFK == null) return null; return _WsSynenexChannelCodeWsSynenexChannelCodeFK ?? (_WsSynenexChannelCodeWsSynenexChannelCodeFK = DTO.WsSynenexChannelCode_X(OTWB.B( 1108363) + WsSynenexChannelCodeFK.ToString()).FirstOrDefault()); } }
        #endregion

        #region Static Search Methods

        /// <summary>
        /// The value is static, so one setting is shared by all callers. The getter is private, so
        /// outside code can change it but not read it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return __SysDataSP; }
            set { __SysDataSP = value; }
        }
        private static string __SysDataSP = OTWB.B(1108426);

        /// <summary>
        /// pageNo and pageSize are formatted with the invariant culture so the digits never depend
        /// on locale. The same second argument is passed to GetSessionValue for both the user id
        /// and the session id.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B( 5722) + SysDataSP + OTWB.B( 16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B( 1525)) + OTWB.B( 16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B( 1525)) + OTWB.B( 16427) + MyCode.Utils.valNull(search) + OTWB.B( 16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B( 16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This shares its prefix with ALL, and the fragment before id takes the place of the
        /// paging arguments.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B( 5722) + SysDataSP + OTWB.B( 16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B( 1525)) + OTWB.B( 16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B( 1525)) + OTWB.B( 16427) + MyCode.Utils.valNull(search) + OTWB.B( 16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This is the same as RowFirst except for the fragment placed before id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B( 5722) + SysDataSP + OTWB.B( 16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B( 1525)) + OTWB.B( 16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B( 16427) + MyCode.Utils.valNull(search) + OTWB.B( 16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This differs from RowNext only in the fragment before id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B( 5722) + SysDataSP + OTWB.B( 16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B( 1525)) + OTWB.B( 16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B( 1525)) + OTWB.B( 16427) + MyCode.Utils.valNull(search) + OTWB.B( 16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// It returns a string and does not run it.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B( 5722) + SysDataSP + OTWB.B( 16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B( 1525)) + OTWB.B( 16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B( 1525)) + OTWB.B( 16427) + MyCode.Utils.valNull(search) + OTWB.B( 16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 counts as unsaved when the text is rendered. The child query inserts
        /// this value directly into its SQL.
        /// </summary>
        public int EntryID { get; set; }
        public string HashedPassword { get; set; }
        public bool IsDeleted { get; set; }
        public int? NumberOfRecords { get; set; }
        public DateTime RequestDate { get; set; }
        public string RequestID { get; set; }
        public string ResponseCode { get; set; }
        public DateTime? ResponseDate { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written into the text, unlike the nullable audit columns.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// Non-nullable, so 0 stands for no parent. Both the rendering code and the navigation
        /// getter test for a value below 1.
        /// </summary>
        public int WsNibssppApiFK { get; set; }
        public int? WsSynenexChannelCodeFK { get; set; }
    }
}
