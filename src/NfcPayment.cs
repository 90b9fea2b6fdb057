/*
 * Maps one row of dbo.tbNfcPayment, a transfer of Amount from PayingCardFK to ReceivingCardFK with
 * optional device, location, fee and collection links. It turns the row into key/value text and
 * builds EXEC statements for the procedure named by the static SysDataSP. Each foreign key has a
 * navigation property that queries its row through DTO on first read and keeps it in a private
 * field. ToStringUrlParameters(withParents: true) reads those properties, so ToStringJson, whose
 * withParents defaults to true, can hit the database while ToString and ToStringUrl do not. Linked
 * SMS payments are loaded with a filter built from EntryID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;


namespace  ErpWeb.Services.Models
{


    [Table("tbNfcPayment", Schema = "dbo")]
    public  partial class NfcPayment
    { 


     #region "[-Body-]"



        #region "Variables"
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _PayingCardFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ReceivingCardFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _UserDeviceFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _TransDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Ref;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EncryptedCardPIN;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GoogleStreetName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _Lat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _Lng;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _Fee;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _NfcCollectionFK;
        

        #endregion



        #region "Declaration"
        

            #region "General"
            private static string MySqlSP = "NfcPayments_X";
            #endregion
            

        #endregion


        #region "General Methods"

            public string _ModelName { get { return "NfcPayment"; } }
            public string _TableName { get { return "tbNfcPayment"; } }
            public string _SelectSQL { get { return "Select * from dbo.tbNfcPayment"; } }

            /// <summary>
            /// Uses withParents false, so foreign keys print as plain ids and nothing is loaded
            /// from the database.
            /// </summary>
            public override string ToString()
            {
                return ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace("?", "");
            }

            /// <summary>
            /// Because withParents defaults to true, each set foreign key is expanded through its
            /// navigation property. That may run one query per card, device and collection the
            /// first time each is read.
            /// </summary>
            public string ToStringJson(bool withParents=true)
            {
                return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("\\", "");
            }

            /// <summary>
            /// Scalar fields always keep their key even when the value is blank. EntryID or Amount
            /// of zero prints as 0. The four foreign keys behave differently: PayingCardFK or
            /// ReceivingCardFK below 1, or a null UserDeviceFK or NfcCollectionFK, drops the whole
            /// key. For example, PayingCardFK 12 and ReceivingCardFK 0 with withParents false give
            /// PayingCardFK=12&amp; and no ReceivingCardFK entry.
            /// </summary>
            public string ToStringUrlParameters(bool withParents=false)
            {
                // With withParents true, the related entity's own ToStringUrlParameters text is
                // embedded after the key. If no matching row exists, the navigation property
                // returns null and that call throws NullReferenceException. Amount, Lat, Lng, Fee
                // and the dates are formatted with the current culture.
                return "?EntryID=" + (this.EntryID<1? "0&" : this.EntryID.ToString()+"&")+ "Amount=" + (this.Amount== 0M ? "0&" : this.Amount.ToString()+"&")+ (this.PayingCardFK<1? "" : withParents? "PayingCardFK="+this.NfcCardPayingCardFK.ToStringUrlParameters(withParents) + "&" : "PayingCardFK="+this.PayingCardFK.ToString()+"&" )+ (this.ReceivingCardFK<1? "" : withParents? "ReceivingCardFK="+this.NfcCardReceivingCardFK.ToStringUrlParameters(withParents) + "&" : "ReceivingCardFK="+this.ReceivingCardFK.ToString()+"&" )+ (this.UserDeviceFK==null? "" : withParents? "UserDeviceFK="+this.UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + "&" : "UserDeviceFK="+this.UserDeviceFK.ToString()+"&" )+ "TransDate=" + this.TransDate.ToString()+"&"+ "Ref=" + (string.IsNullOrEmpty(this.Ref)? "" : this.Ref)+"&"+ "EncryptedCardPIN=" + (string.IsNullOrEmpty(this.EncryptedCardPIN)? "" : this.EncryptedCardPIN)+"&"+ "GoogleStreetName=" + (string.IsNullOrEmpty(this.GoogleStreetName)? "" : this.GoogleStreetName)+"&"+ "Lat=" + (this.Lat==null? "" : this.Lat.ToString())+"&"+ "Lng=" + (this.Lng==null? "" : this.Lng.ToString())+"&"+ "Fee=" + (this.Fee==null? "" : this.Fee.ToString())+"&"+ "CreatedBy=" + (this.CreatedBy==null? "" : this.CreatedBy.ToString())+"&"+ "CreatedOn=" + (this.CreatedOn==null? "" : this.CreatedOn.ToString())+"&"+ "UpdatedBy=" + (this.UpdatedBy==null? "" : this.UpdatedBy.ToString())+"&"+ "UpdatedOn=" + (this.UpdatedOn==null? "" : this.UpdatedOn.ToString())+"&"+ "IsDeleted=" + this.IsDeleted.ToString()+"&"+ "SysRowVersion=" + this.SysRowVersion.ToString()+"&"+ "SysRef=" + (string.IsNullOrEmpty(this.SysRef)? "" : this.SysRef)+"&"+ "Notes=" + (string.IsNullOrEmpty(this.Notes)? "" : this.Notes)+"&"+ (this.NfcCollectionFK==null? "" : withParents? "NfcCollectionFK="+this.NfcCollectionNfcCollectionFK.ToStringUrlParameters(withParents) + "&" : "NfcCollectionFK="+this.NfcCollectionFK.ToString()+"&" )+ "Url=";
            }

            /// <summary>
            /// Removes the ?, the Url= marker and every &amp;, leaving the key=value pairs joined
            /// with no separator.
            /// </summary>
            public string ToStringUrl()
            {
                return ToStringUrlParameters().Replace("?", "").Replace("Url=", "").Replace("&", "");
            }

        #endregion

            #region "ForeignKeys"

            /// <summary>
            /// Loads SMS payments whose NfcPaymentFK equals this EntryID. Any caller filter is
            /// appended after the WHERE clause, so it must start with a connector such as AND.
            /// </summary>
            public virtual async Task<ICollection<SmsPayment>> SmsPaymentNfcPaymentFKs(string sqlFilter="" ) 
            {
                return DTO.SmsPayment_X(sqlFilter=" Where NfcPaymentFK="+this.EntryID.ToString() +sqlFilter);
            }

            /// <summary>
            /// Cache for NfcCardPayingCardFK. It is filled on first successful read and is not
            /// cleared if PayingCardFK changes afterwards.
            /// </summary>
            private NfcCard _NfcCardPayingCardFK;
            [ForeignKey("PayingCardFK")]
            [InverseProperty("NfcPaymentPayingCardFKs")]
            public virtual NfcCard NfcCardPayingCardFK
            {
                get {
                    // An id below 1 means no card, so nothing is queried.
                    if(this.PayingCardFK<1) return null;
                    // Queries only while the cache is null. If no row matches, FirstOrDefault
                    // yields null, nothing is cached, and the next read queries again.
                    return _NfcCardPayingCardFK==null ? _NfcCardPayingCardFK=DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE EntryId="+this.PayingCardFK.ToString()).FirstOrDefault():_NfcCardPayingCardFK;
                }
            }
            /// <summary>
            /// Cache for NfcCardReceivingCardFK. Like the paying card cache, it is kept even if
            /// ReceivingCardFK later changes.
            /// </summary>
            private NfcCard _NfcCardReceivingCardFK;
            [ForeignKey("ReceivingCardFK")]
            [InverseProperty("NfcPaymentReceivingCardFKs")]
            public virtual NfcCard NfcCardReceivingCardFK
            {
                get {
                    // An id below 1 means no card, so nothing is queried.
                    if(this.ReceivingCardFK<1) return null;
                    // Loads the receiving card once and caches it. A missing row leaves the cache
                    // null, so later reads query again.
                    return _NfcCardReceivingCardFK==null ? _NfcCardReceivingCardFK=DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE EntryId="+this.ReceivingCardFK.ToString()).FirstOrDefault():_NfcCardReceivingCardFK;
                }
            }
            /// <summary>
            /// Cache for UserDeviceUserDeviceFK. It is filled only when UserDeviceFK has a value
            /// and the row exists.
            /// </summary>
            private UserDevice _UserDeviceUserDeviceFK;
            [ForeignKey("UserDeviceFK")]
            [InverseProperty("NfcPaymentUserDeviceFKs")]
            public virtual UserDevice UserDeviceUserDeviceFK
            {
                get {
                    // A null UserDeviceFK means no device. Unlike the card keys, a value of 0 or
                    // below still triggers a query.
                    if(this.UserDeviceFK==null) return null;
                    // Loads the device row on first read and keeps it. If no row matches, later
                    // reads query again.
                    return _UserDeviceUserDeviceFK==null ? _UserDeviceUserDeviceFK=DTO.UserDevice_X("SELECT * FROM tbUserDevice WHERE EntryId="+this.UserDeviceFK.ToString()).FirstOrDefault():_UserDeviceUserDeviceFK;
                }
            }
            /// <summary>
            /// Cache for NfcCollectionNfcCollectionFK. It is not reset when NfcCollectionFK
            /// changes.
            /// </summary>
            private NfcCollection _NfcCollectionNfcCollectionFK;
            [ForeignKey("NfcCollectionFK")]
            [InverseProperty("NfcPaymentNfcCollectionFKs")]
            public virtual NfcCollection NfcCollectionNfcCollectionFK
            {
                get {
                    // Only null counts as no collection. Any numeric id is queried.
                    if(this.NfcCollectionFK==null) return null;
                    // Loads the collection on first read and caches it. A missing row leaves the
                    // cache null.
                    return _NfcCollectionNfcCollectionFK==null ? _NfcCollectionNfcCollectionFK=DTO.NfcCollection_X("SELECT * FROM tbNfcCollection WHERE EntryId="+this.NfcCollectionFK.ToString()).FirstOrDefault():_NfcCollectionNfcCollectionFK;
                }
            }

        #endregion

        #region "[-SP Methods-]" 

        public static string ALL(string search = "" , int pageNo = 1, int pageSize = 25)
        {
            return "EXEC dbo." + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchParams="+Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowFirst(int id , string search = "")
        {
            return "EXEC dbo." + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchParams="+Utils.valNull(search) + ",@PageNo=1, @PageSize=1, @MasterEntryID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id , string search = "")
        {
            return "EXEC dbo." + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchParams="+Utils.valNull(search) + ",@PageNo=-1, @PageSize=1, @MasterEntryID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id , string search = "")
        {
            return "EXEC dbo." + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchParams="+Utils.valNull(search) + ",@PageNo=-2, @PageSize=1, @MasterEntryID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id , string search = "")
        {
            return "EXEC dbo." + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchParams="+Utils.valNull(search) + ",@PageNo=-3, @PageSize=1, @MasterEntryID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        #endregion




     #endregion


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        public Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public Nullable<DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public string EncryptedCardPIN { get { return _EncryptedCardPIN; } set { _EncryptedCardPIN = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public Nullable<decimal> Fee { get { return _Fee; } set { _Fee = value; } }
        public string GoogleStreetName { get { return _GoogleStreetName; } set { _GoogleStreetName = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public Nullable<decimal> Lat { get { return _Lat; } set { _Lat = value; } }
        public Nullable<decimal> Lng { get { return _Lng; } set { _Lng = value; } }
        public Nullable<int> NfcCollectionFK { get { return _NfcCollectionFK; } set { _NfcCollectionFK = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        /// <summary>
        /// Values below 1 mean no paying card. Both the navigation property and the text builders
        /// rely on that cutoff.
        /// </summary>
        public int PayingCardFK { get { return _PayingCardFK; } set { _PayingCardFK = value; } }
        /// <summary>
        /// Values below 1 mean no receiving card. The same cutoff is used by NfcCardReceivingCardFK
        /// and ToStringUrlParameters.
        /// </summary>
        public int ReceivingCardFK { get { return _ReceivingCardFK; } set { _ReceivingCardFK = value; } }
        public string Ref { get { return _Ref; } set { _Ref = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        /// <summary>
        /// Non-nullable, so it always appears in the text output. An unset value prints as
        /// DateTime.MinValue in the current culture.
        /// </summary>
        public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
        public Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public Nullable<DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Null means no device. Only null, not zero, removes the key from ToStringUrlParameters.
        /// </summary>
        public Nullable<int> UserDeviceFK { get { return _UserDeviceFK; } set { _UserDeviceFK = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

}
