/*
 * Holds the criteria of a search form as start and end pairs, one pair per column, and turns them
 * into a T-SQL Exec statement text for a stored procedure. Model binding and the data annotations
 * fill and check the properties first. Search then reads them, together with the user and session
 * ids from the session, and builds the call. Each end value is checked against its start value.
 * Only criteria that have a value become procedure arguments. The procedure name passes through
 * QuoteProcedureName so that each dot-separated part is bracketed once.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CacReturns_Search
	{

		#region Fields
			/// <summary>
			/// The fields ending in _1 hold the start of each range and are paired by name with the
			/// fields ending in _2, which hold the end of the same range; either side may be null,
			/// which leaves that bound out of the call.
			/// </summary>
			private int? _EntryID_1;
			private int? _CacCompanyFK_1;
			private DateTime? _ReturnsDate_1;
			private int? _ReturnsTypeFK_1;
			private int? _RegisteredOffice_1;
			private int? _RegistersLocation_1;
			private DateTime? _YearEnd_1;
			private int? _BillDetailsFK_1;
			private int? _ConfirmedBy_1;
			/// <summary>
			/// End-of-range values; each matching _2 property is compared against its _1 partner by
			/// the GenericCompare attribute.
			/// </summary>
			private int? _EntryID_2;
			private int? _CacCompanyFK_2;
			private DateTime? _ReturnsDate_2;
			private int? _ReturnsTypeFK_2;
			private int? _RegisteredOffice_2;
			private int? _RegistersLocation_2;
			private DateTime? _YearEnd_2;
			private int? _BillDetailsFK_2;
			private int? _ConfirmedBy_2;
			/// <summary>
			/// Default procedure name; the Bind attribute on the class excludes SysDataSP, so a
			/// posted form cannot change it and only code can set it.
			/// </summary>
			private String _SysDataSP = "SP_gr_CacReturns_Search";
		#endregion


		#region Properties
			/// <summary>
			/// The digits-only pattern checks the posted text for this nullable int, so a sign,
			/// decimal point or letters give the "only numbers" message.
			/// </summary>
			[Display(Name = "EntryID")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? EntryID_1
			{ 
				get { return _EntryID_1; }
				set { _EntryID_1 = value; }
			}
			
			[Display(Name = "CacCompanyFK")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? CacCompanyFK_1
			{ 
				get { return _CacCompanyFK_1; }
				set { _CacCompanyFK_1 = value; }
			}
			
			/// <summary>
			/// Dates are shown and edited as day, short month name and year, for example
			/// 05-Mar-2021; only the date part is meant to be entered.
			/// </summary>
			[Display(Name = "ReturnsDate")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			public DateTime? ReturnsDate_1
			{ 
				get { return _ReturnsDate_1; }
				set { _ReturnsDate_1 = value; }
			}
			
			[Display(Name = "ReturnsTypeFK")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? ReturnsTypeFK_1
			{ 
				get { return _ReturnsTypeFK_1; }
				set { _ReturnsTypeFK_1 = value; }
			}
			
			[Display(Name = "RegisteredOffice")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? RegisteredOffice_1
			{ 
				get { return _RegisteredOffice_1; }
				set { _RegisteredOffice_1 = value; }
			}
			
			[Display(Name = "RegistersLocation")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? RegistersLocation_1
			{ 
				get { return _RegistersLocation_1; }
				set { _RegistersLocation_1 = value; }
			}
			
			[Display(Name = "YearEnd")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			public DateTime? YearEnd_1
			{ 
				get { return _YearEnd_1; }
				set { _YearEnd_1 = value; }
			}
			
			[Display(Name = "BillDetailsFK")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? BillDetailsFK_1
			{ 
				get { return _BillDetailsFK_1; }
				set { _BillDetailsFK_1 = value; }
			}
			
			[Display(Name = "ConfirmedBy")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? ConfirmedBy_1
			{ 
				get { return _ConfirmedBy_1; }
				set { _ConfirmedBy_1 = value; }
			}
			
			/// <summary>
			/// GenericCompare names EntryID_1 as its partner, so an end below the start fails
			/// validation with the given message; renaming a _1 property means updating this string
			/// too.
			/// </summary>
			[Display(Name = "EntryID")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			public int? EntryID_2
			{ 
				get { return _EntryID_2; }
				set { _EntryID_2 = value; }
			}
			
			[Display(Name = "CacCompanyFK")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "CacCompanyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			public int? CacCompanyFK_2
			{ 
				get { return _CacCompanyFK_2; }
				set { _CacCompanyFK_2 = value; }
			}
			
			[Display(Name = "ReturnsDate")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[GenericCompare(CompareToPropertyName = "ReturnsDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			public DateTime? ReturnsDate_2
			{ 
				get { return _ReturnsDate_2; }
				set { _ReturnsDate_2 = value; }
			}
			
			[Display(Name = "ReturnsTypeFK")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "ReturnsTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			public int? ReturnsTypeFK_2
			{ 
				get { return _ReturnsTypeFK_2; }
				set { _ReturnsTypeFK_2 = value; }
			}
			
			[Display(Name = "RegisteredOffice")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "RegisteredOffice_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			public int? RegisteredOffice_2
			{ 
				get { return _RegisteredOffice_2; }
				set { _RegisteredOffice_2 = value; }
			}
			
			[Display(Name = "RegistersLocation")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "RegistersLocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			public int? RegistersLocation_2
			{ 
				get { return _RegistersLocation_2; }
				set { _RegistersLocation_2 = value; }
			}
			
			[Display(Name = "YearEnd")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[GenericCompare(CompareToPropertyName = "YearEnd_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			public DateTime? YearEnd_2
			{ 
				get { return _YearEnd_2; }
				set { _YearEnd_2 = value; }
			}
			
			[Display(Name = "BillDetailsFK")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			public int? BillDetailsFK_2
			{ 
				get { return _BillDetailsFK_2; }
				set { _BillDetailsFK_2 = value; }
			}
			
			[Display(Name = "ConfirmedBy")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "ConfirmedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			public int? ConfirmedBy_2
			{ 
				get { return _ConfirmedBy_2; }
				set { _ConfirmedBy_2 = value; }
			}
			
			/// <summary>
			/// The getter is private, so only Search in this class reads the name, while any code
			/// may still assign a different procedure.
			/// </summary>
			public String SysDataSP
			{
				private get
				{
					return this._SysDataSP;
				}

				set
				{
					this._SysDataSP = value;
				}
			}
		#endregion


		#region Public Methods
			/// <summary>
			/// Builds the statement text only and does not run it; the caller executes it.
			/// </summary>
			public String Search()
			{
				// The session user id and session id always come first, followed by the filters in
				// pair order (EntryID_1, EntryID_2, CacCompanyFK_1 and so on), and each filter is
				// added only when HasValue is true. Because every argument is named, SQL Server
				// binds them by name, and any filter left out takes the procedure's own default.
				// For example, with only EntryID_1 = 5 set, the text is the Exec with the quoted
				// name, the two session arguments and one ", @EntryID_1 = " part. Dates go through
				// Utils.ToDateString; integers go through ToString.
				return
					"Exec " + QuoteProcedureName(SysDataSP) + " " +
					" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
					",@sdsid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

					((EntryID_1.HasValue) ? (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) : "") + 
					((EntryID_2.HasValue) ? (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) : "") + 
					((CacCompanyFK_1.HasValue) ? (", @CacCompanyFK_1 = " + Utils.valNull(CacCompanyFK_1.ToString(), true)) : "") + 
					((CacCompanyFK_2.HasValue) ? (", @CacCompanyFK_2 = " + Utils.valNull(CacCompanyFK_2.ToString(), true)) : "") + 
					((ReturnsDate_1.HasValue) ? (", @ReturnsDate_1 = " + Utils.valNull(Utils.ToDateString(ReturnsDate_1))) : "") + 
					((ReturnsDate_2.HasValue) ? (", @ReturnsDate_2 = " + Utils.valNull(Utils.ToDateString(ReturnsDate_2))) : "") + 
					((ReturnsTypeFK_1.HasValue) ? (", @ReturnsTypeFK_1 = " + Utils.valNull(ReturnsTypeFK_1.ToString(), true)) : "") + 
					((ReturnsTypeFK_2.HasValue) ? (", @ReturnsTypeFK_2 = " + Utils.valNull(ReturnsTypeFK_2.ToString(), true)) : "") + 
					((RegisteredOffice_1.HasValue) ? (", @RegisteredOffice_1 = " + Utils.valNull(RegisteredOffice_1.ToString(), true)) : "") + 
					((RegisteredOffice_2.HasValue) ? (", @RegisteredOffice_2 = " + Utils.valNull(RegisteredOffice_2.ToString(), true)) : "") + 
					((RegistersLocation_1.HasValue) ? (", @RegistersLocation_1 = " + Utils.valNull(RegistersLocation_1.ToString(), true)) : "") + 
					((RegistersLocation_2.HasValue) ? (", @RegistersLocation_2 = " + Utils.valNull(RegistersLocation_2.ToString(), true)) : "") + 
					((YearEnd_1.HasValue) ? (", @YearEnd_1 = " + Utils.valNull(Utils.ToDateString(YearEnd_1))) : "") + 
					((YearEnd_2.HasValue) ? (", @YearEnd_2 = " + Utils.valNull(Utils.ToDateString(YearEnd_2))) : "") + 
					((BillDetailsFK_1.HasValue) ? (", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true)) : "") + 
					((BillDetailsFK_2.HasValue) ? (", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true)) : "") + 
					((ConfirmedBy_1.HasValue) ? (", @ConfirmedBy_1 = " + Utils.valNull(ConfirmedBy_1.ToString(), true)) : "") + 
					((ConfirmedBy_2.HasValue) ? (", @ConfirmedBy_2 = " + Utils.valNull(ConfirmedBy_2.ToString(), true)) : "");
			}
		#endregion


		#region Private Methods
			/// <summary>
			/// Turns a possibly schema-qualified name such as dbo.SP_x into [dbo].[SP_x], and
			/// leaves [dbo].[SP_x] unchanged, so that quoting twice still gives one pair of
			/// brackets per part.
			/// </summary>
			private static String QuoteProcedureName(String name)
			{
				// The builder is used only for its quoting helpers; its default prefix and suffix
				// are square brackets, and no connection or command is attached.
				SqlCommandBuilder builder = new SqlCommandBuilder();
				// A null name throws here, so SysDataSP must be set to a non-null value before
				// Search is called.
				String[] parts = name.Split('.');
				for (int i = 0; i < parts.Length; i++)
				{
					// Each part is trimmed and its existing brackets are stripped before it is
					// quoted again. QuoteIdentifier doubles any closing bracket inside the part,
					// so a part such as a]b becomes [a]]b].
					parts[i] = builder.QuoteIdentifier(builder.UnquoteIdentifier(parts[i].Trim()));
				}
				// The parts are joined in their original order, so a one-part name gives a single
				// bracketed identifier and a three-part name keeps database, schema and procedure
				// in sequence.
				return String.Join(".", parts);
			}
		#endregion

	}
}
