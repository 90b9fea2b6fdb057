using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using U=ErpWeb.Services.MyCode.Utils;
using System.Web.UI.HtmlControls;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {


		/// <summary>
		/// Maps every row of an open reader to a NewsCategory. The reader is disposed when this
		/// returns, so the caller must not use it afterwards. The query must select every column
		/// named below, because the SqlDataReader string indexer throws IndexOutOfRangeException
		/// for a missing column.
		/// </summary>
		public static List<NewsCategory> NewsCategory ( SqlDataReader rdr)
		{
			// using accepts a null reference, so the null check can sit inside it without a
			// NullReferenceException on disposal.
			using(rdr)
			{
				// A null reader gives null rather than an empty list. Callers have to tell "no
				// reader" (null) apart from "no rows" (empty list).
				if(rdr == null)
					return null;
				List<NewsCategory> m=new List<NewsCategory>();
				while(rdr.Read())
				{
					NewsCategory o=new NewsCategory();
					// Fields read with a default argument are non-nullable on the record. The
					// ...Null readers feed nullable fields, so a NULL column can stay null there.
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.NewsCategoryName = U.GetDBString(rdr[ "NewsCategoryName"],""); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					// Unlike the other record types here, NewsCategory maps no SysRef column, so
					// its query does not need one.
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					m.Add(o);
				}
				return m;
			}
		}


		/// <summary>
		/// Runs the query and maps each row to a NewsGroup. Returns null when no reader comes back
		/// and an empty list when there are no rows. The column list must stay in step with the
		/// reader overload below, because the mapping is written out twice.
		/// </summary>
		public static async Task<List<NewsGroup>> NewsGroup(string sql)
		{

			// The reader is disposed when the block ends, including on an early return or an
			// exception thrown while mapping.
			using(SqlDataReader rdr = await  MyCode.Utils.V(sql))
			{ 
				if(rdr == null)
					return null;
				List<NewsGroup> m=new List<NewsGroup>();
				while(rdr.Read())
				{
					NewsGroup o=new NewsGroup();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.NewsCategoryFK = U.GetDBInt32(rdr[ "NewsCategoryFK"],default( int)); 
					o.NewsFK = U.GetDBInt32(rdr[ "NewsFK"],default( int)); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					m.Add(o);
				}
				return m;
			}
		}

		/// <summary>
		/// Synchronous form. It returns a List, so the result of U.W resolves to the reader
		/// overload, and that overload disposes the reader.
		/// </summary>
		public static List<NewsGroup> NewsGroup_X(string sql)
		{
			return NewsGroup(U.W(sql));
		}

		/// <summary>
		/// Maps an open reader to NewsGroup records and disposes the reader. The query must select
		/// every column read below, SysRef included.
		/// </summary>
		public static List<NewsGroup> NewsGroup( SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				List<NewsGroup> m=new List<NewsGroup>();
				while(rdr.Read())
				{
					NewsGroup o=new NewsGroup();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.NewsCategoryFK = U.GetDBInt32(rdr[ "NewsCategoryFK"],default( int)); 
					o.NewsFK = U.GetDBInt32(rdr[ "NewsFK"],default( int)); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					m.Add(o);
				}
				return m;
			}
		}


		/// <summary>
		/// Runs the query and maps each row to a MergeRequestOthers. Returns null when no reader
		/// comes back. The mapping repeats the reader overload below, so any column change has to
		/// be made in both.
		/// </summary>
		public static async Task<List<MergeRequestOthers>> MergeRequestOthers(string sql)
		{

			using(SqlDataReader rdr = await  MyCode.Utils.V(sql))
			{ 
				if(rdr == null)
					return null;
				List<MergeRequestOthers> m=new List<MergeRequestOthers>();
				while(rdr.Read())
				{
					MergeRequestOthers o=new MergeRequestOthers();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.ObjectsFK = U.GetDBInt32(rdr[ "ObjectsFK"],default( int)); 
					o.OldValue = U.GetDBString(rdr[ "OldValue"],""); 
					o.NewValue = U.GetDBString(rdr[ "NewValue"],""); 
					// OldEntryId and NewEntryId are non-nullable. The reviewer, approver and
					// EmployeeQueriesFK fields further down are nullable.
					o.OldEntryId = U.GetDBInt32(rdr[ "OldEntryId"],default( int)); 
					o.NewEntryId = U.GetDBInt32(rdr[ "NewEntryId"],default( int)); 
					o.ReasonForMerge = U.GetDBString(rdr[ "ReasonForMerge"],""); 
					o.ReviewedBy = U.GetDBInt32Null(rdr[ "ReviewedBy"]); 
					o.ReviewedOn = U.GetDBDateTimeNull(rdr[ "ReviewedOn"]); 
					o.ApprovedBy = U.GetDBInt32Null(rdr[ "ApprovedBy"]); 
					o.ApprovedOn = U.GetDBDateTimeNull(rdr[ "ApprovedOn"]); 
					o.EmployeeQueriesFK = U.GetDBInt32Null(rdr[ "EmployeeQueriesFK"]); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					m.Add(o);
				}
				return m;
			}
		}

		/// <summary>
		/// Synchronous form. It hands U.W's result to the reader overload, which owns and disposes
		/// it.
		/// </summary>
		public static List<MergeRequestOthers> MergeRequestOthers_X(string sql)
		{
			return MergeRequestOthers(U.W(sql));
		}

		/// <summary>
		/// Maps an open reader to MergeRequestOthers records and disposes the reader. Every column
		/// read below must be present in the result set.
		/// </summary>
		public static List<MergeRequestOthers> MergeRequestOthers( SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				List<MergeRequestOthers> m=new List<MergeRequestOthers>();
				while(rdr.Read())
				{
					MergeRequestOthers o=new MergeRequestOthers();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.ObjectsFK = U.GetDBInt32(rdr[ "ObjectsFK"],default( int)); 
					o.OldValue = U.GetDBString(rdr[ "OldValue"],""); 
					o.NewValue = U.GetDBString(rdr[ "NewValue"],""); 
					o.OldEntryId = U.GetDBInt32(rdr[ "OldEntryId"],default( int)); 
					o.NewEntryId = U.GetDBInt32(rdr[ "NewEntryId"],default( int)); 
					o.ReasonForMerge = U.GetDBString(rdr[ "ReasonForMerge"],""); 
					o.ReviewedBy = U.GetDBInt32Null(rdr[ "ReviewedBy"]); 
					o.ReviewedOn = U.GetDBDateTimeNull(rdr[ "ReviewedOn"]); 
					o.ApprovedBy = U.GetDBInt32Null(rdr[ "ApprovedBy"]); 
					o.ApprovedOn = U.GetDBDateTimeNull(rdr[ "ApprovedOn"]); 
					o.EmployeeQueriesFK = U.GetDBInt32Null(rdr[ "EmployeeQueriesFK"]); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					m.Add(o);
				}
				return m;
			}
		}


		/// <summary>
		/// Runs the query and maps each row to a WhtDeduction. Returns null when no reader comes
		/// back and an empty list when there are no rows. The mapping is duplicated in the reader
		/// overload below.
		/// </summary>
		public static async Task<List<WhtDeduction>> WhtDeduction(string sql)
		{

			using(SqlDataReader rdr = await  MyCode.Utils.V(sql))
			{ 
				if(rdr == null)
					return null;
				List<WhtDeduction> m=new List<WhtDeduction>();
				while(rdr.Read())
				{
					WhtDeduction o=new WhtDeduction();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.TaxPayer = U.GetDBInt32(rdr[ "TaxPayer"],default( int)); 
					o.StateOfResidence = U.GetDBInt32(rdr[ "StateOfResidence"],default( int)); 
					// CurrencyFK is the only nullable foreign key on this record. TaxPayer and
					// StateOfResidence are non-nullable.
					o.CurrencyFK = U.GetDBInt32Null(rdr[ "CurrencyFK"]); 
					// DateDeducted is read with no default argument into a non-nullable field,
					// unlike the nullable audit dates.
					o.DateDeducted = U.GetDBDateTime(rdr[ "DateDeducted"]); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					o.Reference = U.GetDBString(rdr[ "Reference"],""); 
					o.Notes = U.GetDBString(rdr[ "Notes"],""); 
					m.Add(o);
				}
				return m;
			}
		}

		/// <summary>
		/// Synchronous form. It routes through the reader overload, which disposes the reader.
		/// </summary>
		public static List<WhtDeduction> WhtDeduction_X(string sql)
		{
			return WhtDeduction(U.W(sql));
		}

		/// <summary>
		/// Maps an open reader to WhtDeduction records and disposes the reader. The query must
		/// include Reference and Notes as well as the audit columns.
		/// </summary>
		public static List<WhtDeduction> WhtDeduction( SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				List<WhtDeduction> m=new List<WhtDeduction>();
				while(rdr.Read())
				{
					WhtDeduction o=new WhtDeduction();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.TaxPayer = U.GetDBInt32(rdr[ "TaxPayer"],default( int)); 
					o.StateOfResidence = U.GetDBInt32(rdr[ "StateOfResidence"],default( int)); 
					o.CurrencyFK = U.GetDBInt32Null(rdr[ "CurrencyFK"]); 
					o.DateDeducted = U.GetDBDateTime(rdr[ "DateDeducted"]); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					o.Reference = U.GetDBString(rdr[ "Reference"],""); 
					o.Notes = U.GetDBString(rdr[ "Notes"],""); 
					m.Add(o);
				}
				return m;
			}
		}


		/// <summary>
		/// Runs the query and maps each row to a WhtDeductionAttachment. Returns null when no
		/// reader comes back. The mapping repeats the reader overload below.
		/// </summary>
		public static async Task<List<WhtDeductionAttachment>> WhtDeductionAttachment(string sql)
		{

			using(SqlDataReader rdr = await  MyCode.Utils.V(sql))
			{ 
				if(rdr == null)
					return null;
				List<WhtDeductionAttachment> m=new List<WhtDeductionAttachment>();
				while(rdr.Read())
				{
					WhtDeductionAttachment o=new WhtDeductionAttachment();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.WhtDeductionFK = U.GetDBInt32(rdr[ "WhtDeductionFK"],default( int)); 
					o.Filename = U.GetDBString(rdr[ "Filename"],""); 
					// FileSize and AttachmentType are nullable. WhtDeductionFK is non-nullable, so
					// every attachment row maps to a deduction key.
					o.FileSize = U.GetDBInt32Null(rdr[ "FileSize"]); 
					o.MimeType = U.GetDBString(rdr[ "MimeType"],""); 
					o.Notes = U.GetDBString(rdr[ "Notes"],""); 
					o.AttachmentType = U.GetDBInt32Null(rdr[ "AttachmentType"]); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					m.Add(o);
				}
				return m;
			}
		}

		/// <summary>
		/// Synchronous form. It routes through the reader overload, which disposes the reader.
		/// </summary>
		public static List<WhtDeductionAttachment> WhtDeductionAttachment_X(string sql)
		{
			return WhtDeductionAttachment(U.W(sql));
		}

		/// <summary>
		/// Maps an open reader to WhtDeductionAttachment records and disposes the reader.
		/// </summary>
		public static List<WhtDeductionAttachment> WhtDeductionAttachment( SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				List<WhtDeductionAttachment> m=new List<WhtDeductionAttachment>();
				while(rdr.Read())
				{
					WhtDeductionAttachment o=new WhtDeductionAttachment();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.WhtDeductionFK = U.GetDBInt32(rdr[ "WhtDeductionFK"],default( int)); 
					o.Filename = U.GetDBString(rdr[ "Filename"],""); 
					o.FileSize = U.GetDBInt32Null(rdr[ "FileSize"]); 
					o.MimeType = U.GetDBString(rdr[ "MimeType"],""); 
					o.Notes = U.GetDBString(rdr[ "Notes"],""); 
					o.AttachmentType = U.GetDBInt32Null(rdr[ "AttachmentType"]); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					m.Add(o);
				}
				return m;
			}
		}


		/// <summary>
		/// Runs the query and maps each row to a WhtDeductionAttachmentType. Returns null when no
		/// reader comes back. This record has no SysRef column.
		/// </summary>
		public static async Task<List<WhtDeductionAttachmentType>> WhtDeductionAttachmentType(string sql)
		{

			using(SqlDataReader rdr = await  MyCode.Utils.V(sql))
			{ 
				if(rdr == null)
					return null;
				List<WhtDeductionAttachmentType> m=new List<WhtDeductionAttachmentType>();
				while(rdr.Read())
				{
					WhtDeductionAttachmentType o=new WhtDeductionAttachmentType();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.WhtDeductionAttachmentTypeName = U.GetDBString(rdr[ "WhtDeductionAttachmentTypeName"],""); 
					o.IsRequired = U.GetDBBool(rdr[ "IsRequired"],default( bool)); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					m.Add(o);
				}
				return m;
			}
		}

		/// <summary>
		/// Synchronous form. It routes through the reader overload, which disposes the reader.
		/// </summary>
		public static List<WhtDeductionAttachmentType> WhtDeductionAttachmentType_X(string sql)
		{
			return WhtDeductionAttachmentType(U.W(sql));
		}

		/// <summary>
		/// Maps an open reader to WhtDeductionAttachmentType records and disposes the reader.
		/// </summary>
		public static List<WhtDeductionAttachmentType> WhtDeductionAttachmentType( SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				List<WhtDeductionAttachmentType> m=new List<WhtDeductionAttachmentType>();
				while(rdr.Read())
				{
					WhtDeductionAttachmentType o=new WhtDeductionAttachmentType();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.WhtDeductionAttachmentTypeName = U.GetDBString(rdr[ "WhtDeductionAttachmentTypeName"],""); 
					o.IsRequired = U.GetDBBool(rdr[ "IsRequired"],default( bool)); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					m.Add(o);
				}
				return m;
			}
		}


		/// <summary>
		/// Runs the query and maps each row to a WhtRate. Returns null when no reader comes back.
		/// The mapping is duplicated in the reader overload below.
		/// </summary>
		public static async Task<List<WhtRate>> WhtRate(string sql)
		{

			using(SqlDataReader rdr = await  MyCode.Utils.V(sql))
			{ 
				if(rdr == null)
					return null;
				List<WhtRate> m=new List<WhtRate>();
				while(rdr.Read())
				{
					WhtRate o=new WhtRate();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.WhtTypeFK = U.GetDBInt32(rdr[ "WhtTypeFK"],default( int)); 
					// AppliedRate is read as decimal, so no binary floating-point rounding is
					// added on the way in.
					o.AppliedRate = U.GetDBDecimal(rdr[ "AppliedRate"],default( decimal)); 
					// StartDate is non-nullable. EndDate is nullable, so a rate can have no end
					// date.
					o.StartDate = U.GetDBDateTime(rdr[ "StartDate"]); 
					o.EndDate = U.GetDBDateTimeNull(rdr[ "EndDate"]); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					o.IsCorporate = U.GetDBBool(rdr[ "IsCorporate"],default( bool)); 
					m.Add(o);
				}
				return m;
			}
		}

		/// <summary>
		/// Synchronous form. It routes through the reader overload, which disposes the reader.
		/// </summary>
		public static List<WhtRate> WhtRate_X(string sql)
		{
			return WhtRate(U.W(sql));
		}

		/// <summary>
		/// Maps an open reader to WhtRate records and disposes the reader. The query must include
		/// IsCorporate.
		/// </summary>
		public static List<WhtRate> WhtRate( SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				List<WhtRate> m=new List<WhtRate>();
				while(rdr.Read())
				{
					WhtRate o=new WhtRate();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.WhtTypeFK = U.GetDBInt32(rdr[ "WhtTypeFK"],default( int)); 
					o.AppliedRate = U.GetDBDecimal(rdr[ "AppliedRate"],default( decimal)); 
					o.StartDate = U.GetDBDateTime(rdr[ "StartDate"]); 
					o.EndDate = U.GetDBDateTimeNull(rdr[ "EndDate"]); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					o.IsCorporate = U.GetDBBool(rdr[ "IsCorporate"],default( bool)); 
					m.Add(o);
				}
				return m;
			}
		}


		/// <summary>
		/// Runs the query and maps each row to a WhtType. Returns null when no reader comes back.
		/// This record has no SysRef column.
		/// </summary>
		public static async Task<List<WhtType>> WhtType(string sql)
		{

			using(SqlDataReader rdr = await  MyCode.Utils.V(sql))
			{ 
				if(rdr == null)
					return null;
				List<WhtType> m=new List<WhtType>();
				while(rdr.Read())
				{
					WhtType o=new WhtType();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.WhtTypeName = U.GetDBString(rdr[ "WhtTypeName"],""); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					m.Add(o);
				}
				return m;
			}
		}

		/// <summary>
		/// Synchronous form. It routes through the reader overload, which disposes the reader.
		/// </summary>
		public static List<WhtType> WhtType_X(string sql)
		{
			return WhtType(U.W(sql));
		}

		/// <summary>
		/// Maps an open reader to WhtType records and disposes the reader.
		/// </summary>
		public static List<WhtType> WhtType( SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				List<WhtType> m=new List<WhtType>();
				while(rdr.Read())
				{
					WhtType o=new WhtType();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.WhtTypeName = U.GetDBString(rdr[ "WhtTypeName"],""); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					m.Add(o);
				}
				return m;
			}
		}


		/// <summary>
		/// Runs the query and maps each row to a NoncorporateDuplicateAllowed. Returns null when no
		/// reader comes back. The mapping is duplicated in the reader overload below.
		/// </summary>
		public static async Task<List<NoncorporateDuplicateAllowed>> NoncorporateDuplicateAllowed(string sql)
		{

			using(SqlDataReader rdr = await  MyCode.Utils.V(sql))
			{ 
				if(rdr == null)
					return null;
				List<NoncorporateDuplicateAllowed> m=new List<NoncorporateDuplicateAllowed>();
				while(rdr.Read())
				{
					NoncorporateDuplicateAllowed o=new NoncorporateDuplicateAllowed();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					// Both duplicate-name keys are nullable, so a row may carry either one, both
					// or neither. RequestedBy and NoncorporateFK are non-nullable.
					o.NoncorporateDuplicateFullNameFK = U.GetDBInt32Null(rdr[ "NoncorporateDuplicateFullNameFK"]); 
					o.NoncorporateDuplicateFirstLastNameFK = U.GetDBInt32Null(rdr[ "NoncorporateDuplicateFirstLastNameFK"]); 
					o.RequestedBy = U.GetDBInt32(rdr[ "RequestedBy"],default( int)); 
					o.Notes = U.GetDBString(rdr[ "Notes"],""); 
					o.NoncorporateFK = U.GetDBInt32(rdr[ "NoncorporateFK"],default( int)); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					m.Add(o);
				}
				return m;
			}
		}

		/// <summary>
		/// Synchronous form. It routes through the reader overload, which disposes the reader.
		/// </summary>
		public static List<NoncorporateDuplicateAllowed> NoncorporateDuplicateAllowed_X(string sql)
		{
			return NoncorporateDuplicateAllowed(U.W(sql));
		}

		/// <summary>
		/// Maps an open reader to NoncorporateDuplicateAllowed records and disposes the reader.
		/// </summary>
		public static List<NoncorporateDuplicateAllowed> NoncorporateDuplicateAllowed( SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				List<NoncorporateDuplicateAllowed> m=new List<NoncorporateDuplicateAllowed>();
				while(rdr.Read())
				{
					NoncorporateDuplicateAllowed o=new NoncorporateDuplicateAllowed();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.NoncorporateDuplicateFullNameFK = U.GetDBInt32Null(rdr[ "NoncorporateDuplicateFullNameFK"]); 
					o.NoncorporateDuplicateFirstLastNameFK = U.GetDBInt32Null(rdr[ "NoncorporateDuplicateFirstLastNameFK"]); 
					o.RequestedBy = U.GetDBInt32(rdr[ "RequestedBy"],default( int)); 
					o.Notes = U.GetDBString(rdr[ "Notes"],""); 
					o.NoncorporateFK = U.GetDBInt32(rdr[ "NoncorporateFK"],default( int)); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					o.SysRef = U.GetDBString(rdr[ "SysRef"],""); 
					m.Add(o);
				}
				return m;
			}
		}


		/// <summary>
		/// Runs the query and maps each row to a NoncorporateDuplicateFirstLastName. Returns null
		/// when no reader comes back. The column is spelled SurName and must match the query's
		/// column name.
		/// </summary>
		public static async Task<List<NoncorporateDuplicateFirstLastName>> NoncorporateDuplicateFirstLastName(string sql)
		{

			using(SqlDataReader rdr = await  MyCode.Utils.V(sql))
			{ 
				if(rdr == null)
					return null;
				List<NoncorporateDuplicateFirstLastName> m=new List<NoncorporateDuplicateFirstLastName>();
				while(rdr.Read())
				{
					NoncorporateDuplicateFirstLastName o=new NoncorporateDuplicateFirstLastName();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.FirstName = U.GetDBString(rdr[ "FirstName"],""); 
					o.SurName = U.GetDBString(rdr[ "SurName"],""); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					m.Add(o);
				}
				return m;
			}
		}

		/// <summary>
		/// Synchronous form. It routes through the reader overload, which disposes the reader.
		/// </summary>
		public static List<NoncorporateDuplicateFirstLastName> NoncorporateDuplicateFirstLastName_X(string sql)
		{
			return NoncorporateDuplicateFirstLastName(U.W(sql));
		}

		/// <summary>
		/// Maps an open reader to NoncorporateDuplicateFirstLastName records and disposes the
		/// reader.
		/// </summary>
		public static List<NoncorporateDuplicateFirstLastName> NoncorporateDuplicateFirstLastName( SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				List<NoncorporateDuplicateFirstLastName> m=new List<NoncorporateDuplicateFirstLastName>();
				while(rdr.Read())
				{
					NoncorporateDuplicateFirstLastName o=new NoncorporateDuplicateFirstLastName();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.FirstName = U.GetDBString(rdr[ "FirstName"],""); 
					o.SurName = U.GetDBString(rdr[ "SurName"],""); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					m.Add(o);
				}
				return m;
			}
		}


		/// <summary>
		/// Runs the query and maps each row to a NoncorporateDuplicateFullName. Returns null when
		/// no reader comes back.
		/// </summary>
		public static async Task<List<NoncorporateDuplicateFullName>> NoncorporateDuplicateFullName(string sql)
		{

			using(SqlDataReader rdr = await  MyCode.Utils.V(sql))
			{ 
				if(rdr == null)
					return null;
				List<NoncorporateDuplicateFullName> m=new List<NoncorporateDuplicateFullName>();
				while(rdr.Read())
				{
					NoncorporateDuplicateFullName o=new NoncorporateDuplicateFullName();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.NoncorporateFullName = U.GetDBString(rdr[ "NoncorporateFullName"],""); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					m.Add(o);
				}
				return m;
			}
		}

		/// <summary>
		/// Synchronous form. It routes through the reader overload, which disposes the reader.
		/// </summary>
		public static List<NoncorporateDuplicateFullName> NoncorporateDuplicateFullName_X(string sql)
		{
			return NoncorporateDuplicateFullName(U.W(sql));
		}

		/// <summary>
		/// Maps an open reader to NoncorporateDuplicateFullName records and disposes the reader.
		/// </summary>
		public static List<NoncorporateDuplicateFullName> NoncorporateDuplicateFullName( SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				List<NoncorporateDuplicateFullName> m=new List<NoncorporateDuplicateFullName>();
				while(rdr.Read())
				{
					NoncorporateDuplicateFullName o=new NoncorporateDuplicateFullName();
					o.EntryID = U.GetDBInt32(rdr[ "EntryID"],default( int)); 
					o.NoncorporateFullName = U.GetDBString(rdr[ "NoncorporateFullName"],""); 
					o.CreatedBy = U.GetDBInt32Null(rdr[ "CreatedBy"]); 
					o.CreatedOn = U.GetDBDateTimeNull(rdr[ "CreatedOn"]); 
					o.UpdatedBy = U.GetDBInt32Null(rdr[ "UpdatedBy"]); 
					o.UpdatedOn = U.GetDBDateTimeNull(rdr[ "UpdatedOn"]); 
					o.IsDeleted = U.GetDBBool(rdr[ "IsDeleted"],default( bool)); 
					o.SysRowVersion = U.GetDBInt64(rdr[ "SysRowVersion"],default( long)); 
					m.Add(o);
				}
				return m;
			}
		}


		/// <summary>
		/// Unlike the other async loaders, this one hands the reader to the reader overload rather
		/// than mapping inline. Column changes therefore need making in one place only, and that
		/// overload takes over disposal of the reader.
		/// </summary>
		#if REPEAT // built in DTO.PostingAuthorisation-StaffLoanRequestGuarantor.cs
		public static async Task<List<PostingAuthorisation>> PostingAuthorisation(string sql)
		{

			return PostingAuthorisation(await  MyCode.Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Synchronous form. It shares the same reader overload as the async method above.
		/// </summary>
		public static List<PostingAuthorisation> PostingAuthorisation_X(string sql)
		{
			return PostingAuthorisation(U.W(sql));
		}






    }

}
