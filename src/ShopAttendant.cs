/*
 * Maps one row of dbo.tbShopAttendant, turns it into several text forms and builds
 * stored-procedure calls for it. ToStringUrlParameters is the one serializer; ToString,
 * ToStringJson and ToStringUrl all call it and then rewrite its output with string replacements.
 * The chat user, shop location and rank parent properties each load their row through DTO on first
 * read and keep it in a private field. As a result, serializing with parents nests the parents'
 * output and can run queries. The static methods only return EXEC text built from SysDataSP plus
 * the current session's user and session values; running that text is left to the caller.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model: ShopAttendant.
    /// Table is: [dbo].[tbShopAttendant].
    /// </summary>
    [Table("tbShopAttendant", Schema = "dbo")]
    public partial class ShopAttendant
    {
        /// <summary>
        /// These back the parent properties and stay null until first read. FirstOrDefault yields
        /// null when no row matches, so the ?? re-runs the lookup on every later read of a missing
        /// parent.
        /// </summary>
        private ChatUser ChatUserAttendant2;
        private ShopLocation ShopLocationShopLocationFK2;
        private Rank RankRankFK2;

        public ShopAttendant()
        {
        }
        public string _ModelName { get { return "ShopAttendant"; } }

        public string _TableName { get { return "[dbo].[tbShopAttendant]"; } }

        /// <summary>
        /// The text ends at "FROM ", so the caller must append a table name such as _TableName.
        /// IsDeleted is computed as 1 when either the row's own flag is 1 or the tbUser row whose
        /// EntryID equals Attendant is flagged. An attendant whose user is deleted therefore reads
        /// as deleted.
        /// </summary>
        public string _SelectSQL { get { return "SELECT [EntryID],[Attendant],[ShopLocationFK],[RankFK],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],(CASE WHEN 1 IN ([IsDeleted],(SELECT [IsDeleted] FROM [tbUser] WHERE [EntryID] = [Attendant])) THEN CONVERT(BIT,1) ELSE CONVERT(BIT,0) END) AS [IsDeleted],[SysRowVersion],[SysRef] FROM "; } }

        /// <summary>
        /// Converts Model Row/Instance to 1-to-1 HTML Input Parameters as string.
        /// Similar to .ToStringJson() which is for Angular2+ applications.
        /// Also outputs IsDeleted and SysRef model fields. 
        /// </summary>
        public override string ToString()
        {
            // Serializes without parents, turns the bit.true/bit.false markers into 1/0 and then
            // deletes every "&". With EntryID 5 and Attendant 3 the output starts
            // "EntryID=5Attendant=3", so fields run together with no separator.
            return this.ToStringUrlParameters(false).Replace("bit.true", "1").Replace("bit.false", "0").Replace("&", "");
        }

        /// <summary>
        /// Converts Model Row/Instance to 1-to-1 JSON Object as string - for Angular2+ applications.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parent rows are loaded and nested. Each "&"
            // becomes a quote-comma-quote, "new Date" becomes '1970-01-01' and "key:" becomes
            // "Key:".
            return this.ToStringUrlParameters(withParents).Replace("bit.true", "1").Replace("bit.false", "0").Replace("new Date", "'1970-01-01'").Replace("key:", "Key:").Replace("&", @""",""");
        }

        /// <summary>
        /// Converts Model Row/Instance to 1-to-1 URL Parameters, and optionally tacks on any Parent Rows.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Output begins with "&" and every emitted field ends with "&". Int keys below 1 and
            // null nullables are left out, while IsDeleted, SysRowVersion and SysRef are always
            // written. Example: EntryID 5, Attendant 3, ShopLocationFK 2, RankFK null and the rest
            // empty gives
            // "&EntryID=5&Attendant=3&ShopLocationFK=2&IsDeleted=False&SysRowVersion=0&SysRef=&".
            // With withParents true, each key value is replaced by that parent's own
            // ToStringUrlParameters output, which triggers its lazy load.
            return "&"
            + (EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
            + (Attendant < 1 ? "" : withParents == false ? "Attendant=" + this.Attendant.ToString() + "&" : "Attendant=" + this.ChatUserAttendant.ToStringUrlParameters(withParents) + "&")
            + (ShopLocationFK < 1 ? "" : withParents == false ? "ShopLocationFK=" + this.ShopLocationFK.ToString() + "&" : "ShopLocationFK=" + this.ShopLocationShopLocationFK.ToStringUrlParameters(withParents) + "&")
            + (RankFK == null ? "" : withParents == false ? "RankFK=" + this.RankFK.ToString() + "&" : "RankFK=" + this.RankRankFK.ToStringUrlParameters(withParents) + "&")
            + (CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
            + (CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
            + (UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
            + (UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
            + ("IsDeleted=" + this.IsDeleted.ToString() + "&")
            + ("SysRowVersion=" + this.SysRowVersion.ToString() + "&")
            + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : "SysRef=" + this.SysRef + "&")
            + @"";
        }

        /// <summary>
        /// Converts Model Row/Instance to 1-to-1 HTML Input Parameters as string.
        /// Similar to .ToStringJson() which is for Angular2+ applications.
        /// </summary>
        public string ToStringUrl()
        {
            // Yields the same text as ToString, except that any bit.true/bit.false markers are
            // left unchanged.
            return this.ToStringUrlParameters(false).Replace("&EntryID=", "EntryID=").Replace("&", "");
        }

        /// Parents :: M-1
        [InverseProperty("ShopAttendantAttendants")]
        [ForeignKey("Attendant")]
        public virtual ChatUser ChatUserAttendant { get { return this.Attendant < 1 ? null : ChatUserAttendant2 ?? (ChatUserAttendant2 = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + Attendant.ToString()).FirstOrDefault()); } }

        /// Parents :: M-1
        [ForeignKey("ShopLocationFK")]
        [InverseProperty("ShopAttendantShopLocationFKs")]
        public virtual ShopLocation ShopLocationShopLocationFK { get { return this.ShopLocationFK < 1 ? null : ShopLocationShopLocationFK2 ?? (ShopLocationShopLocationFK2 = DTO.ShopLocation_X("SELECT * FROM tbShopLocation WHERE EntryID=" + ShopLocationFK.ToString()).FirstOrDefault()); } }

        /// Parents :: M-1
        [InverseProperty("ShopAttendantRankFKs")]
        [ForeignKey("RankFK")]
        public virtual Rank RankRankFK { get { return this.RankFK == null ? null : RankRankFK2 ?? (RankRankFK2 = DTO.Rank_X("SELECT * FROM tbRank WHERE EntryID=" + RankFK.ToString()).FirstOrDefault()); } }


        public static string SysDataSP { private get; set; } = "spSET_tbShopAttendantEXT ";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
            "EXEC " + SysDataSP
            + " @id=0, @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
            + ", @search=" + Utils.valNull(search)
            + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get FIRST Row from (ALL) SEARCH Results 
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // This matches ALL except that @pageNo is fixed at -2 and the row id is sent in
            // @pageSize. RowLast, RowPrevious and RowNext differ from it only by the codes -3, -4
            // and -5.
            return "EXEC " + ShopAttendant.SysDataSP + " @id=0, @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=-2, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get LAST Row from (ALL) SEARCH Results 
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Uses code -3, with the id in @pageSize.
            return "EXEC " + ShopAttendant.SysDataSP + " @id=0, @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=-3, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get PREVIOUS Row from (ALL) SEARCH Results 
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Uses code -4, with the id in @pageSize.
            return "EXEC " + ShopAttendant.SysDataSP + " @id=0, @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=-4, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get NEXT Row from (ALL) SEARCH Results 
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Uses code -5, with the id in @pageSize.
            return "EXEC " + ShopAttendant.SysDataSP + " @id=0, @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=-5, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int Attendant { get; set; }
        /// <summary>
        /// CreatedBy and the other audit fields are written out only when not null.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 is omitted from serialized output, as it is for every int key here.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// When read through _SelectSQL, this also turns true if the linked user is deleted. It is
        /// always serialized, as "True" or "False".
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Null means no rank: RankRankFK returns null and the field is not serialized.
        /// </summary>
        public int? RankFK { get; set; }
        /// <summary>
        /// This is non-nullable, so 0 stands for "no location": the parent property returns null
        /// and the field is skipped.
        /// </summary>
        public int ShopLocationFK { get; set; }
        /// <summary>
        /// An empty or null value is still written, as "SysRef=".
        /// </summary>
        public string SysRef { get; set; }
        /// <summary>
        /// Always serialized, even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
