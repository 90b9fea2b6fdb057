/*
 * Builds text forms of an attachment-type record and command strings for the data procedure named
 * in SysDataSP. ToStringUrlParameters is the single source that ToString, ToStringJson and
 * ToStringUrl each post-process with their own Replace chain. ALL and the four Row methods share
 * one prefix made of the procedure name plus the current user's and session's IDs taken from the
 * session, and differ only in what follows. The search class builds the same prefix and appends
 * only the criteria that are set. The attachment list method looks up linked attachments by this
 * record's EntryID.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    
    [Table("tbVehicleAccidentReportAttachmentType", Schema = "dbo")]
    public partial class VehicleAccidentReportAttachmentType
    {
        /// <summary>
        /// The search class holds its own instance copy of this procedure name, so a change here
        /// must be made there too.
        /// </summary>
        private static string SysDataSP = A.OTWB.B(657636);

        /// <summary>
        /// These descriptor values are fixed per class and use no instance data.
        /// </summary>
        public string _ModelName => A.OTWB.B(657197);
        public string _TableName => A.OTWB.B(657268);
        public string _SelectSQL => A.OTWB.B(657343);
        /// <summary>
        /// Runs a two-step Replace chain over the parent-free form; reordering the steps can change
        /// the result when one replacement's output matches a later pattern.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Adds three Replace steps after the two that ToString uses. ToStringUrlParameters never
        /// reads withParents in this class, so true and false give the same text.
        /// </summary>
        public string ToStringJson(bool withParents = true) 
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        /// <summary>
        /// An EntryID below 1 is written as unset, and an empty name or a missing nullable value
        /// gets its own fixed text instead of being skipped. IsRequired, IsDeleted and
        /// SysRowVersion are always written. CreatedOn and UpdatedOn are formatted by string
        /// concatenation with the current culture, so their text depends on server locale.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID + A.OTWB.B(6461))
                + (string.IsNullOrEmpty(VehicleAccidentReportAttachmentTypeName) ? A.OTWB.B(657545) : A.OTWB.B(657456) + VehicleAccidentReportAttachmentTypeName + A.OTWB.B(6461))
                + A.OTWB.B(24846) + IsRequired
                + A.OTWB.B(6461) + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy + A.OTWB.B(6461))
                + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn + A.OTWB.B(6461))
                + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy + A.OTWB.B(6461))
                + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn + A.OTWB.B(6461))
                + A.OTWB.B(16108) + IsDeleted
                + A.OTWB.B(16137) + SysRowVersion
                + A.OTWB.B(24877);
        }

        /// <summary>
        /// Strips the opening marker, the fixed end piece and every field separator from the
        /// parent-free form.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(8419),"").Replace(A.OTWB.B(16224),"").Replace(A.OTWB.B(6461),"");
        }

        /// <summary>
        /// Dynamic navigation property
        /// </summary>
        public virtual async Task<ICollection<VehicleAccidentReportAttachment>> VehicleAccidentReportAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Each call queries again, with no caching; Task.Run moves the synchronous lookup onto
            // a thread-pool thread and ToList materializes it. A non-empty sqlFilter is appended
            // unchanged after a joining piece, so it must already be query text; null or empty
            // adds nothing.
            return (await Task.Run(() => DTO.VehicleAccidentReportAttachment_X(A.OTWB.B(657600)+EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : A.OTWB.B(2828) + sqlFilter)))).ToList();
        }


        /// <summary>
        /// For showing in drop downs, reports, etc
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
        {
            // Missing session values fall back to a fixed default, and the paging numbers use the
            // invariant culture so the command does not depend on server locale.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) 
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) 
            + A.OTWB.B(16427) + MyCode.Utils.valNull(search)
            + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same prefix as ALL, but an id marker replaces the paging part; the four Row methods
        /// differ only in that marker.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427) + MyCode.Utils.valNull(search)
            + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427) + MyCode.Utils.valNull(search)
            + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427) + MyCode.Utils.valNull(search)
            + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427) + MyCode.Utils.valNull(search)
            + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VehicleAccidentReportAttachmentTypeName { get; set; }
    }

    public partial class VehicleAccidentReportAttachmentType_Search
    {

        /// <summary>
        /// Instance copy of the entity's static procedure name.
        /// </summary>
        private string SysDataSP = A.OTWB.B(657636);


        public VehicleAccidentReportAttachmentType_Search()
        {
        }
        /// <summary>
        /// An empty search object yields only the prefix. IsRequired_1 and the EntryID bounds go
        /// through valNull with true, while the name goes without it; an empty-string name is still
        /// appended because only null is skipped.
        /// </summary>
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))

            + (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true))

            + (VehicleAccidentReportAttachmentTypeName_1 == null ? "" : A.OTWB.B(657719) + MyCode.Utils.valNull(VehicleAccidentReportAttachmentTypeName_1))

            + (!IsRequired_1.HasValue ? "" : A.OTWB.B(25044) + MyCode.Utils.valNull(IsRequired_1.ToString(), true))
        ;
        }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string VehicleAccidentReportAttachmentTypeName_1 { get; set; }
    }
}
