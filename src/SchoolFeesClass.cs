/*
 * Describes one fee row of dbo.tbSchoolFeesClass, which links a school class and a bill item to an
 * amount, a start date and an optional stop date. Its text builders follow the same pattern as
 * Cadre's, but when withParents is set, ToStringUrlParameters nests the text of the parent
 * SchoolClass and InvoiceItem. The navigation properties load those parents on first use through
 * DTO lookups. The static builders share one SysDataSP and SpHeader, so every procedure string
 * carries the same session user and session IDs.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using A;
using ErpWeb.Services.MyCode;

#nullable disable

namespace ErpWeb.Services.Models
{
    [Table("tbSchoolFeesClass", Schema = "dbo")]
    public class SchoolFeesClass
    {
        #region Properties

        /// <summary>
        /// Static and shared by all instances and by SpHeader, so a new value affects every later
        /// ALL and Row* string.
        /// </summary>
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set
            {
                _SysDataSP = value;
            }
        }
        static string _SysDataSP = OTWB.B(1231813);


        public string _ModelName => OTWB.B(1231586);
        public string _TableName => OTWB.B(1231617);
        public string _SelectSQL => OTWB.B(1231652);
        public int EntryID { get; set; }
        public int SchoolClassFK { get; set; }
        public int BillItemFK { get; set; }
        public decimal Amount { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public bool OncePerYear { get; set; }
        public bool OncePerAcademicPeriod { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Caches for the navigation properties below. Each stays null until its getter finds a
        /// row.
        /// </summary>
        SchoolClass _SchoolClassSchoolClassFK;
        InvoiceItem _InvoiceItemBillItemFK;
        #endregion

        #region Constructor

        public SchoolFeesClass()
        {
        }
        #endregion

        #region ToString

        public override string ToString() => ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), OTWB.B(110));
        /// <summary>
        /// withParents defaults to true here, so a call with no argument loads both parents through
        /// the DTO lookups.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        /// <summary>
        /// A foreign key below 1 leaves its field out altogether. Otherwise, with withParents the
        /// loaded parent's own ToStringUrlParameters is nested between fragments and passed
        /// withParents again, so each positive key must resolve to a row. Amount counts as missing
        /// below 1, so 0.50 yields OTWB.B(26584) rather than its value.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => OTWB.B(8419) + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) + (SchoolClassFK < 1 ? "" : (withParents ? OTWB.B(801374) + SchoolClassSchoolClassFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(801337) + SchoolClassFK.ToString() + OTWB.B(6461))) + (BillItemFK < 1 ? "" : (withParents ? OTWB.B(15167) + InvoiceItemBillItemFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(15136) + BillItemFK.ToString() + OTWB.B(6461))) + (Amount < 1 ? OTWB.B(26584) : OTWB.B(26561) + Amount.ToString() + OTWB.B(6461)) + OTWB.B(177704) + DateStarted.ToString() + OTWB.B(6461) + (!DateStopped.HasValue ? OTWB.B(177770) : OTWB.B(177737) + DateStopped.ToString() + OTWB.B(6461)) + OTWB.B(1231725) + OncePerYear.ToString() + OTWB.B(1231758) + OncePerAcademicPeriod.ToString() + OTWB.B(6461) + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461) + (String.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) + OTWB.B(16224);
        public string ToStringUrl() => ToStringUrlParameters().Replace(OTWB.B(8419), OTWB.B(110)).Replace(OTWB.B(16224), OTWB.B(110)).Replace(OTWB.B(6461), OTWB.B(110));

        #endregion

        #region Nav properties

        [ForeignKey("SchoolClassFK")]
        [InverseProperty("SchoolFeesClassSchoolClassFKs")]
        public virtual SchoolClass SchoolClassSchoolClassFK
        {
            // Returns null for a key below 1 without a lookup. Otherwise it queries
            // DTO.SchoolClass_X with a filter ending in the key, takes the first row and caches
            // it. When no row is found the cache stays null, so the next read queries again.
            get => SchoolClassFK < 1 ? (SchoolClass)null : _SchoolClassSchoolClassFK == null ? _SchoolClassSchoolClassFK = DTO.SchoolClass_X(OTWB.B(801614) + SchoolClassFK.ToString()).FirstOrDefault() : _SchoolClassSchoolClassFK;
        }

        [ForeignKey("BillItemFK")]
        [InverseProperty("SchoolFeesClassBillItemFKs")]
        public virtual InvoiceItem InvoiceItemBillItemFK
        {
            // Same lazy lookup as SchoolClassSchoolClassFK, done through DTO.InvoiceItem_X and
            // BillItemFK.
            get => BillItemFK < 1 ? (InvoiceItem)null : _InvoiceItemBillItemFK == null ? _InvoiceItemBillItemFK = DTO.InvoiceItem_X(OTWB.B(227456) + BillItemFK.ToString()).FirstOrDefault() : _InvoiceItemBillItemFK;
        }
        #endregion

        #region Main SP

        static string SpHeader(string search) => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search);

        /// <summary>
        /// pageNo and pageSize default to 1 and 25. Like the id in the Row* builders, they are
        /// formatted with the invariant culture, so the text does not depend on the thread's
        /// culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => SpHeader(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = "") => SpHeader(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "") => SpHeader(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "") => SpHeader(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "") => SpHeader(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        #endregion
    }
}
