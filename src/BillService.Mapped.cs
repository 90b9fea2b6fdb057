using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using ErpWeb.Services;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbBillService", Schema = "dbo")]
    public partial class BillService
    {
        #region Primitive properties
        
        [Display(Name="Id")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }


        [Display(Name="Bill Provider")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [ForeignKey("BillProviderBillProviderFK")]
        [Required]
        public int BillProviderFK { get; set; }


        [Display(Name="Service Name")]
        [MaxLength(150)]
        [Required]
        public string ServiceName { get; set; }


        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [Display(Name="Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataTypeAttribute(DataType.Date)]
        public DateTime? CreatedOn { get; set; }


        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [Display(Name="Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataTypeAttribute(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }


        [Display(Name="Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }


        [Display(Name="Sys Row Version")]
		[HiddenInput]
        public long SysRowVersion { get; set; }


        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        #endregion

        #region Model Rendering

		public string _ModelName
		{
			get { return A.OTWB.B(1309695); }
		}

		public string _TableName
		{
			get { return A.OTWB.B(1309718); }
		}

		/// <summary>The query of the row with this EntryID (CRUD.BillService-BillTracker.cs).</summary>
		public static string ByEntryID(int id)
		{
			return "SELECT * FROM " + new BillService()._TableName + " WHERE EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The pieces of the delete condition that CRUD.BillService-BillTracker.cs hands to its procedure. Hidden strings of the program:
		/// declared only so that their callers compile; they are not in this repository, so each throws when read.
		/// </summary>
		public string Delete { get { throw A.OTWB.Hidden(); } }
		public string SQLWhere { get { throw A.OTWB.Hidden(); } }

		public string _SelectSQL
		{
			get { return A.OTWB.B(1309745); }
		}

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461),"");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) +
                    (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +
                    (BillProviderFK < 1 ? "" : (
					withParents ? A.OTWB.B(1309849) + this.BillProviderBillProviderFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)
							: A.OTWB.B(1309810) + BillProviderFK.ToString() + A.OTWB.B(6461))) +
                    (string.IsNullOrEmpty(ServiceName) ? A.OTWB.B(1042294) : A.OTWB.B(1042261) + ServiceName + A.OTWB.B(6461)) +
                    (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +
                    (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +
                    (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +
                    (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) +
                    A.OTWB.B(16108) + IsDeleted.ToString() +
                    A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) +
                    (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
        A.OTWB.B(16224);
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461),"");
        }

        /// <summary>
        /// This method is used in a child view (e.g. BillAccount) when viewing the list of associated parent for the tables selected self reference field BillServiceFK
        /// </summary>
        /// <param name="sqlFilter"> Filter that can be applied to the list</param>
        /// <returns>A list of BillAccount</returns>
        public async virtual Task<ICollection<BillAccount>> BillAccountBillServiceFKs(string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(A.OTWB.B(1490789))) { sqlFilter = A.OTWB.B(1479106) + sqlFilter; }
			List<BillAccount> models = await DTO.BillAccount(A.OTWB.B(4356042) + EntryID.ToString() + sqlFilter + A.OTWB.B(1490921));
			return models;
        }


		#if REPEAT // built in BillService.cs
		[ForeignKey("BillProviderFK")]
        [InverseProperty("BillServiceBillProviderFKs")]
        public virtual BillProvider BillProviderBillProviderFK
        { 
            get
            {
                return BillProviderFK >= 1 ? (_billProviderBillProviderFK ?? (_billProviderBillProviderFK = DTO.BillProvider_X(A.OTWB.B(1309888) + BillProviderFK.ToString()).FirstOrDefault())) : null;
            }
        }
		#endif
		private BillProvider _billProviderBillProviderFK;
        #endregion

        #if REPEAT // built in BillService.cs
        public static string SysDataSP { private get; set; } = A.OTWB.B(1309991);
        #endif

		#if REPEAT // built in BillService.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BillService.cs
		public static string RowFirst(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BillService.cs
		public static string RowLast(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BillService.cs
		public static string RowPrevious(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BillService.cs
		public static string RowNext(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
}
