/*
 * Models one top-up transaction detail row and serialises it the same way as the other models:
 * ToStringUrlParameters builds a single field string, and ToString, ToStringJson and ToStringUrl
 * rewrite it with ordered Replace calls. Four parent properties resolve the transaction, product,
 * principal and client records through DTO calls and cache each per instance; the serialisers
 * reach them only when parents are requested. The static builders combine the shared SysDataSP
 * with the session's user and session values and either paging values or a row id, so session
 * state must exist before they are called.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Data.SqlClient;
    using System.ComponentModel.DataAnnotations.Schema;
    using MyCode;

    /// <summary>
    /// Represents database table [dbo].[tbTopUpGloTransDetails]
    /// </summary>    
    [Table("tbTopUpGloTransDetails", Schema = "dbo")]
    public class TopUpGloTransDetails
    {
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[EntryID]
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[TopUpGloTransFK]
        /// </summary>
        public int TopUpGloTransFK { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[TopupGloProductFK]
        /// </summary>
        public int TopupGloProductFK { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[TopupGloPrincipalFK]
        /// </summary>
        public int TopupGloPrincipalFK { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[Response]
        /// </summary>
        public string Response { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[CreatedBy]
        /// </summary>
        public int? CreatedBy { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[CreatedOn]
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[UpdatedBy]
        /// </summary>
        public int? UpdatedBy { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[UpdatedOn]
        /// </summary>
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[IsDeleted]
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[SysRowVersion]
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[SysRef]
        /// </summary>
        public string SysRef { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[TopUpGloClientFK]
        /// </summary>
        public int? TopUpGloClientFK { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[Amount]
        /// </summary>
        public decimal? Amount { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[ErsReference]
        /// </summary>
        public string ErsReference { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[ResultCode]
        /// </summary>
        public string ResultCode { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[ResultDescription]
        /// </summary>
        public string ResultDescription { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[SenderAccountBalance]
        /// </summary>
        public decimal? SenderAccountBalance { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[status]
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[Msisdn]
        /// </summary>
        public string Msisdn { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[ProductDetailsSerialKey]
        /// </summary>
        public string ProductDetailsSerialKey { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[ProductDetailsExpiryDate]
        /// </summary>
        public DateTime? ProductDetailsExpiryDate { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[CustomDataUserID]
        /// </summary>
        public int CustomDataUserID { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[CustomDataUserName]
        /// </summary>
        public string CustomDataUserName { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[CustomDataWalletAmt]
        /// </summary>
        public decimal? CustomDataWalletAmt { get; set; }
        /// <summary>
        /// Represents field [tbTopUpGloTransDetails].[CustomDataPlainTextPassword]
        /// </summary>
        public string CustomDataPlainTextPassword { get; set; }
        /// <summary>
        /// Static and shared by all instances and by the five builders; it is seeded from a
        /// different key than the unsubscribe model, so each model type carries its own procedure
        /// name.
        /// </summary>
        private static string sysDataSP = global::A.OTWB.B(201468);
        /// <summary>
        /// Stored procedure used to read records.
        /// </summary>
        public static string SysDataSP
        {
            // The getter is private, so outside code can set the procedure name but never read it.
            private get
            {
                return sysDataSP;
            }
            set
            {
                // Because the field is static, an assignment here changes every later ALL and Row
                // call for this type across the process, not just for one record.
                sysDataSP = value;
            }
        }
        /// <summary>
        /// Get name of table.
        /// </summary>
        public string _ModelName
        {
            get
            {
                // Fixed key read on every access; no state is kept and no field value affects the
                // result.
                return global::A.OTWB.B(200887);
            }
        }
        /// <summary>
        /// Get name of table.
        /// </summary>
        public string _TableName
        {
            get
            {
                // Same pattern as _ModelName with its own key.
                return global::A.OTWB.B(200928);
            }
        }
        /// <summary>
        /// Get SQL for read records.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                // Fixed text that does not depend on the record, the session or any paging value,
                // unlike the static builders below.
                return global::A.OTWB.B(200973);
            }
        }
        /// <summary>
        /// Get JSON representation of record (without parents).
        /// </summary>
        public override string ToString()
        {
            // Uses the no-parents form, so none of the four parent fetches runs. The final Replace
            // deletes every separator fragment, including any inside free-text values such as
            // Response or ResultDescription, because they are inserted as they are.
            return ToStringUrlParameters(false)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Get JSON representation of record (with or without parents).
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so a record with all four keys set can run four parent
            // fetches, plus any that the parents' own serialisers trigger. Each Replace works on
            // the previous result, so the order of the five pairs matters, and unlike ToString the
            // separator fragment is kept.
            return ToStringUrlParameters(withParents)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900))
                .Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604))
                .Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        /// <summary>
        /// Get URL parameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes the base audit fields, then the client key and the result fields, between an
            // opening and a closing fragment. The four CustomData fields are never written, so no
            // string form carries CustomDataPlainTextPassword or CustomDataWalletAmt.
            // TopUpGloClientFK is tested with HasValue rather than < 1: a client key of 0 is
            // written as 0 and, with parents, triggers a fetch for id 0, while the other three
            // keys at 0 are left out. Empty strings and nulls write placeholder fragments. Amount,
            // SenderAccountBalance and dates use current-culture ToString.
            return string.Concat(global::A.OTWB.B(8419),
            (EntryID < 1 ? global::A.OTWB.B(15109) : (global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461))),
            (TopUpGloTransFK < 1 ? "" : (withParents ? (global::A.OTWB.B(201097) + TopupGloTransTopUpGloTransFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(201056) + TopUpGloTransFK.ToString() + global::A.OTWB.B(6461)))),
            (TopupGloProductFK < 1 ? "" : (withParents ? (global::A.OTWB.B(201183) + TopupGloProductTopupGloProductFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(201138) + TopupGloProductFK.ToString() + global::A.OTWB.B(6461)))),
            (TopupGloPrincipalFK < 1 ? "" : (withParents ? (global::A.OTWB.B(201277) + TopupGloPrincipalTopupGloPrincipalFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(201228) + TopupGloPrincipalFK.ToString() + global::A.OTWB.B(6461)))),
            (string.IsNullOrEmpty(Response) ? global::A.OTWB.B(201353) : (global::A.OTWB.B(201326) + Response + global::A.OTWB.B(6461))),
            (!CreatedBy.HasValue ? global::A.OTWB.B(15897) : (global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461))),
            (!CreatedOn.HasValue ? global::A.OTWB.B(15957) : (global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461))),
            (!UpdatedBy.HasValue ? global::A.OTWB.B(16017) : (global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461))),
            (!UpdatedOn.HasValue ? global::A.OTWB.B(16077) : (global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461))),
            global::A.OTWB.B(16108),
            IsDeleted.ToString(),
            global::A.OTWB.B(16137),
            SysRowVersion.ToString(),
            global::A.OTWB.B(6461),
            (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : (global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461))),
            (!TopUpGloClientFK.HasValue ? "" : (withParents ? (global::A.OTWB.B(201425) + TopupGloClientTopUpGloClientFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(201382) + TopUpGloClientFK.ToString() + global::A.OTWB.B(6461)))),
            (!Amount.HasValue ? global::A.OTWB.B(26584) : (global::A.OTWB.B(26561) + Amount.ToString() + global::A.OTWB.B(6461))),
            (string.IsNullOrEmpty(ErsReference) ? global::A.OTWB.B(198643) : (global::A.OTWB.B(198608) + ErsReference + global::A.OTWB.B(6461))),
            (string.IsNullOrEmpty(ResultCode) ? global::A.OTWB.B(198711) : (global::A.OTWB.B(198680) + ResultCode + global::A.OTWB.B(6461))),
            (string.IsNullOrEmpty(ResultDescription) ? global::A.OTWB.B(198789) : (global::A.OTWB.B(198744) + ResultDescription + global::A.OTWB.B(6461))),
            (!SenderAccountBalance.HasValue ? global::A.OTWB.B(198991) : (global::A.OTWB.B(198940) + SenderAccountBalance.ToString() + global::A.OTWB.B(6461))),
            (string.IsNullOrEmpty(status) ? global::A.OTWB.B(199067) : (global::A.OTWB.B(199044) + status + global::A.OTWB.B(6461))),
            (string.IsNullOrEmpty(Msisdn) ? global::A.OTWB.B(199115) : (global::A.OTWB.B(199092) + Msisdn + global::A.OTWB.B(6461))),
            (string.IsNullOrEmpty(ProductDetailsSerialKey) ? global::A.OTWB.B(199197) : (global::A.OTWB.B(199140) + ProductDetailsSerialKey + global::A.OTWB.B(6461))),
            (!ProductDetailsExpiryDate.HasValue ? global::A.OTWB.B(199315) : (global::A.OTWB.B(199256) + ProductDetailsExpiryDate.ToString() + global::A.OTWB.B(6461))),
            global::A.OTWB.B(16224)
            );
        }
        /// <summary>
        /// Get URL string
        /// </summary>
        public string ToStringUrl()
        {
            // Strips the opening and closing fragments and every separator from the no-parents
            // form; a value containing any of those fragments loses it too, because Replace
            // removes all matches.
            return ToStringUrlParameters(false)
                .Replace(global::A.OTWB.B(8419), "")
                .Replace(global::A.OTWB.B(16224), "")
                .Replace(global::A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Represents foreign key field [tbTopUpGloTransDetails].[TopUpGloTransFK]
        /// </summary>
        [InverseProperty("TopUpGloTransDetailsTopUpGloTransFKs"), ForeignKey("TopUpGloTransFK")]
        public virtual TopupGloTrans TopupGloTransTopUpGloTransFK
        {
            get
            {
                // A key below 1 returns null without a fetch; otherwise the cached transaction is
                // returned, or TopupGloTrans_X is called with a fragment plus the key and its
                // first row is stored. An empty result is not cached, so every later read calls
                // again.
                return TopUpGloTransFK < 1 ? null :
                    _TopupGloTransTopUpGloTransFK ?? (_TopupGloTransTopUpGloTransFK =
                    DTO.TopupGloTrans_X(global::A.OTWB.B(199376) + TopUpGloTransFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Per-instance cache for the transaction parent; nothing clears it when TopUpGloTransFK is
        /// reassigned, so a record whose key changes after the first read keeps the earlier parent.
        /// </summary>
        private TopupGloTrans _TopupGloTransTopUpGloTransFK;
        /// <summary>
        /// Represents foreign key field [tbTopUpGloTransDetails].[TopupGloProductFK]
        /// </summary>
        [ForeignKey("TopupGloProductFK"), InverseProperty("TopUpGloTransDetailsTopupGloProductFKs")]
        public virtual TopupGloProduct TopupGloProductTopupGloProductFK
        {
            get
            {
                // Same lazy rule for the product: a key below 1 gives null, otherwise
                // TopupGloProduct_X by key, caching only a found record.
                return TopupGloProductFK < 1 ? null :
                    _TopupGloProductTopupGloProductFK ?? (_TopupGloProductTopupGloProductFK =
                    DTO.TopupGloProduct_X(global::A.OTWB.B(189964) + TopupGloProductFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Per-instance product cache, with the same reassignment rule as the transaction cache.
        /// </summary>
        private TopupGloProduct _TopupGloProductTopupGloProductFK;
        /// <summary>
        /// Represents foreign key field [tbTopUpGloTransDetails].[TopupGloPrincipalFK]
        /// </summary>
        [InverseProperty("TopUpGloTransDetailsTopupGloPrincipalFKs"), ForeignKey("TopupGloPrincipalFK")]
        public virtual TopupGloPrincipal TopupGloPrincipalTopupGloPrincipalFK
        {
            get
            {
                // Same lazy rule for the principal: a key below 1 gives null, otherwise
                // TopupGloPrincipal_X by key, and a missing record is fetched again on the next
                // read.
                return TopupGloPrincipalFK < 1 ? null :
                    _TopupGloPrincipalTopupGloPrincipalFK ?? (_TopupGloPrincipalTopupGloPrincipalFK =
                    DTO.TopupGloPrincipal_X(global::A.OTWB.B(189903) + TopupGloPrincipalFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Per-instance principal cache; it outlives any later change to TopupGloPrincipalFK.
        /// </summary>
        private TopupGloPrincipal _TopupGloPrincipalTopupGloPrincipalFK;
        /// <summary>
        /// Represents foreign key field [tbTopUpGloTransDetails].[TopUpGloClientFK]
        /// </summary>
        [ForeignKey("TopUpGloClientFK"), InverseProperty("TopUpGloTransDetailsTopUpGloClientFKs")]
        public virtual TopupGloClient TopupGloClientTopUpGloClientFK
        {
            get
            {
                // Only null returns null here; any stored value, including 0 or a negative number,
                // is passed to TopupGloClient_X, and an empty result is not cached, so every read
                // with such a key calls again.
                return !TopUpGloClientFK.HasValue ? null :
                    _TopupGloClientTopUpGloClientFK ?? (_TopupGloClientTopUpGloClientFK =
                    DTO.TopupGloClient_X(global::A.OTWB.B(190121) + TopUpGloClientFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Per-instance client cache; like the others it is not reset when TopUpGloClientFK
        /// changes.
        /// </summary>
        private TopupGloClient _TopupGloClientTopUpGloClientFK;
        /// <summary>
        /// Get SQL string for all records (FormPaging.aspx)
        /// Security checks included.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Joins the opening fragment, the current SysDataSP, the session's user and session
            // values (each read with B(1525) as the second argument), the search text through
            // valNull, and the page values. pageNo and pageSize use InvariantCulture and are not
            // checked, so pageNo 0 or pageSize 0 is sent as written; the defaults give page 1,
            // size 25.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get SQL string for first record (DetailsPaging.aspx and RowFirst.aspx)
        /// Security checks included.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Shares ALL's prefix up to the search value, then appends a single fragment plus the
            // invariantly formatted id instead of paging values.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get SQL string for last record (DetailsPaging.aspx and RowLast.aspx)
        /// Security checks included.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in the fragment before the id, so the four Row builders
            // must keep an identical prefix if one is changed.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get SQL string for previous record (DetailsPaging.aspx and RowPrevious.aspx)
        /// Security checks included.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Same shape again with its own fragment; the id is not range-checked, so 0 or a
            // negative id is placed in the string unchanged.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get SQL string for next record (DetailsPaging.aspx and RowNext.aspx)
        /// Security checks included.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Like the other builders it reads SysDataSP at call time, so the last value assigned
            // through the setter is the procedure name used.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
