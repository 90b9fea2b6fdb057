/*
 * Maps one row of dbo.tbGalriniaClientProjectSettings, which holds keys to a
 * GalriniaClientProject, an optional GalriniaClientProjectFramework and a GalriniaSettings row,
 * plus a stored value or file path. ToStringUrlParameters is the single serializer: ToString,
 * ToStringJson and ToStringUrl each run it and then swap or strip tokens. Parent rows are fetched
 * lazily through DTO query methods and kept in private fields, so serializing with parents can
 * issue database queries. The static methods return exec strings for the procedure named in the
 * shared static SysDataSP.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// GalriniaClientProjectSettings
    /// </summary>
    [Table("tbGalriniaClientProjectSettings", Schema = "dbo")]
    public partial class GalriniaClientProjectSettings
    {
        public string _ModelName { get { return global::A.OTWB.B(1338922); } }
        public string _TableName { get { return global::A.OTWB.B(1338971); } }
        public string _SelectSQL { get { return global::A.OTWB.B(1339024); } }
        /// <summary>
        /// Uses the flat form without parents, applies two token swaps, then removes every
        /// per-value terminator token.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Defaults to withParents true, so each set foreign key embeds the parent's own serialized
        /// text. The five replacements run left to right, so a later one also sees text that an
        /// earlier one produced.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900))
                .Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604))
                .Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        /// <summary>
        /// Each field is written either as a prefix, the value and the A.OTWB.B(6461) terminator,
        /// or as a fixed token meaning "absent". Integer keys below 1 and null nullable keys count
        /// as absent, while IsDeleted and SysRowVersion have no absent form. Interpolated dates use
        /// the current culture, so the same CreatedOn can read differently on servers with
        /// different culture settings.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"{A.OTWB.B(8419)}"
                +  (EntryID < 1 ? $"{A.OTWB.B(15109)}" : $"{A.OTWB.B(15084)}{EntryID}{A.OTWB.B(6461)}")
                +  (GalriniaClientProjectFK < 1 ? "" : withParents ? $"{A.OTWB.B(1338214)}{GalriniaClientProjectGalriniaClientProjectFK.ToStringUrlParameters(withParents)}{A.OTWB.B(3607)}" : $"{A.OTWB.B(1338167)}{GalriniaClientProjectFK}{A.OTWB.B(6461)}")
                +  ( GalriniaClientProjectFrameworkFK == null ? "" : withParents ? $"{A.OTWB.B(1339180)}{GalriniaClientProjectFrameworkGalriniaClientProjectFrameworkFK.ToStringUrlParameters(withParents)}{A.OTWB.B(3607)}" : $"{A.OTWB.B(1339115)}{GalriniaClientProjectFrameworkFK}{A.OTWB.B(6461)}")
                +  (GalriniaSettingsFK < 1 ? "" : withParents ? $"{A.OTWB.B(1339282)}{GalriniaSettingsGalriniaSettingsFK.ToStringUrlParameters(withParents)}{A.OTWB.B(3607)}" : $"{A.OTWB.B(1339245)}{GalriniaSettingsFK}{A.OTWB.B(6461)}")
                +  (string.IsNullOrEmpty(SettingsValueOrFilePath) ? $"{A.OTWB.B(1339376)}" : $"{A.OTWB.B(1339319)}{SettingsValueOrFilePath}{A.OTWB.B(6461)}")
                +  ( CreatedBy == null ? $"{A.OTWB.B(15897)}" : $"{A.OTWB.B(15868)}{CreatedBy}{A.OTWB.B(6461)}")
                +  ( CreatedOn == null ? $"{A.OTWB.B(15957)}" : $"{A.OTWB.B(15928)}{CreatedOn}{A.OTWB.B(6461)}")
                +  ( UpdatedBy == null ? $"{A.OTWB.B(16017)}" : $"{A.OTWB.B(15988)}{UpdatedBy}{A.OTWB.B(6461)}")
                +  ( UpdatedOn == null ? $"{A.OTWB.B(16077)}" : $"{A.OTWB.B(16048)}{UpdatedOn}{A.OTWB.B(6461)}")
                +  $"{A.OTWB.B(16108)}{IsDeleted}"
                +  $"{A.OTWB.B(16137)}{SysRowVersion}"
                +  $"{A.OTWB.B(6461)}"
                +  (string.IsNullOrEmpty(SysRef) ? $"{A.OTWB.B(16199)}" : $"{A.OTWB.B(16176)}{SysRef}{A.OTWB.B(6461)}")
                +  $"{A.OTWB.B(16224)}";
        }
        /// <summary>
        /// Strips the opening token, the closing token and every terminator from the flat form,
        /// leaving prefixes and values back to back.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }
        #region Attributes
        [ForeignKey("GalriniaClientProjectFK")]
        [InverseProperty("GalriniaClientProjectSettingsGalriniaClientProjectFKs")]
        public virtual GalriniaClientProject GalriniaClientProjectGalriniaClientProjectFK { get { return GalriniaClientProjectFK < 1 ? null : __GalriniaClientProjectGalriniaClientProjectFK = __GalriniaClientProjectGalriniaClientProjectFK==null ? (DTO.GalriniaClientProject_X(global::A.OTWB.B(1338475)+GalriniaClientProjectFK).FirstOrDefault()) : __GalriniaClientProjectGalriniaClientProjectFK; } }
        private GalriniaClientProject __GalriniaClientProjectGalriniaClientProjectFK = null;
        [ForeignKey("GalriniaClientProjectFrameworkFK")]
        [InverseProperty("GalriniaClientProjectSettingsGalriniaClientProjectFrameworkFKs")]
        public virtual GalriniaClientProjectFramework GalriniaClientProjectFrameworkGalriniaClientProjectFrameworkFK { get { return GalriniaClientProjectFrameworkFK == null ? null : __GalriniaClientProjectFrameworkGalriniaClientProjectFrameworkFK = __GalriniaClientProjectFrameworkGalriniaClientProjectFrameworkFK == null ? (DTO.GalriniaClientProjectFramework_X(global::A.OTWB.B(1339435) + GalriniaClientProjectFrameworkFK).FirstOrDefault()) : __GalriniaClientProjectFrameworkGalriniaClientProjectFrameworkFK; } }
        private GalriniaClientProjectFramework __GalriniaClientProjectFrameworkGalriniaClientProjectFrameworkFK = null;
        [ForeignKey("GalriniaSettingsFK")]
        [InverseProperty("GalriniaClientProjectSettingsGalriniaSettingsFKs")]
        public virtual GalriniaSettings GalriniaSettingsGalriniaSettingsFK { get { return GalriniaSettingsFK < 1 ? null : __GalriniaSettingsGalriniaSettingsFK = __GalriniaSettingsGalriniaSettingsFK==null ? (DTO.GalriniaSettings_X(global::A.OTWB.B(1339512)+GalriniaSettingsFK).FirstOrDefault()) : __GalriniaSettingsGalriniaSettingsFK; } }
        private GalriniaSettings __GalriniaSettingsGalriniaSettingsFK = null;
        #endregion

        #region GetData - Methods
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
                    +$",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +$",@search={MyCode.Utils.valNull(search)}"
                    +$",@PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}"
                    +$",@PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// The four Row methods share ALL's first three parameters and differ only in the single id
        /// parameter they add. None of them sends paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
                    +$",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +$",@search={MyCode.Utils.valNull(search)}"
                    +$",@RowFirstID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
                    +$",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +$",@search={MyCode.Utils.valNull(search)}"
                    +$",@RowLastID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
                    +$",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +$",@search={MyCode.Utils.valNull(search)}"
                    +$",@RowPreviousID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
                    +$",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +$",@search={MyCode.Utils.valNull(search)}"
                    +$",@RowNextID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Static, so one value is shared by every caller in the process: setting it redirects
        /// every later call these static methods build. Its getter is private, so only this class
        /// reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = global::A.OTWB.B(1339561);
        #endregion
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        /// <summary>
        /// Non-nullable, so 0 means no parent. The navigation property and the serializer both
        /// treat values below 1 as unset.
        /// </summary>
        public int GalriniaClientProjectFK { get; set; }
        public int? GalriniaClientProjectFrameworkFK { get; set; }
        public int GalriniaSettingsFK { get; set; }
        public bool IsDeleted { get; set; }
        public string SettingsValueOrFilePath { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
