using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MdaPayment is a POCO Entity, mapped to [dbo].[tbMdaPayment] table in database
    /// Partial classes, they complete the Entity defition with additional properties
    /// </summary>
	[Table("tbMdaPayment", Schema = "dbo")]
    public partial class MdaPayment
    {
		[NotMapped] public string _ModelName => "MdaPayment";
		[NotMapped] public string _TableName => "tbMdaPayment";
		[NotMapped] public string _SelectSQL => "SELECT * from [dbo].[MdaPayment] ";
		
        /// <summary>
        /// Name of the Sql Server data procedure used by the data requests
        /// </summary>
		public static string SysDataSP { private get; set; } = MyCode.Consts.SysDataSP;

		public override string ToString()
		{
            return ToStringUrlParameters()
					.Replace("EntryID=", "")
					.Replace("MdaFK=", "MdaFK")
					.Replace("$", "");
		}
		
		//Serializes Entity with its reference parents by default, with JS null control (JSON)
		public string ToStringJson(bool withParents = true)
		{
            return ToStringUrlParameters(withParents)
					.Replace("EntryID=", "")
					.Replace("MdaFK=", "MdaFK")
					.Replace(":null", ":''")
					.Replace("\"", "\\\"")
					.Replace("Date(", "a(");
		}
		
		/// <summary>
        /// Serializes the Entity instance with or without the reference parents for URL Get Parameters
        /// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			StringBuilder sb = new StringBuilder($"&MdaPayment");
			sb.Append(EntryID < 1 ? "null" : $"EntryID={EntryID}$");
			sb.Append(MdaFK < 1 ? "" : withParents ? $",MdaMdaFK={MdaMdaFK.ToStringUrlParameters(withParents)}$" : $",MdaFK={MdaFK}$");
			sb.Append(MdaCustomerFK < 1 ? "" : withParents ? $",MdaCustomerMdaCustomerFK={MdaCustomerMdaCustomerFK.ToStringUrlParameters(withParents)}$" : $",MdaCustomerFK={MdaCustomerFK}$");
			sb.Append($",DatePaid={DatePaid}$");
			sb.Append(AmountPaid == Decimal.Zero ? "null" : $",AmountPaid={AmountPaid}$");
			sb.Append(string.IsNullOrEmpty(ReceiptNo) ? "null" : $",ReceiptNo={ReceiptNo}$");
			sb.Append(!IcePaymentFK.HasValue ? "" : withParents ? $",IcePaymentIcePaymentFK={IcePaymentIcePaymentFK.ToStringUrlParameters(withParents)}$" : $",IcePaymentFK={IcePaymentFK}$");
			sb.Append(!DuplicateCount.HasValue ? "null" : $",DuplicateCount={DuplicateCount}$");
			sb.Append(string.IsNullOrEmpty(AgencyCode) ? "null" : $",AgencyCode={AgencyCode}$");
			sb.Append(string.IsNullOrEmpty(RevCode) ? "null" : $",RevCode={RevCode}$");
			sb.Append(string.IsNullOrEmpty(Header) ? "null" : $",Header={Header}$");
			sb.Append(string.IsNullOrEmpty(FileNo) ? "null" : $",FileNo={FileNo}$");
			sb.Append(!MdaOfficerFK.HasValue ? "" : withParents ? $",MdaOfficerMdaOfficerFK={MdaOfficerMdaOfficerFK.ToStringUrlParameters(withParents)}$" : $",MdaOfficerFK={MdaOfficerFK}$");
			sb.Append(!CreatedBy.HasValue ? "null" : $",CreatedBy={CreatedBy}$");
			sb.Append(!CreatedOn.HasValue ? "null" : $",CreatedOn={CreatedOn}$");
			sb.Append(!UpdatedBy.HasValue ? "null" : $",UpdatedBy={UpdatedBy}$");
			sb.Append(!UpdatedOn.HasValue ? "null" : $",UpdatedOn={UpdatedOn}$");
			sb.Append($",IsDeleted={IsDeleted}");
			sb.Append($",SysRowVersion={SysRowVersion}$");
			sb.Append(string.IsNullOrEmpty(SysRef) ? "null" : $",SysRef={SysRef}$");
			sb.Append("$");
			return sb.ToString();
		}
		
        /// <summary>
        /// Serializes the Entity instance with only the single object parameters without the $ sufix
        /// </summary>
        /// <returns></returns>
		public string ToStringUrl()
		{
			return ToStringUrlParameters()
					.Replace(",",  "")
					.Replace("$",  "")
					.Replace("EntryID=", "");
		}
		/// <summary>
		/// Returns the MdaValidation rows of MdaPayment.MdaValidationMdaPaymentFKs
		/// Mapped to [dbo].[MdaValidation].[MdaPaymentFK]
		/// </summary>
		public virtual async Task<ICollection<MdaValidation>> MdaValidationMdaPaymentFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.MdaValidation($"SELECT * FROM tbMdaValidation WHERE MdaPaymentFK={EntryID}" + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));		
		}

        //Single Model Instance for each parents pointed from SQL Join
		/// <summary>
		/// MdaPayment.MdaFK => [dbo].[Mda].[EntryID]
		/// </summary>
		[InverseProperty("MdaPaymentMdaFKs")]
		[ForeignKey("MdaFK")]
		public virtual Mda MdaMdaFK
		{
		    get
			{
				if (MdaFK < 1)
					return null;
				else
					return _mdaMdaFK ?? (_mdaMdaFK = DTO.Mda_X("SELECT * FROM tbMda WHERE EntryID=" + MdaFK).FirstOrDefault());
			}
		}
		private Mda _mdaMdaFK;
		
		/// <summary>
		/// MdaPayment.MdaCustomerFK => [dbo].[MdaCustomer].[EntryID]
		/// </summary>
		[InverseProperty("MdaPaymentMdaCustomerFKs")]
		[ForeignKey("MdaCustomerFK")]
		public virtual MdaCustomer MdaCustomerMdaCustomerFK
		{
		    get
			{
				if (MdaCustomerFK < 1)
					return null;
				else
					return _mdaCustomerMdaCustomerFK ?? (_mdaCustomerMdaCustomerFK = DTO.MdaCustomer_X("SELECT * FROM tbMdaCustomer WHERE EntryID=" + MdaCustomerFK).FirstOrDefault());
			}
		}
		private MdaCustomer _mdaCustomerMdaCustomerFK;
		
		/// <summary>
		/// MdaPayment.IcePaymentFK => [dbo].[IcePayment].[EntryID]
		/// </summary>
		[InverseProperty("MdaPaymentIcePaymentFKs")]
		[ForeignKey("IcePaymentFK")]
		public virtual IcePayment IcePaymentIcePaymentFK
		{
		    get
			{
				if (!IcePaymentFK.HasValue)
					return null;
				else
					return _icePaymentIcePaymentFK ?? (_icePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK).FirstOrDefault());
			}
		}
		private IcePayment _icePaymentIcePaymentFK;
		
		/// <summary>
		/// MdaPayment.MdaOfficerFK => [dbo].[MdaOfficer].[EntryID]
		/// </summary>
		[InverseProperty("MdaPaymentMdaOfficerFKs")]
		[ForeignKey("MdaOfficerFK")]
		public virtual MdaOfficer MdaOfficerMdaOfficerFK
		{
		    get
			{
				if (!MdaOfficerFK.HasValue)
					return null;
				else
					return _mdaOfficerMdaOfficerFK ?? (_mdaOfficerMdaOfficerFK = DTO.MdaOfficer_X("SELECT * FROM tbMdaOfficer WHERE EntryID=" + MdaOfficerFK).FirstOrDefault());
			}
		}
		private MdaOfficer _mdaOfficerMdaOfficerFK;

		/// <summary>
		/// Request parameters for one page of rows, filtered by the search text
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"&{SysDataSP}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" +
					$"&{ErpWeb.Services.MyCode.Utils.valNull(search)}&{pageNo.ToString(CultureInfo.InvariantCulture)}&{pageSize.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Request parameters for the first row, filtered by the search text
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return $"&{SysDataSP}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" +
					$"&{ErpWeb.Services.MyCode.Utils.valNull(search)}&First={id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Request parameters for the last row, filtered by the search text
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return $"&{SysDataSP}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" +
					$"&{ErpWeb.Services.MyCode.Utils.valNull(search)}&Last={id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Request parameters for the row before the given one, filtered by the search text
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return $"&{SysDataSP}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" +
					$"&{ErpWeb.Services.MyCode.Utils.valNull(search)}&Previous={id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Request parameters for the row after the given one, filtered by the search text
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return $"&{SysDataSP}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" +
					$"&{ErpWeb.Services.MyCode.Utils.valNull(search)}&Next={id.ToString(CultureInfo.InvariantCulture)}";
		}
		
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public string AgencyCode { get; set; }
    	public decimal AmountPaid { get; set; }
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	public DateTime DatePaid { get; set; }
    	public int? DuplicateCount { get; set; }
    	public int EntryID { get; set; }
    	public string FileNo { get; set; }
    	public string Header { get; set; }
    	public int? IcePaymentFK { get; set; }
    	public bool IsDeleted { get; set; }
    	public int MdaCustomerFK { get; set; }
    	public int MdaFK { get; set; }
    	public int? MdaOfficerFK { get; set; }
    	public string ReceiptNo { get; set; }
    	public string RevCode { get; set; }
    	public string SysRef { get; set; }
    	public long SysRowVersion { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    }

    /// <summary>
    /// MdaPayment_Search is a POCO Entity used as parameter in SearchASync, used by DataSource on Search Page
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MdaPayment_Search
    {
        #region Public Properties
		#if REPEAT // built in MdaPayment_Search.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; } 
		public int? MdaFK_1 { get; set; }
		public int? MdaFK_2 { get; set; } 
		public int? MdaCustomerFK_1 { get; set; }
		public int? MdaCustomerFK_2 { get; set; } 
		public DateTime? DatePaid_1 { get; set; }
		public DateTime? DatePaid_2 { get; set; } 
		public decimal? AmountPaid_1 { get; set; }
		public decimal? AmountPaid_2 { get; set; } 
		public string ReceiptNo_1 {get; set; }
		public int? IcePaymentFK_1 { get; set; }
		public int? IcePaymentFK_2 { get; set; } 
		public int? DuplicateCount_1 { get; set; }
		public int? DuplicateCount_2 { get; set; } 
		public string AgencyCode_1 {get; set; }
		public string RevCode_1 {get; set; }
		public string Header_1 {get; set; }
		public string FileNo_1 {get; set; }
		public int? MdaOfficerFK_1 { get; set; }
		public int? MdaOfficerFK_2 { get; set; } 
		#endif
		
		/// <summary>
		/// Name of the Sql Server data procedure used by the search request
		/// </summary>
		public string SysDataSP { private get; set; } = MyCode.Consts.SysDataSP;
		#endregion
		
		/// <summary>
        /// Serializes the filtered query selection output of the SearchAsync
        /// </summary>
		#if REPEAT // built in MdaPayment_Search.cs
		public string Search()
		{
			return ($"&{SysDataSP}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}&{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" +
					$"{(!EntryID_1.HasValue ? "" : $"&EntryID=EntryID and EntryID>={ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}")}" +
					$"{(!EntryID_2.HasValue ? "" : $"&EntryID=EntryID and EntryID<={ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}")}" +
					$"{(!MdaFK_1.HasValue ? "" : $"&MdaFK=MdaFK and MdaFK>={ErpWeb.Services.MyCode.Utils.valNull(MdaFK_1.ToString(), true)}")}" +
					$"{(!MdaFK_2.HasValue ? "" : $"&MdaFK=MdaFK and MdaFK<={ErpWeb.Services.MyCode.Utils.valNull(MdaFK_2.ToString(), true)}")}" +
					$"{(!MdaCustomerFK_1.HasValue ? "" : $"&MdaCustomerFK=MdaCustomerFK and MdaCustomerFK>={ErpWeb.Services.MyCode.Utils.valNull(MdaCustomerFK_1.ToString(), true)}")}" +
					$"{(!MdaCustomerFK_2.HasValue ? "" : $"&MdaCustomerFK=MdaCustomerFK and MdaCustomerFK<={ErpWeb.Services.MyCode.Utils.valNull(MdaCustomerFK_2.ToString(), true)}")}" +
					$"{(!DatePaid_1.HasValue ? "" : $"&DatePaid=DatePaid and DatePaid>={ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DatePaid_1))}")}" +
					$"{(!DatePaid_2.HasValue ? "" : $"&DatePaid=DatePaid and DatePaid<={ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DatePaid_2))}")}" +
					$"{(!AmountPaid_1.HasValue ? "" : $"&AmountPaid=AmountPaid and AmountPaid>={ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")}" +
					$"{(!AmountPaid_2.HasValue ? "" : $"&AmountPaid=AmountPaid and AmountPaid<={ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")}" +
					$"{(ReceiptNo_1 == null ? "" : $"&ReceiptNo=ReceiptNo and ReceiptNo={ErpWeb.Services.MyCode.Utils.valNull(ReceiptNo_1, false)}")}" +
					$"{(!IcePaymentFK_1.HasValue ? "" : $"&IcePaymentFK=IcePaymentFK and IcePaymentFK>={ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true)}")}" +
					$"{(!IcePaymentFK_2.HasValue ? "" : $"&IcePaymentFK=IcePaymentFK and IcePaymentFK<={ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true)}")}" +
					$"{(!DuplicateCount_1.HasValue ? "" : $"&DuplicateCount=DuplicateCount and DuplicateCount>={ErpWeb.Services.MyCode.Utils.valNull(DuplicateCount_1.ToString(), true)}")}" +
					$"{(!DuplicateCount_2.HasValue ? "" : $"&DuplicateCount=DuplicateCount and DuplicateCount<={ErpWeb.Services.MyCode.Utils.valNull(DuplicateCount_2.ToString(), true)}")}" +
					$"{(AgencyCode_1 == null ? "" : $"&AgencyCode=AgencyCode and AgencyCode={ErpWeb.Services.MyCode.Utils.valNull(AgencyCode_1, false)}")}" +
					$"{(RevCode_1 == null ? "" : $"&RevCode=RevCode and RevCode={ErpWeb.Services.MyCode.Utils.valNull(RevCode_1, false)}")}" +
					$"{(Header_1 == null ? "" : $"&Header=Header and Header={ErpWeb.Services.MyCode.Utils.valNull(Header_1, false)}")}" +
					$"{(FileNo_1 == null ? "" : $"&FileNo=FileNo and FileNo={ErpWeb.Services.MyCode.Utils.valNull(FileNo_1, false)}")}" +
					$"{(!MdaOfficerFK_1.HasValue ? "" : $"&MdaOfficerFK=MdaOfficerFK and MdaOfficerFK>={ErpWeb.Services.MyCode.Utils.valNull(MdaOfficerFK_1.ToString(), true)}")}" +
					$"{(!MdaOfficerFK_2.HasValue ? "" : $"&MdaOfficerFK=MdaOfficerFK and MdaOfficerFK<={ErpWeb.Services.MyCode.Utils.valNull(MdaOfficerFK_2.ToString(), true)}")}");
		}
		#endif
	}

}
