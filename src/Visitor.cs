/*
 * Visitor maps one row of tbVisitor and turns it into text: SQL queries, query-string encodings
 * and stored-procedure calls. _SelectSQL reads the row together with display names from the card,
 * device and user tables. The encoders build one parameter string, and the escaping and URL
 * variants all derive from it. The two parent getters load NfcCard and UserDevice on first read
 * and cache them, so encoding with withParents true can hit the database. The static builders only
 * return EXEC text; they read the shared static SysDataSP and the session values, so SysDataSP
 * must be set before they are called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVisitor", Schema = "dbo")]
    public partial class Visitor
    {
        public string _ModelName => "Visitor";
        public string _TableName => "tbVisitor";
        /// <summary>
        /// LEFT OUTER JOINs keep visitors that have no card, device or user. COALESCE turns a
        /// missing card or device name into '', while a missing user name stays NULL. The WHERE
        /// clause ends open with a trailing space, so callers append " AND ..." conditions, as
        /// ViolationType.ALL(int) does.
        /// </summary>
        public string _SelectSQL => "SELECT tbVisitor.* "
                +", COALESCE(NfcCardNfcCardFK.[NfcCardName],'') as 'NfcCardName'" // [NfcCardFK]; NfcCard_NfcCardFK (NfcCard)^v.p   
                +", COALESCE(UserDeviceUserDeviceFK.[DeviceName],'') as 'UserDeviceName'" // [UserDeviceFK]; UserDevice_UserDeviceFK (UserDevice)^v.p   
                +", UpdatedByUser_tbUser.FullName as 'UpdatedByUser'" // [UpdatedBy]; tbUser_UpdatedBy (tbUser)^p   
                +", CreatedByUser_tbUser.FullName as 'CreatedByUser'" // [CreatedBy]; tbUser_CreatedBy (tbUser)^p   
                +" FROM [tbVisitor]" 
                +" LEFT OUTER JOIN NfcCard as NfcCardNfcCardFK on NfcCardNfcCardFK.[EntryID] = tbVisitor.[NfcCardFK]" 
                +" LEFT OUTER JOIN UserDevice as UserDeviceUserDeviceFK on UserDeviceUserDeviceFK.[EntryID] = tbVisitor.[UserDeviceFK]" 
                +" LEFT OUTER JOIN tbUser as UpdatedByUser_tbUser on UpdatedByUser_tbUser.[EntryID] = tbVisitor.[UpdatedBy]" 
                +" LEFT OUTER JOIN tbUser as CreatedByUser_tbUser on CreatedByUser_tbUser.[EntryID] = tbVisitor.[CreatedBy]" 
                +" WHERE (tbVisitor.IsDeleted=0) ";

        /// <summary>
        /// ToStringUrlParameters writes "auto" for any value below 1, so an unsaved row with
        /// EntryID 0 encodes as "?EntryID=auto".
        /// </summary>
        [AllowHtml]
		[Key]
		[Editable(true)]
		public int EntryID { get; set; }


		[AllowHtml]
		public string TagId { get; set; }


		[AllowHtml]
		public string DeviceID { get; set; }


		[AllowHtml]
		public Nullable<int> NfcCardFK { get; set; }


		[AllowHtml]
		public Nullable<int> UserDeviceFK { get; set; }


		[AllowHtml]
		public string GoogleStreetName { get; set; }


		[AllowHtml]
		public Nullable<decimal> Lat { get; set; }


		[AllowHtml]
		public Nullable<decimal> Lng { get; set; }


		/// <summary>
		/// Non-nullable, so it is always written; it defaults to DateTime.MinValue when unset and
		/// is printed in the current culture's date format.
		/// </summary>
		[AllowHtml]
		public DateTime EntryTime { get; set; }


		[AllowHtml]
		public Nullable<DateTime> ExitTime { get; set; }


		[AllowHtml]
		public string Purpose { get; set; }


		[AllowHtml]
		public string GatePassID { get; set; }


		[AllowHtml]
		public string HostMobile { get; set; }


		[AllowHtml]
		public string VisitorMobile { get; set; }


		[AllowHtml]
		public bool IsApproved { get; set; }


		[AllowHtml]
		public Nullable<int> CreatedBy { get; set; }


		[AllowHtml]
		public Nullable<DateTime> CreatedOn { get; set; }


		[AllowHtml]
		public Nullable<int> UpdatedBy { get; set; }


		[AllowHtml]
		public Nullable<DateTime> UpdatedOn { get; set; }


		[AllowHtml]
		public bool IsDeleted { get; set; }


		[AllowHtml]
		public long SysRowVersion { get; set; }


		[AllowHtml]
		public string SysRef { get; set; }
		// Columns read by BusinessLogic.VehicleTest-Visitor.cs that no file declared.
		public string Address { get; set; }
		/// <summary>
		/// These columns are not part of ToStringUrlParameters, so none of the encoders carry them.
		/// </summary>
		public int? BillDetailsFK { get; set; }
		public string ContactNo { get; set; }
		public DateTime DateOfBirth { get; set; }
		public string FirstName { get; set; }
		public string Gender { get; set; }
		public string MiddleName { get; set; }
		public int? NationalityFK { get; set; }
		public string PassportNo { get; set; }
		public string Surname { get; set; }

        #region Encodes

        public override string ToString()
        {
			// The "=null" markers are removed after ampersands are escaped, so "&CreatedBy=null"
			// ends up as "&amp;CreatedBy" with no value.
			return ToStringUrlParameters().Replace("\"", "&quot;").Replace("&", "&amp;").Replace("=null", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so reading the two parent getters may run
            // queries, and their encodings are nested inside. The "=null" markers are kept, unlike
            // in ToString.
            return ToStringUrlParameters(withParents).Replace("\"", "&quot;").Replace("&", "&amp;")
                .Replace("'","&#39;").Replace("<","&#60;").Replace(">","&#62;");
        }

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Null or empty strings and null nullables become the literal "null". A null foreign
			// key drops its whole segment. With withParents, the key is replaced by the parent's
			// own encoding, which starts with its own "?EntryID=". Without it, the raw key is
			// written.
			return "?EntryID=" + ((EntryID >= 1)?"" + EntryID + "":"auto")
				+ "&TagId=" + ((string.IsNullOrEmpty(TagId))?"null":"" + TagId + "")
				+ "&DeviceID=" + ((string.IsNullOrEmpty(DeviceID))?"null":"" + DeviceID + "")
				+ ((NfcCardFK==null)?"":withParents?"&NfcCard="+NfcCardNfcCardFK.ToStringUrlParameters(withParents)+"":"&NfcCardFK=" + NfcCardFK + "")
				+ ((UserDeviceFK==null)?"":withParents?"&UserDevice="+UserDeviceUserDeviceFK.ToStringUrlParameters(withParents)+"":"&UserDeviceFK=" + UserDeviceFK + "")
				+ "&GoogleStreetName=" + ((string.IsNullOrEmpty(GoogleStreetName))?"null":"" + GoogleStreetName + "")
				+ "&Lat=" + ((Lat==null)?"null":"" + Lat + "")
				+ "&Lng=" + ((Lng==null)?"null":"" + Lng + "")
				+ "&EntryTime=" + EntryTime 
				+ "&ExitTime=" + ((ExitTime==null)?"null":"" + ExitTime + "")
				+ "&Purpose=" + ((string.IsNullOrEmpty(Purpose))?"null":"" + Purpose + "")
				+ "&GatePassID=" + ((string.IsNullOrEmpty(GatePassID))?"null":"" + GatePassID + "")
				+ "&HostMobile=" + ((string.IsNullOrEmpty(HostMobile))?"null":"" + HostMobile + "")
				+ "&VisitorMobile=" + ((string.IsNullOrEmpty(VisitorMobile))?"null":"" + VisitorMobile + "")
				+ "&IsApproved=" + IsApproved 
				+ "&CreatedBy=" + ((CreatedBy==null)?"null":"" + CreatedBy + "")
				+ "&CreatedOn=" + ((CreatedOn==null)?"null":"" + CreatedOn + "")
				+ "&UpdatedBy=" + ((UpdatedBy==null)?"null":"" + UpdatedBy + "")
				+ "&UpdatedOn=" + ((UpdatedOn==null)?"null":"" + UpdatedOn + "")
				+ "&IsDeleted=" + IsDeleted 
				+ "&SysRowVersion=" + SysRowVersion 
				+ "&SysRef=" + ((string.IsNullOrEmpty(SysRef))?"null":"" + SysRef + "")
			;
		}

        public string ToStringUrl()
        {
			// For a new, empty row, "?EntryID=auto&TagId=null..." becomes "EntryID=&TagId=...".
			// The replacements run over the whole string, not only over the markers.
			return ToStringUrlParameters().Replace("?", "").Replace("auto", "")
				.Replace("null", "");
        }

		#endregion Encodes

		#region AsyncChilds

        public virtual async Task<ICollection<VisitorAttachment>> VisitorAttachmentVisitorFKs(string sqlFilter="")
        {
            // Returns the attachments whose VisitorFK equals this EntryID. sqlFilter is appended
            // straight after the key, so it has to begin with a space and a keyword such as "
            // AND".
            return DTO.VisitorAttachment_X("SELECT * FROM dbo.tbVisitorAttachment WHERE VisitorFK=" + EntryID + sqlFilter);

        }

        /// <summary>
        /// Cache for the parent card; it stays null until the getter first runs with a key present.
        /// </summary>
        private NfcCard _nfcCard;
        [ForeignKey("NfcCardFK")]
		[InverseProperty("VisitorNfcCardFKs")]
		public virtual NfcCard NfcCardNfcCardFK
        {
            get
            {
                // A query runs only when a key exists and nothing is cached. A lookup that finds
                // no row leaves the cache null, so the next read queries again. The cache is not
                // reset when NfcCardFK changes, so a new key returns the previously loaded card.
                if (NfcCardFK.HasValue && _nfcCard==null)
                {
                    _nfcCard = DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE EntryID = " + NfcCardFK.ToString()).FirstOrDefault();
                }
                // Returns null whenever the key is null, even if a card was cached earlier.
                return NfcCardFK.HasValue ? _nfcCard : null;
            }
        }

        private UserDevice _userDevice;
        [ForeignKey("UserDeviceFK")]
		[InverseProperty("VisitorUserDeviceFKs")]
		public virtual UserDevice UserDeviceUserDeviceFK
        {
            get
            {
                // Same caching rules as the card getter: it loads once per instance, retries while
                // no row has been found, and keeps the old device if UserDeviceFK changes.
                if (UserDeviceFK.HasValue && _userDevice==null)
                {
                    _userDevice = DTO.UserDevice_X("SELECT * FROM tbUserDevice WHERE EntryID = " + UserDeviceFK.ToString()).FirstOrDefault();
                }
                return UserDeviceFK.HasValue ? _userDevice : null;
            }
        }

		public static string ALL(string search="", int pageNo=1, int pageSize=25){
            var y = "EXEC dbo.ViolationType_Json @DataSP=" + SysDataSP
                + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @Page=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSz=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return y;
        }

        public static string RowFirst(int id, string search="")
		{
            return "EXEC dbo.ViolationType_FirstRow @DataSP=" + SysDataSP
                + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// For the same id and search, this produces the same text as RowFirst.
        /// </summary>
        public static string RowLast(int id, string search="")
		{
            return "EXEC dbo.ViolationType_FirstRow @DataSP=" + SysDataSP
                + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same procedure and parameter list as RowFirst; only the arguments passed change
        /// the output.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC dbo.ViolationType_FirstRow @DataSP=" + SysDataSP
                + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Like the three methods above, it returns only the EXEC string, and the caller is
        /// responsible for running it.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC dbo.ViolationType_FirstRow @DataSP=" + SysDataSP
                + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		#endregion AsyncChilds
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
