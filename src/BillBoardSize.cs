using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in BillBoardSize.Mapped.cs
	[Table("tbBillBoardSize", Schema = "dbo")]
	#endif
	public partial class BillBoardSize
    {
		private static string _SysDataSP = "RSP_Records";

		#if REPEAT // built in BillBoardSize.Mapped.cs
		public string _ModelName { get { return "BillBoardSize"; } }
		public string _TableName { get { return "tbBillBoardSize"; } }
		public string _SelectSQL { get { return "select * from vwBillBoardSize"; } }
		#endif

		#if REPEAT // built in BillBoardSize.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("[{","{").Replace("}]","}").Replace("\"","");
		}
		#endif

		#if REPEAT // built in BillBoardSize.Mapped.cs
		public string ToStringJson(Boolean withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("[{", "{").Replace("}]", "}").Replace("[null]","null").Replace(@"\",@"\\").Replace(@"""",@"\""");
		}
		#endif


		#if REPEAT // built in BillBoardSize.Mapped.cs
		public string ToStringUrlParameters(Boolean withParents = false)
		{
			return "[{"
					+ (EntryID < 1 ? @"""EntryID"":""New""" : @"""EntryID"":""" + EntryID.ToString() + @"""")
					+ (String.IsNullOrEmpty(SizeName) ? @",""SizeName"":null" : @",""SizeName"":""" + SizeName + @"""")
					+ (HeightInCm < 1 ? @",""HeightInCm"":null" : @",""HeightInCm"":""" + HeightInCm.ToString() + @"""")
					+ (WidthInCm < 1 ? @",""WidthInCm"":null" : @",""WidthInCm"":""" + WidthInCm.ToString() + @"""")
					+ (!CreatedBy.HasValue ? @",""CreatedBy"":null" : @",""CreatedBy"":""" + CreatedBy.ToString() + @"""")
					+ (!CreatedOn.HasValue ? @",""CreatedOn"":null" : @",""CreatedOn"":""" + CreatedOn.ToString() + @"""")
					+ (!UpdatedBy.HasValue ? @",""UpdatedBy"":null" : @",""UpdatedBy"":""" + UpdatedBy.ToString() + @"""")
					+ (!UpdatedOn.HasValue ? @",""UpdatedOn"":null" : @",""UpdatedOn"":""" + UpdatedOn.ToString() + @"""")
					+ @",""IsDeleted"":""" + IsDeleted.ToString()
					+ @""",""SysRowVersion"":""" + SysRowVersion.ToString()
					+ @"""}]";
		}
		#endif


		#if REPEAT // built in BillBoardSize.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("[{", "").Replace("}]", "").Replace("\"", "");
		}
		#endif

		#if REPEAT // built in BillBoardSize.Mapped.cs
		public virtual async Task<ICollection<BillBoardRate>> BillBoardRateBillBoardSizeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.BillBoardRate_Xs("BillBoardSizeFK=" + EntryID + (String.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
        }
		#endif


		#if REPEAT // built in BillBoardSize.Mapped.cs
		public virtual async Task<ICollection<BillBoardSizeAttachment>> BillBoardSizeAttachmentBillBoardSizeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.BillBoardSizeAttachment_Xs("BillBoardSizeFK=" + EntryID + (String.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
        }
		#endif


		public static string ALL(string search = "",
												int pageNo = 1,
												int pageSize = 25)
		{
			return "exec " + _SysDataSP
					+ " '" + "BillBoardSize'"
					+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ",@search=" + Utils.valNull(search)
					+ ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
					+ ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id,
										string search = "")
		{
			return "exec " + _SysDataSP
					+ " '" + "BillBoardSize'"
					+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ",@search=" + Utils.valNull(search)
					+ ",@rowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id,
										string search = "")
		{
			return "exec " + _SysDataSP
					+ " '" + "BillBoardSize'"
					+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ",@search=" + Utils.valNull(search)
					+ ",@rowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id,
											string search = "")
		{
			return "exec " + _SysDataSP
					+ " '" + "BillBoardSize'"
					+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ",@search=" + Utils.valNull(search)
					+ ",@rowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id,
										string search = "")
		{
			return "exec " + _SysDataSP
					+ " '" + "BillBoardSize'"
					+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ",@search=" + Utils.valNull(search)
					+ ",@rowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}

    }
}
