using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// ClassAwarded
    /// </summary>
    [Table("tbClassAwarded", Schema = "dbo")]

    public partial class ClassAwarded
    {
        /// <summary>
        /// EntryID
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public int EntryID { get; set; }
        #endif

        /// <summary>
        /// ClassAwardedName
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public string ClassAwardedName { get; set; }
        #endif

        /// <summary>
        /// AlternativeName
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public string AlternativeName { get; set; }
        #endif

        /// <summary>
        /// CreatedBy
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public int? CreatedBy { get; set; }
        #endif

        /// <summary>
        /// CreatedOn
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public DateTime? CreatedOn { get; set; }
        #endif

        /// <summary>
        /// UpdatedBy
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public int? UpdatedBy { get; set; }
        #endif

        /// <summary>
        /// UpdatedOn
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public DateTime? UpdatedOn { get; set; }
        #endif

        /// <summary>
        /// IsDeleted
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public bool IsDeleted { get; set; }
        #endif

        /// <summary>
        /// SysRowVersion
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public long SysRowVersion { get; set; }
        #endif

        /// <summary>
        /// Name of the data service
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        private static string SysDataSP = "SysDataSet";
        #endif

        /// <summary>
        /// _ModelName
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public string _ModelName { get { return "ClassAwarded"; } }
        #endif

        /// <summary>
        /// _TableName
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public string _TableName { get { return "tbClassAwarded"; } }
        #endif

        /// <summary>
        /// Select Sql
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public string _SelectSQL { get { return "select * FROM tbClassAwarded "; } }
        #endif

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Dropping every "&" joins the fields with no separator, so
            // "EntryID=5&ClassAwardedName=First&" reads "EntryID=5ClassAwardedName=First". The
            // "ClassAwarded/edit?" replace matters only if that prefix is ever produced.
            return ToStringUrlParameters().Replace("ClassAwarded?", "").Replace("ClassAwarded/edit?", "").Replace("&", "");
        }

        /// <summary>
        /// ToStringJson
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            // The replace order matters: "&" becomes ", " and ":" becomes ": " before "=" becomes
            // ":". That way only colons already in values, such as times, gain a space. For
            // example, "EntryID=7&AlternativeName=A&" becomes "EntryID:7, AlternativeName:A, ".
            return ToStringUrlParameters(withParents).Replace("ClassAwarded?", "").Replace("ClassAwarded/edit?", "").Replace("&", ", ").Replace(":", ": ").Replace("=", ":");

        }
        #endif

        /// <summary>
        /// ToStringUrlParameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every key is always written and followed by "&". A value of
            // null, empty or EntryID below 1 leaves just "Key=&". Values are not URL-encoded, and
            // dates follow the current culture.
            return
                 "ClassAwarded?"
                + "EntryID="+ (EntryID == null || EntryID < 1 ? "" : EntryID.ToString()) + "&"
                + "ClassAwardedName="+ (string.IsNullOrEmpty(ClassAwardedName) ? "" : ClassAwardedName) + "&"
                + "AlternativeName="+ (string.IsNullOrEmpty(AlternativeName) ? "" : AlternativeName) + "&"
                + "CreatedBy="+ (CreatedBy == null ? "" : CreatedBy.ToString()) + "&"
                + "CreatedOn="+ (CreatedOn == null ? "" : CreatedOn.ToString()) + "&"
                + "UpdatedBy="+ (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"
                + "UpdatedOn="+ (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&"
                + "IsDeleted="+ IsDeleted + "&"
                + "SysRowVersion="+ SysRowVersion + "&"
            ;
        }

        /// <summary>
        /// ToStringUrl
        /// </summary>
        public string ToStringUrl()
        {
            // This is the same text as ToString, with no separators between fields.
            return ToStringUrlParameters().Replace("ClassAwarded?", "").Replace("ClassAwarded/edit?", "").Replace("&", "");

        }

        /// <summary>
        /// A ClassAwarded can have many  NoncorporateQualificationClassAwardedFK.
        /// Important each NoncorporateQualification has to have this ClassAwarded as its parent/FK/Master/Header
        /// A ClassAwarded can have many  NoncorporateQualificationClassAwardedFK.
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public virtual async Task<ICollection<NoncorporateQualification>> NoncorporateQualificationClassAwardedFKs( string sqlFilter="")
        {
            // sqlFilter goes to Read unchanged and alone decides which rows return. The "as" cast
            // yields null when Read's result is not an ICollection of NoncorporateQualification.
            return (await NoncorporateQualification.DAL.Read(sqlFilter)) as ICollection<NoncorporateQualification>;
        }
        #endif

        /// <summary>
        /// A ClassAwarded can have many  QualificationClassAwardedFK.
        /// Important each Qualification has to have this ClassAwarded as its parent/FK/Master/Header
        /// A ClassAwarded can have many  QualificationClassAwardedFK.
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public virtual async Task<ICollection<Qualification>> QualificationClassAwardedFKs( string sqlFilter="")
        {
            // sqlFilter goes to Read unchanged. The "as" cast yields null when Read's result is
            // not an ICollection of Qualification.
            return (await Qualification.DAL.Read(sqlFilter)) as ICollection<Qualification>;
        }
        #endif

        /// <summary>
        /// Url for Data Services
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // User and SessionID become "0" when missing from the session. Paging numbers are
            // formatted invariantly, so pageNo 1 and pageSize 25 appear as "1" and "25".
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
        + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
        + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endif

        /// <summary>
        /// Url for Data Services
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            // Only session, search and id are sent. All four Row methods produce the same URL for
            // the same arguments.
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
        + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endif

        /// <summary>
        /// Url for Data Services
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            // This URL is the same as RowFirst's for the same id and search.
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
        + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endif

        /// <summary>
        /// Url for Data Services
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            // This URL is the same as RowFirst's for the same id and search.
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
        + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endif

        /// <summary>
        /// Url for Data Services
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            // This URL is the same as RowFirst's for the same id and search.
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
        + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endif

    }
}
