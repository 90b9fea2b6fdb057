using static ErpWeb.Services.Models.Common;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public class DepartmentKpiActual_Search
    {
        public DepartmentKpiActual_Search()
        {
        }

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
		/// Each _2 property is the upper bound of a range; GenericCompare requires it to be at
		/// least its _1 partner.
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
		[Display(Name = "Notes")]
		[MaxLength(500)]
		public string Notes_2
		{
			get;set;
		}

        #region Sql Functions
        /// <summary>
        /// An instance field here, unlike the static one on DepartmentKpiActual, so changing it
        /// affects only this search object.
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
        /// Only bounds that have a value are appended, so the procedure receives a variable-length
        /// list and has to tell the fields apart by count and position. Omitting EntryID_1 shifts
        /// every later value one place left.
        /// </summary>
        public string Search()
        {
            return @"{""SPName"":""" + SysDataSP
                    + @""" ,""V"": [" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", " + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                    + (EntryID_1.HasValue ? @", " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                    + (EntryID_2.HasValue ? @", " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                    + (DepartmentKpiFK_1.HasValue ? @", " + MyCode.Utils.valNull(DepartmentKpiFK_1.ToString(), true) : "")
                    + (DepartmentKpiFK_2.HasValue ? @", " + MyCode.Utils.valNull(DepartmentKpiFK_2.ToString(), true) : "")
                    + (ActualQuantity_1.HasValue ? @", " + MyCode.Utils.valNull(ActualQuantity_1.ToString(), true) : "")
                    + (ActualQuantity_2.HasValue ? @", " + MyCode.Utils.valNull(ActualQuantity_2.ToString(), true) : "")
                    + (ActualDate_1.HasValue ? @", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualDate_1)) : "")
                    + (ActualDate_2.HasValue ? @", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualDate_2)) : "")
                    + (Notes_1 != null ? @", " + MyCode.Utils.valNull(Notes_1, false) : "")
                    + @"]}";
        }

        #endregion
    }
}
