/*
 * Turns a LicensedActivityType record into delimited text and builds SQL command strings that call
 * the stored procedure named by the static SysDataSP. ToStringUrlParameters makes the base text,
 * and ToString, ToStringJson and ToStringUrl only rewrite its markers, so a format change there
 * reaches all three. Navigation members put this record's keys into a command for a DTO reader,
 * and the static methods return paging and row-stepping commands built with session values.
 * SysDataSP must be set first, or the procedure name is concatenated as an empty string.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbLicensedActivityType", Schema = "dbo")]
	public partial class LicensedActivityType
    {
         #region Defaults
        public string _ModelName { get { return "LicensedActivityType"; } }
      public string _TableName { get { return "dbo.tbLicensedActivityType"; } }
      public string _SelectSQL { get { return "EntryID,LicensedActivityTypeName,ParentFK,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef"; } }
      static string defaultOrder = "EntryID";
        #endregion
        
        #region Constructors
        
        #endregion

        #region Methods
        public override string ToString()
		{
			// Replaces # before @, so the ### made from @ is not turned into $$$; the record
			// traced below becomes
			// ###EntryID=5LicensedActivityTypeName=AIsDeleted=FalseSysRowVersion=3$$$ with quotes
			// dropped.
			return ToStringUrlParameters().
			Replace("#","$$$").
			Replace("@","###").
			Replace("\"","");
		}
		/// <summary>
		/// Unlike ToString it includes parents by default, keeps the quote separators and also
		/// rewrites braces and opening square brackets, including any inside field values.
		/// </summary>
		public string ToStringJson(Boolean withParents = true)
		{
			return ToStringUrlParameters(withParents).
			Replace("#","$$$").
			Replace("@","###").
			Replace("{","%%%").
			Replace("}","&&&").
			Replace("[","'(");
		} 
		 public string ToStringUrlParameters(Boolean withParents = false)
		{
			// With withParents the parent's own text replaces its id, loading each ancestor
			// through LicensedActivityTypeParentFK; that text already ends in # and another
			// follows, so a nested level closes with ##. Dates use culture-dependent ToString.
			return "@" +
			(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "\"") + 
			(string.IsNullOrEmpty(LicensedActivityTypeName) ? "" : "LicensedActivityTypeName=" + LicensedActivityTypeName + "\"") + 
			(ParentFK == null ? "" : withParents ? "ParentFK=" + LicensedActivityTypeParentFK.ToStringUrlParameters(withParents) + "#" : "ParentFK=" + ParentFK.ToString() + "\"") + 
			(CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "\"") + 
			(CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "\"") + 
			(UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "\"") + 
			(UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "\"") + 
			"IsDeleted="+IsDeleted.ToString() +"\""+
			"SysRowVersion="+SysRowVersion.ToString() +"\""+
			(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "\"") + "#";
		} 
		 /// <summary>
		 /// Strips every @, # and quote, so field boundaries vanish: the traced record becomes
		 /// EntryID=5LicensedActivityTypeName=AIsDeleted=FalseSysRowVersion=3.
		 /// </summary>
		 public string ToStringUrl()
		{
			return ToStringUrlParameters().
			Replace("@","").
			Replace("#","").
			Replace("\"","");
		} 

		#region Navigation Property Functions
        public virtual async Task<ICollection<Affidavit>> AffidavitAffidavitTypeFKs(string sqlFilter="")
        {
            // Each navigation method sends its own @cmd with this EntryID as the key parameter and
            // returns the DTO reader's result. A non-empty sqlFilter goes into a quoted @filter
            // with quotes doubled, so O'Neil becomes 'O''Neil'; an empty one omits @filter.
            return DTO.Affidavit_X(" exec "+ SysDataSP + " @cmd='affidavits-getbylicensedactivitytype' " + ",@LicensedActivityTypeFK="+ this.EntryID.ToString()+(sqlFilter==""?"":",@filter='" + sqlFilter.Replace("'", "''") + "'") );
        }
        public virtual async Task<ICollection<CustomerMajorCustomers>> CustomerMajorCustomersActivityFKs(string sqlFilter="")
        {
            return DTO.CustomerMajorCustomers_X(" exec "+ SysDataSP + " @cmd='customermajorcustomerss-getbylicensedactivity' " + ",@ActivityFK="+ this.EntryID.ToString()+(sqlFilter==""?"":",@filter='" + sqlFilter.Replace("'", "''") + "'") );
        }
        public virtual async Task<ICollection<LicensedActivityRate>> LicensedActivityRateLicensedActivityTypeFKs(string sqlFilter="")
        {
            return DTO.LicensedActivityRate_X(" exec "+ SysDataSP + " @cmd='licensedactivityrates-getbylicensedactivitytype' " + ",@LicensedActivityTypeFK="+ this.EntryID.ToString()+(sqlFilter==""?"":",@filter='" + sqlFilter.Replace("'", "''") + "'") );
        }
        public virtual async Task<ICollection<LicensedActivityType>> LicensedActivityTypeParentFKs(string sqlFilter="")
        {
            // Children of this type: rows whose ParentFK is this EntryID.
            return DTO.LicensedActivityType_X(" exec "+ SysDataSP + " @cmd='licensedactivitytypes-getbylicensedactivitytype' " + ",@ParentFK="+ this.EntryID.ToString()+(sqlFilter==""?"":",@filter='" + sqlFilter.Replace("'", "''") + "'") );
        }
        public virtual async Task<ICollection<LicensedCustomer>> LicensedCustomerLicensedActivityTypeFKs(string sqlFilter="")
        {
            return DTO.LicensedCustomer_X(" exec "+ SysDataSP + " @cmd='licensedcustomers-getbylicensedactivitytype' " + ",@LicensedActivityTypeFK="+ this.EntryID.ToString()+(sqlFilter==""?"":",@filter='" + sqlFilter.Replace("'", "''") + "'") );
        }
        
        private LicensedActivityType _LicensedActivityTypeParentFK=null;
		[InverseProperty("LicensedActivityTypeParentFKs")]
		[ForeignKey("ParentFK")]
		public virtual LicensedActivityType LicensedActivityTypeParentFK
        {
            get
            {
                // Returns null without a query when ParentFK is null; otherwise the first read
                // selects by EntryID and caches the first row, reused while non-null.
                return ParentFK == null ? null : (_LicensedActivityTypeParentFK ?? (_LicensedActivityTypeParentFK = DTO.LicensedActivityType_X("SELECT * FROM tbLicensedActivityType WHERE EntryID="+ ParentFK.ToString()).FirstOrDefault() ));
            }
        }

        #endregion
		#endregion
		#region Data Base Functions
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25 )
        {
            // The user id goes in unquoted, the session id quoted, and the page numbers in
            // invariant culture so they are plain digits.
            return " exec "+ SysDataSP + " @cmd='LicensedActivityTypes-GetAll'" +
			",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
			",@Sessionid='"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +"'"+
			",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
			",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
			",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "" )
        {
            // The Row methods send the GetAll command without paging and differ only in the id
            // parameter: @EntryID here, then @LastID, @PreviousID and @NextID.
            return " exec "+ SysDataSP + " @cmd='LicensedActivityTypes-GetAll'" +
			",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
			",@Sessionid='"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +"'"+
			",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)+
			",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "" )
        {
            return " exec "+ SysDataSP + " @cmd='LicensedActivityTypes-GetAll'" +
			",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
			",@Sessionid='"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +"'"+
			",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)+
			",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "" )
        {
            return " exec "+ SysDataSP + " @cmd='LicensedActivityTypes-GetAll'" +
			",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
			",@Sessionid='"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +"'"+
			",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)+
			",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "" )
        {
            return " exec "+ SysDataSP + " @cmd='LicensedActivityTypes-GetAll'" +
			",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
			",@Sessionid='"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +"'"+
			",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)+
			",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string LicensedActivityTypeName { get; set; }
        public int? ParentFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
