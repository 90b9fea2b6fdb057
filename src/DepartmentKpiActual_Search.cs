/*
 * Holds the bounds of a range filter over department KPI actual rows, as posted from an MVC search
 * form, and turns them into a request string for a stored procedure. Each _1 property is a lower
 * bound and each _2 the matching upper bound, and GenericCompare rejects an upper bound below its
 * lower bound. Search() writes the session values first and then the bounds at fixed positions.
 */
using static ErpWeb.Services.Models.Common;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Keeps model binding from setting the procedure name from request data, so only code can
    /// change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DepartmentKpiActual_Search
    {
        public DepartmentKpiActual_Search()
        {
        }

		/// <summary>
		/// Lower bounds, all nullable, so an empty form field stays null and valNull decides what
		/// is sent for it.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get;set;
		}
		[Display(Name = "DepartmentKpiFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DepartmentKpiFK_1
		{
			get;set;
		}
		[Display(Name = "ActualQuantity")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ActualQuantity_1
		{
			get;set;
		}
		[Display(Name = "ActualDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ActualDate_1
		{
			get;set;
		}
		[Display(Name = "Notes")]
		[MaxLength(500)]
		public string Notes_1
		{
			get;set;
		}
		/// <summary>
		/// Upper bounds, each compared with its lower bound, so EntryID_1 = 10 with EntryID_2 = 5
		/// fails validation with the start/end message.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get;set;
		}
		[Display(Name = "DepartmentKpiFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DepartmentKpiFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DepartmentKpiFK_2
		{
			get;set;
		}
		[Display(Name = "ActualQuantity")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActualQuantity_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ActualQuantity_2
		{
			get;set;
		}
		[Display(Name = "ActualDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ActualDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? ActualDate_2
		{
			get;set;
		}
		/// <summary>
		/// Has a length limit but no comparison, and Search() does not send it; only Notes_1 is
		/// passed to the procedure.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(500)]
		public string Notes_2
		{
			get;set;
		}

        #region Sql Functions
        /// <summary>
        /// Held per instance here, unlike the static SysDataSP on DepartmentKpiActual, so changing
        /// it affects only this search object.
        /// </summary>
        private string _SysDataSP = "data_DepartmentKpiActual";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Every bound is appended, null when it has no value, so the procedure receives a
        /// fixed-length list and tells the fields apart by position.
        /// </summary>
        public string Search()
        {
            // Unlike the static builders on DepartmentKpiActual, this wraps the session id with
            // SingleQuotesExceptNull and closes the text with ]}. Integer bounds go to valNull
            // with true, dates go through ToDateString first, and Notes_1 goes with false. The
            // pairs follow in the order EntryID, DepartmentKpiFK, ActualQuantity, ActualDate, then
            // Notes_1.
            return @"{""SPName"":""" + SysDataSP
                    + @""" ,""V"": [" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + @", " + MyCode.Utils.valNull(EntryID_1?.ToString(), true)
                    + @", " + MyCode.Utils.valNull(EntryID_2?.ToString(), true)
                    + @", " + MyCode.Utils.valNull(DepartmentKpiFK_1?.ToString(), true)
                    + @", " + MyCode.Utils.valNull(DepartmentKpiFK_2?.ToString(), true)
                    + @", " + MyCode.Utils.valNull(ActualQuantity_1?.ToString(), true)
                    + @", " + MyCode.Utils.valNull(ActualQuantity_2?.ToString(), true)
                    + @", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualDate_1))
                    + @", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualDate_2))
                    + @", " + MyCode.Utils.valNull(Notes_1, false)
                    + @"]}";
        }

        #endregion
    }
}
