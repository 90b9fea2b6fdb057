/*
 * Maps one row of tbWsElvedorAccountBalanceAll and builds text and SQL strings for it. Plain
 * properties hold column values, while the three parent properties load their row through a DTO
 * query on first read and keep it in a private field. The child collection is queried again on
 * every call. ToStringUrlParameters is the single serializer, and ToString, ToStringJson and
 * ToStringUrl only post-process its output by character replacement. The static ALL and Row
 * methods build EXEC statements for the procedure named by SysDataSP, each stamped with the
 * current session's user and session id.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Dynamic;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbWsElvedorAccountBalanceAll", Schema = "dbo")]
    public partial class WsElvedorAccountBalanceAll 
    {
        public WsElvedorAccountBalanceAll()
        {
        }

        /// <summary>
        /// Values below 1 count as unset and are left out of ToStringUrlParameters; the value also
        /// filters the child query.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Below 1 means no parent: WsElvedorApiWsElvedorApiFK returns null and no parameter is
        /// written.
        /// </summary>
        public int WsElvedorApiFK { get; set; }
        public string BatchId { get; set; }
        public string CustomerId { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// ToStringUrlParameters writes only a fixed mask for a non-empty value, never the value
        /// itself.
        /// </summary>
        public string Password { get; set; }
        public string Hash { get; set; }
        public int? Count { get; set; }
        public string Responsecode { get; set; }
        public string Responsedesc { get; set; }
        /// <summary>
        /// Key into tbCustomer, read through CustomerSenderFK; values below 1 count as no sender.
        /// </summary>
        public int SenderFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, even when false, as is SysRowVersion.
        /// </summary>
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public DateTime? DateConfirmed { get; set; }
        /// <summary>
        /// Only null counts as absent here, so 0 is still written and still looked up as EntryID 0.
        /// </summary>
        public int? CustomerMandateFK { get; set; }

        /// <summary>
        /// Caches for the parent properties; once filled they are reused on later reads even if the
        /// key changes afterward.
        /// </summary>
        private WsElvedorApi _WsElvedorApiWsElvedorApiFK;
        private Customer _CustomerSenderFK;
        private CustomerMandate _CustomerMandateCustomerMandateFK;

        public string _ModelName { get { return "WsElvedorAccountBalanceAll"; } }
        public string _TableName { get { return "tbWsElvedorAccountBalanceAll"; } }
        public string _SelectSQL { get { return "SELECT * FROM [ErpWeb].[dbo].[vWsElvedorAccountBalanceAllDetails]"; } }

        /// <summary>
        /// With EntryID 5 and defaults elsewhere, the serializer gives
        /// "?&amp;EntryID=5'&amp;IsDeleted=False'&amp;SysRowVersion=0''", which becomes two
        /// newlines then "EntryID=5", "IsDeleted=False" and "SysRowVersion=0" on separate lines.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&","\n").Replace("?","\n").Replace("'","");
        }

        /// <param name="withParents">indicates whether the parents, parents of parents .. etc objects should be included</param>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents, so parent rows are loaded and nested; quote marks are kept,
            // and the True/False replacement also hits any string value that contains those words.
            return ToStringUrlParameters(withParents).Replace("&", "\n").Replace("?", "\n").Replace("'v300'", "None").Replace("True", "true").Replace("False", "false");
        }

        /// <param name="withParents">indicates whether the parents, parents of parents .. etc objects be included</param>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each set field adds "&Name=value'", and one extra quote closes the whole string.
            // With withParents, a set key is replaced by the parent's own nested output, which
            // runs its lazy load, so every set key must match an existing parent row because the
            // result is dereferenced directly. Dates use the current culture's format.
            return "?" +
                  (EntryID < 1             ? "" : @"&EntryID=" +             EntryID.ToString() + "'")
                + (WsElvedorApiFK < 1          ? "" : 
                 (withParents ?  @"&WsElvedorApiWsElvedorApiFK=" + WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents) + @"'" :
                                 @"&WsElvedorApiFK=" +         WsElvedorApiFK.ToString() + "'"))
                + (string.IsNullOrEmpty(BatchId)           ?  @"" : @"&BatchId=" +           BatchId + @"'")
                + (string.IsNullOrEmpty(CustomerId)        ?  @"" : @"&CustomerId=" +        CustomerId + @"'")
                + (string.IsNullOrEmpty(Username)          ?  @"" : @"&Username=" +          Username + @"'")
                + (string.IsNullOrEmpty(Password)          ?  @"" : @"&Password=******'")
                + (string.IsNullOrEmpty(Hash)              ?  @"" : @"&Hash=" +              Hash + @"'")
                + (Count == null                           ?  @"" : @"&Count=" +             Count.ToString() + @"'")
                + (string.IsNullOrEmpty(Responsecode)      ?  @"" : @"&Responsecode=" +      Responsecode + @"'")
                + (string.IsNullOrEmpty(Responsedesc)      ?  @"" : @"&Responsedesc=" +      Responsedesc + @"'")
                + (SenderFK < 1            ? "" : 
                 (withParents ?  @"&CustomerSenderFK=" +   CustomerSenderFK.ToStringUrlParameters(withParents) + @"'" :
                                 @"&SenderFK=" +           SenderFK.ToString() + "'"))
                + (CreatedBy == null       ? @"" : @"&CreatedBy=" +   CreatedBy.ToString() + "'")
                + (CreatedOn == null       ? @"" : @"&CreatedOn=" +   CreatedOn.ToString() + "'")
                + (UpdatedBy == null       ? @"" : @"&UpdatedBy=" +   UpdatedBy.ToString() + "'")
                + (UpdatedOn == null       ? @"" : @"&UpdatedOn=" +   UpdatedOn.ToString() + "'")
                + @"&IsDeleted=" + IsDeleted.ToString() + "'"
                + @"&SysRowVersion=" + SysRowVersion.ToString() + "'"
                + (string.IsNullOrEmpty(SysRef) ? @"" : @"&SysRef=" + SysRef + @"'") 
                + (DateConfirmed == null       ? @"" : @"&DateConfirmed=" +   DateConfirmed.ToString() + "'")
                + (CustomerMandateFK == null   ? "" : 
                 (withParents ?  @"&CustomerMandateCustomerMandateFK=" +   CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + @"'" :
                                 @"&CustomerMandateFK=" +   CustomerMandateFK.ToString() + "'"))
                  + @"'";
        }

        /// <summary>
        /// Drops the question mark and every quote but keeps the ampersands, so EntryID 5 with
        /// defaults gives "&amp;EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0"; values are not
        /// URL-encoded.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace(@"'", "").Replace("'", "");
        }

        /// <summary>
        /// Returns null for a key below 1, else the cached row, else the first row of the lookup; a
        /// missing row yields null, which is not cached, so the query repeats on each read.
        /// </summary>
        [ForeignKey("WsElvedorApiFK")]
        [InverseProperty("WsElvedorAccountBalanceAllWsElvedorApiFKs")]
        public virtual WsElvedorApi WsElvedorApiWsElvedorApiFK { get { return WsElvedorApiFK < 1 ? null :  _WsElvedorApiWsElvedorApiFK != null ?  _WsElvedorApiWsElvedorApiFK :  (_WsElvedorApiWsElvedorApiFK = DTO.WsElvedorApi_X("SELECT * FROM tbWsElvedorApi WHERE EntryID = " + WsElvedorApiFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Same lazy pattern as the API parent, against tbCustomer by SenderFK.
        /// </summary>
        [InverseProperty("WsElvedorAccountBalanceAllSenderFKs")]
        [ForeignKey("SenderFK")]
        public virtual Customer CustomerSenderFK { get { return SenderFK < 1 ? null :  _CustomerSenderFK != null ?  _CustomerSenderFK :  (_CustomerSenderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + SenderFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Same pattern against tbCustomerMandate, but skipped only when the key is null.
        /// </summary>
        [InverseProperty("WsElvedorAccountBalanceAllCustomerMandateFKs")]
        [ForeignKey("CustomerMandateFK")] 
        public virtual CustomerMandate CustomerMandateCustomerMandateFK { get { return CustomerMandateFK == null ? null :  _CustomerMandateCustomerMandateFK != null ?  _CustomerMandateCustomerMandateFK :  (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// Not cached: each call queries again. sqlFilter is appended raw after the WHERE clause,
        /// so it must begin with something like " AND ..." or " ORDER BY ...". Task.FromResult
        /// means the query runs synchronously before the task is returned.
        /// </summary>
        public virtual async Task<ICollection<WsElvedorAccountBalanceAllTrans> > WsElvedorAccountBalanceAllTransWsElvedorAccountBalanceAllFKs(string sqlFilter = "")
        {
            return await Task.FromResult(DTO.WsElvedorAccountBalanceAllTrans_X(
                $@"
                    SELECT * FROM [tbWsElvedorAccountBalanceAllTrans] 
                    WHERE [WsElvedorAccountBalanceAllFK] = {EntryID}
            " + sqlFilter));
        }

        /// <summary>
        /// Static, so assigning SysDataSP changes the procedure for every instance and every later
        /// call; it can only be read inside this class.
        /// </summary>
        static string _SysDataSP = "WsElvedorAccountBalanceAll";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @" @Orderby = N'', @UserFilter = N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @"', @SessionID = N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"'"                + ", @SearchValue = N" + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""                + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @Orderby = N'', @UserFilter = N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @"', @SessionID = N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"'"                + ", @SearchValue = N" + MyCode.Utils.valNull(search) + ", @SearchTerm = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @Orderby = N'', @UserFilter = N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @"', @SessionID = N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"'"                + ", @SearchValue = N" + MyCode.Utils.valNull(search) + ", @SearchTerm1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @Orderby = N'', @UserFilter = N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @"', @SessionID = N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"'"                + ", @SearchValue = N" + MyCode.Utils.valNull(search) + ", @SearchTerm1 = -1, @SearchTerm2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @Orderby = N'', @UserFilter = N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @"', @SessionID = N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"'"                + ", @SearchValue = N" + MyCode.Utils.valNull(search) + ", @SearchTerm1 = 1, @SearchTerm3 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
} 
