/*
 * Models one prepaid parking recharge row: an amount tied to a prepaid parking record and a bill
 * detail row, plus audit fields. ToStringUrlParameters builds a bracketed key=value form, and the
 * other string methods rewrite that form into URL, JSON-like or plain text. The two parent
 * properties load their rows on demand through DTO queries and cache them in private fields.
 * Static methods, and the search class at the end, return exec command text for the procedure
 * named by SysDataSP, filled with the user and session ids from the session; callers run that
 * text.
 */
using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbPrepaidParkingRecharge", Schema = "dbo")]
    public class PrepaidParkingRecharge
    {

        /// <summary>
        /// tbPrepaidParkingRecharge
        /// </summary>
        public PrepaidParkingRecharge()
        {
        }

   
        public string _ModelName
        {
            get
            {
                return "PrepaidParkingRecharge";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbPrepaidParkingRecharge";
            }
        }

        /// <summary>
        /// The column list follows the order of the properties declared below, so a column added to
        /// the model needs to be added here as well.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT EntryID,PrepaidParkingFK,RechargeAmount,BillDetailsFK,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef FROM tbPrepaidParkingRecharge ";
            }
        }


        /// <summary>
        /// Takes the form without parents, encodes the brackets and drops every ampersand. With
        /// only EntryID=5 and RechargeAmount=10 set, it gives
        /// "%5BEntryID=5RechargeAmount=10IsDeleted=FalseSysRowVersion=0%5D".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("[", "%5B").Replace("]", "%5D").Replace("&", "");
        }


        /// <summary>
        /// Includes parents by default. Brackets are encoded first, so that an empty nested block
        /// ("%5B%5D") can then be matched and turned into null. After that, ampersands become ","
        /// and equals signs become ":", with quotes on each side.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("[", "%5B").Replace("]", "%5D").Replace("%5B%5D", "null").Replace("&", "\",\"").Replace("=", "\":\"");
        }


        /// <summary>
        /// Output looks like "[k=v&amp;k=v&amp;]". A field is left out when it holds its default:
        /// ints below 1, a zero amount, null nullables, or a null or empty SysRef. IsDeleted and
        /// SysRowVersion are always written. With withParents set, each foreign key is replaced by
        /// the parent's own bracketed output, built with the same flag, which reads the lazy parent
        /// properties and may query the database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "[" +

                (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +

                (PrepaidParkingFK < 1 ? "" :
                withParents ? "PrepaidParkingPrepaidParkingFK=[" + (PrepaidParkingPrepaidParkingFK).ToStringUrlParameters(withParents) + "]&" :
                "PrepaidParkingFK=" + PrepaidParkingFK + "&") +

                (RechargeAmount == 0 ? "" : "RechargeAmount=" + RechargeAmount + "&") +

                (BillDetailsFK < 1 ? "" :
                withParents ? "BillDetailsBillDetailsFK=[" + (BillDetailsBillDetailsFK).ToStringUrlParameters(withParents) + "]&" :
                "BillDetailsFK=" + BillDetailsFK + "&") +

                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") +

                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") +

                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") +

                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") +

                "IsDeleted=" + IsDeleted + "&" +

                "SysRowVersion=" + SysRowVersion + "&" +

                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "]";
        }



        /// <summary>
        /// tbPrepaidParkingRecharge
        /// </summary>		
        public string ToStringUrl()
        {
            // Uses the default withParents=false, so parents appear only as their key numbers, and
            // the text has no brackets or ampersands.
            return (ToStringUrlParameters()).Replace("[", "").Replace("]", "").Replace("&", "");
        }


        /// <summary>
        /// Values below 1 count as unset: both the serializers and the parent loaders skip them.
        /// </summary>
        public System.Int32 EntryID { get; set; }
        public System.Int32 PrepaidParkingFK { get; set; }
        /// <summary>
        /// Zero is left out of the serialized forms just like an unset value.
        /// </summary>
        public System.Decimal RechargeAmount { get; set; }
        public System.Int32 BillDetailsFK { get; set; }
        public System.Int32? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public System.Int32? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        public System.Boolean IsDeleted { get; set; }

        /// <summary>
        /// Written by ToStringUrlParameters even when it is 0.
        /// </summary>
        public virtual System.Int64 SysRowVersion { get; set; }
        public virtual System.String SysRef { get; set; }

        /// <summary>
        /// Returns null when PrepaidParkingFK is below 1. Otherwise the first read takes the first
        /// row returned by DTO.PrepaidParking_X and stores it. Later reads return that stored row
        /// even if PrepaidParkingFK has changed since, while a null result is not kept, so the
        /// query runs again on the next read.
        /// </summary>
        [ForeignKey("PrepaidParkingFK"), InverseProperty("PrepaidParkingRechargePrepaidParkingFKs")]
        public virtual PrepaidParking PrepaidParkingPrepaidParkingFK
        {
            get
            {
                return PrepaidParkingFK < 1 ? null : _PrepaidParkingPrepaidParkingFK == null ? _PrepaidParkingPrepaidParkingFK = DTO.PrepaidParking_X("SELECT * FROM tbPrepaidParking WHERE EntryID=" + PrepaidParkingFK).FirstOrDefault() : _PrepaidParkingPrepaidParkingFK;
            }
        }
        /// <summary>
        /// Cache for the parent property above; it is filled only by that getter.
        /// </summary>
        private PrepaidParking _PrepaidParkingPrepaidParkingFK;


        /// <summary>
        /// Same lazy pattern as the prepaid parking parent, looking up tbBillDetails by
        /// BillDetailsFK.
        /// </summary>
        [ForeignKey("BillDetailsFK"), InverseProperty("PrepaidParkingRechargeBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                return BillDetailsFK < 1 ? null : _BillDetailsBillDetailsFK == null ? _BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK).FirstOrDefault() : _BillDetailsBillDetailsFK;
            }
        }
        private BillDetails _BillDetailsBillDetailsFK;


      /// <summary>
      /// Static, so one value is shared by every caller of the static builders below; it can only
      /// be set from outside, not read.
      /// </summary>
      public static string SysDataSP { private get; set; } = "SysData_X";
      public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
      {

          return "exec " + SysDataSP + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@search=" + MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      public static string RowFirst(int id, string search = "")
      {
          return "exec " + SysDataSP + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@search=" + MyCode.Utils.valNull(search) + ",@pageNo=-20002,@PagingRowCurrent=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }
      public static string RowLast(int id, string search = "")
      {
          return "exec " + SysDataSP + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@search=" + MyCode.Utils.valNull(search) + ",@pageNo=-20003,@PagingRowCurrent=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }
      public static string RowPrevious(int id, string search = "")
      {
          return "exec " + SysDataSP + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@search=" + MyCode.Utils.valNull(search) + ",@pageNo=-20004,@PagingRowCurrent=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }
      public static string RowNext(int id, string search = "")
      {
          return "exec " + SysDataSP + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@search=" + MyCode.Utils.valNull(search) + ",@pageNo=-20005,@PagingRowCurrent=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }
   }

    /// <summary>
    /// MVC model binding will not set SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PrepaidParkingRecharge_Search
    {

        /// <summary>
        /// Each _1 and _2 field is sent as its own procedure parameter of the same name when it is
        /// not null.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? PrepaidParkingFK_1 { get; set; }
        public decimal? RechargeAmount_1 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PrepaidParkingFK_2 { get; set; }
        public decimal? RechargeAmount_2 { get; set; }
        public int? BillDetailsFK_2 { get; set; }

        public PrepaidParkingRecharge_Search()
        {
        }

        /// <summary>
        /// Per instance, and separate from the static setting on the entity class.
        /// </summary>
        public string SysDataSP { private get; set; } = "SysData_X";
        /// <summary>
        /// Always sends the user and session parameters. It then adds a parameter for each non-null
        /// field in a fixed order: EntryID, PrepaidParkingFK, RechargeAmount, BillDetailsFK.
        /// Amounts use invariant culture, so 12.5 is sent as "12.5" in every locale.
        /// </summary>
        public string Search()
        {
            return "exec " + SysDataSP + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
            "@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
            (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (PrepaidParkingFK_1 == null ? "" : ",@PrepaidParkingFK_1=" + MyCode.Utils.valNull(PrepaidParkingFK_1.ToString(), true)) +
            (PrepaidParkingFK_2 == null ? "" : ",@PrepaidParkingFK_2=" + MyCode.Utils.valNull(PrepaidParkingFK_2.ToString(), true)) +
            (RechargeAmount_1 == null ? "" : ",@RechargeAmount_1=" + MyCode.Utils.valNull(RechargeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (RechargeAmount_2 == null ? "" : ",@RechargeAmount_2=" + MyCode.Utils.valNull(RechargeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (BillDetailsFK_1 == null ? "" : ",@BillDetailsFK_1=" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)) +
            (BillDetailsFK_2 == null ? "" : ",@BillDetailsFK_2=" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true));


        }
        }


}
