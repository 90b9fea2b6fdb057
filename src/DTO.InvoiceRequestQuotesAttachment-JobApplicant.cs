using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Dynamic;
using System.Threading.Tasks;
using System.Web.WebSockets;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
		public static List<InvoiceRequestQuotesAttachment> InvoiceRequestQuotesAttachment(SqlDataReader rdr)
		{
			// This method owns the reader it is given and disposes it on every path, including
			// when a mapping call throws part-way through. Callers must not read from or reuse the
			// reader after passing it in.
			using (rdr)
			{
				// The using block runs before this check on purpose: C# skips disposal when the
				// reader is null, so the check inside is harmless. A null reader gives null, while
				// a reader with no rows gives an empty list, so callers must tell the two apart.
				if (rdr == null) { return null; }
                var ls = new List<InvoiceRequestQuotesAttachment>();
                while (rdr.Read())
				{
				    var m = new InvoiceRequestQuotesAttachment()
				    {
				        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
				        InvoiceRequestQuotesFK = Utils.GetDBInt32(rdr[OTWB.B(37842)],0),
				        Filename = Utils.GetDBString(rdr[OTWB.B(32344)],""),
				        FileSize = Utils.GetDBInt32Null(rdr[OTWB.B(32361)]),
				        MimeType = Utils.GetDBString(rdr[OTWB.B(32378)],""),
				        Notes = Utils.GetDBString(rdr[OTWB.B(29674)],""),
				        AttachmentType = Utils.GetDBInt32Null(rdr[OTWB.B(32395)]),
				        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
				        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
				        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
				        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
				        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
				        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
				        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],"")
				    };
				    // Rows are added in the order the reader returns them, so the list follows any
				    // ORDER BY in the query and has no order of its own otherwise.
				    ls.Add(m);
				}
				// The list is returned before the using block ends, so the reader is disposed only
				// after every row has been read.
				return ls;
			}
		}

		#if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
		public static async Task<List<InvoiceRequestQuotesAttachmentType>> InvoiceRequestQuotesAttachmentType(string sql)
		{
			// The reader is awaited first and then mapped on the same call. The row loop itself is
			// synchronous, so a large result still blocks the continuation while it is read.
			return InvoiceRequestQuotesAttachmentType(await Utils.V(sql));
		}
		#endif

		public static List<InvoiceRequestQuotesAttachmentType> InvoiceRequestQuotesAttachmentType_X(string sql)
		{
		    // This is the synchronous twin of the async overload above. Both feed the same reader
		    // mapper, so a column change only needs to be made in that mapper.
		    return InvoiceRequestQuotesAttachmentType( Utils.W(sql));
		}

		public static List<InvoiceRequestQuotesAttachmentType> InvoiceRequestQuotesAttachmentType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) { return null; }
				var ls=new List<InvoiceRequestQuotesAttachmentType>();
				while (rdr.Read())
				{
				    var m = new InvoiceRequestQuotesAttachmentType()
				    {
				        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
				        InvoiceRequestQuotesAttachmentTypeName = Utils.GetDBString(rdr[OTWB.B(155223)],""),
				        IsRequired = Utils.GetDBBool(rdr[OTWB.B(32477)],false),
				        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
				        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
				        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
				        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
				        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
				        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0)
				    };
				    ls.Add(m);
				}
				return ls;
			}
		}

		#if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
		public static async Task<List<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetails(string sql)
		{
			return InvoiceRequestQuotesDetails(await Utils.V(sql));
		}
		#endif

		public static List<InvoiceRequestQuotesDetails> InvoiceRequestQuotesDetails_X(string sql)
		{
		    return InvoiceRequestQuotesDetails( Utils.W(sql));
		}

		public static List<InvoiceRequestQuotesDetails> InvoiceRequestQuotesDetails(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) { return null; }
				var ls=new List<InvoiceRequestQuotesDetails>();
				while (rdr.Read())
				{
				    var m = new InvoiceRequestQuotesDetails()
				    {
				        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
				        InvoiceRequestQuotesFK = Utils.GetDBInt32(rdr[OTWB.B(37842)],0),
				        InvoiceItemFK = Utils.GetDBInt32(rdr[OTWB.B(36634)],0),
				        UnitPrice = Utils.GetDBDecimal(rdr[OTWB.B(87324)],0),
				        Quantity = Utils.GetDBInt32(rdr[OTWB.B(51492)],0),
				        UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr[OTWB.B(42033)]),
				        ApprovedBy = Utils.GetDBInt32Null(rdr[OTWB.B(37999)]),
				        DateApproved = Utils.GetDBDateTimeNull(rdr[OTWB.B(84032)]),
				        IsApprovalComplete = Utils.GetDBBool(rdr[OTWB.B(154316)],false),
				        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
				        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
				        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
				        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
				        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
				        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
				        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],"")
				    };
				    ls.Add(m);
				}
				return ls;
			}
		}

		#if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
		public static async Task<List<InvoiceRequestQuotesProcessing>> InvoiceRequestQuotesProcessing(string sql)
		{
			return InvoiceRequestQuotesProcessing(await Utils.V(sql));
		}
		#endif

		public static List<InvoiceRequestQuotesProcessing> InvoiceRequestQuotesProcessing_X(string sql)
		{
		    return InvoiceRequestQuotesProcessing( Utils.W(sql));
		}

		public static List<InvoiceRequestQuotesProcessing> InvoiceRequestQuotesProcessing(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) { return null; }
				var ls=new List<InvoiceRequestQuotesProcessing>();
				while (rdr.Read())
				{
				    var m = new InvoiceRequestQuotesProcessing()
				    {
				        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
				        InvoiceRequestQuotesFK = Utils.GetDBInt32(rdr[OTWB.B(37842)],0),
				        InvoiceRequestQuotesProcessingActionFK = Utils.GetDBInt32(rdr[OTWB.B(155300)],0),
				        ActionBy = Utils.GetDBInt32(rdr[OTWB.B(34394)],0),
				        DateStarted = Utils.GetDBDateTime(rdr[OTWB.B(29728)]),
				        DateCompleted = Utils.GetDBDateTimeNull(rdr[OTWB.B(32238)]),
				        Notes = Utils.GetDBString(rdr[OTWB.B(29674)],""),
				        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
				        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
				        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
				        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
				        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
				        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
				        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],"")
				    };
				    ls.Add(m);
				}
				return ls;
			}
		}

		#if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
		public static async Task<List<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingAction(string sql)
		{
			return InvoiceRequestQuotesProcessingAction(await Utils.V(sql));
		}
		#endif

		public static List<InvoiceRequestQuotesProcessingAction> InvoiceRequestQuotesProcessingAction_X(string sql)
		{
		    return InvoiceRequestQuotesProcessingAction( Utils.W(sql));
		}

		public static List<InvoiceRequestQuotesProcessingAction> InvoiceRequestQuotesProcessingAction(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) { return null; }
				var ls=new List<InvoiceRequestQuotesProcessingAction>();
				while (rdr.Read())
				{
				    var m = new InvoiceRequestQuotesProcessingAction()
				    {
				        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
				        ProcessingActionFK = Utils.GetDBInt32(rdr[OTWB.B(41535)],0),
				        ParentFK = Utils.GetDBInt32Null(rdr[OTWB.B(32796)]),
				        ActionBy = Utils.GetDBInt32(rdr[OTWB.B(34394)],0),
				        ActionRequired = Utils.GetDBString(rdr[OTWB.B(41572)],""),
				        ExpectedDuration = Utils.GetDBInt32(rdr[OTWB.B(41601)],0),
				        DurationUnit = Utils.GetDBInt32(rdr[OTWB.B(41634)],0),
				        SortOrder = Utils.GetDBString(rdr[OTWB.B(41659)],""),
				        IsRequired = Utils.GetDBBool(rdr[OTWB.B(32477)],false),
				        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
				        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
				        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
				        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
				        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
				        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
				        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],"")
				    };
				    ls.Add(m);
				}
				return ls;
			}
		}

		#if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
		public static async Task<List<InvoiceSettlement>> InvoiceSettlement(string sql)
		{
			return InvoiceSettlement(await Utils.V(sql));
		}
		#endif

		public static List<InvoiceSettlement> InvoiceSettlement_X(string sql)
		{
		    return InvoiceSettlement( Utils.W(sql));
		}

		public static List<InvoiceSettlement> InvoiceSettlement(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) { return null; }
				var ls=new List<InvoiceSettlement>();
				while (rdr.Read())
				{
				    var m = new InvoiceSettlement()
				    {
				        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
				        InvoiceFK = Utils.GetDBInt32(rdr[OTWB.B(36615)],0),
				        Date = Utils.GetDBDateTime(rdr[OTWB.B(40912)]),
				        AmountSettled = Utils.GetDBDecimal(rdr[OTWB.B(155377)],0),
				        WhtDeducted = Utils.GetDBDecimalNull(rdr[OTWB.B(155404)],0),
				        Ref = Utils.GetDBString(rdr[OTWB.B(40954)],""),
				        BalanceUnsettled = Utils.GetDBDecimalNull(rdr[OTWB.B(40961)],0),
				        SettlementTypeFK = Utils.GetDBInt32Null(rdr[OTWB.B(40994)]),
				        CustomerBankAccountFK = Utils.GetDBInt32Null(rdr[OTWB.B(29685)]),
				        BankPaymentFK = Utils.GetDBInt32Null(rdr[OTWB.B(31304)]),
				        BankTransferDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(41078)]),
				        BankAccountFK = Utils.GetDBInt32Null(rdr[OTWB.B(29605)]),
				        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
				        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
				        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
				        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
				        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
				        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
				        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],"")
				    };
				    ls.Add(m);
				}
				return ls;
			}
		}

		public static async Task<List<IpList>> IpList(string sql)
		{
			return IpList(await Utils.V(sql));
		}

		public static List<IpList> IpList_X(string sql)
		{
		    return IpList( Utils.W(sql));
		}

		public static List<IpList> IpList(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) { return null; }
				var ls=new List<IpList>();
				while (rdr.Read())
				{
				    var m = new IpList()
				    {
				        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
				        Email = Utils.GetDBString(rdr[OTWB.B(51147)],""),
				        ipAddress = Utils.GetDBString(rdr[OTWB.B(29362)],""),
				        AccessDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(155427)]),
				        AccessCount = Utils.GetDBInt32Null(rdr[OTWB.B(155448)]),
				        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
				        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
				        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
				        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
				        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
				        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
				        IsBlocked = Utils.GetDBBool(rdr[OTWB.B(155471)],false),
				        IsPrivacyAccepted = Utils.GetDBBool(rdr[OTWB.B(155490)],false)
				    };
				    ls.Add(m);
				}
				return ls;
			}
		}

		public static async Task<List<IssueType>> IssueType(string sql)
		{
			return IssueType(await Utils.V(sql));
		}

		public static List<IssueType> IssueType_X(string sql)
		{
		    return IssueType( Utils.W(sql));
		}

		public static List<IssueType> IssueType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) { return null; }
				var ls=new List<IssueType>();
				while (rdr.Read())
				{
				    var m = new IssueType()
				    {
				        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
				        IssueTypeName = Utils.GetDBString(rdr[OTWB.B(155525)],""),
				        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
				        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
				        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
				        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
				        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
				        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0)
				    };
				    ls.Add(m);
				}
				return ls;
			}
		}

		public static async Task<List<ItemCategory>> ItemCategory(string sql)
		{
			return ItemCategory(await Utils.V(sql));
		}

		public static List<ItemCategory> ItemCategory_X(string sql)
		{
		    return ItemCategory( Utils.W(sql));
		}

		public static List<ItemCategory> ItemCategory(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) { return null; }
				var ls=new List<ItemCategory>();
				while (rdr.Read())
				{
				    var m = new ItemCategory()
				    {
				        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
				        ItemCategoryName = Utils.GetDBString(rdr[OTWB.B(155552)],""),
				        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
				        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
				        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
				        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
				        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
				        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0)
				    };
				    ls.Add(m);
				}
				return ls;
			}
		}

		public static async Task<List<Job>> Job(string sql)
		{
			return Job(await Utils.V(sql));
		}

		public static List<Job> Job_X(string sql)
		{
		    return Job( Utils.W(sql));
		}

		public static List<Job> Job(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) { return null; }
				var ls=new List<Job>();
				while (rdr.Read())
				{
				    var m = new Job()
				    {
				        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
				        ParentFK = Utils.GetDBInt32Null(rdr[OTWB.B(32796)]),
				        JobName = Utils.GetDBString(rdr[OTWB.B(155585)],""),
				        EmployeeFK = Utils.GetDBInt32Null(rdr[OTWB.B(33667)]),
				        DepartmentFK = Utils.GetDBInt32Null(rdr[OTWB.B(42574)]),
				        CustomerFK = Utils.GetDBInt32Null(rdr[OTWB.B(30976)]),
				        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
				        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
				        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
				        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
				        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
				        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
				        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
				        PostedAmount = Utils.GetDBDecimalNull(rdr[OTWB.B(155600)],0),
				        ContractAwardFK = Utils.GetDBInt32Null(rdr[OTWB.B(101616)])
				    };
				    ls.Add(m);
				}
				return ls;
			}
		}

		public static async Task<List<JobApplicant>> JobApplicant(string sql)
		{
			// Mapping for this type is done by a reader overload with the same name, in the same
			// pattern as the types above.
			return JobApplicant(await Utils.V(sql));
		}

		public static List<JobApplicant> JobApplicant_X(string sql)
		{
		    // The synchronous form reads through Utils.W and then uses the same mapper as the
		    // async form.
		    return JobApplicant( Utils.W(sql));
		}
	}

}
