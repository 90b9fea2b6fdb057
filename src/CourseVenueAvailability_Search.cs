/*
 * Holds an optional start and end bound for each of four columns (EntryID, CourseVenueFK,
 * UnavailableFrom, UnavailableTo), filled by MVC model binding and checked by data annotations.
 * Search then turns the bounds that are set into one string, joined after the SysDataSP value and
 * two session values. Only the bounds the user filled in add their own text segment.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web.Mvc;
using A;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means posted form or query values cannot replace its
    /// initialized value; it changes only through code that calls the setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CourseVenueAvailability_Search
    {
		/// <summary>
		/// The private getter leaves Search as the only reader, so the value goes into the output
		/// string and is never exposed to views.
		/// </summary>
		public string SysDataSP { private get; set; } = OTWB.B(805195);

        
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
		public Int32? EntryID_1 { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "CourseVenueFK")]
		public Int32? CourseVenueFK_1 { get; set; }


		[Display(Name = "UnavailableFrom"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UnavailableFrom_1 { get; set; }
		

		[Display(Name = "UnavailableTo"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UnavailableTo_1 { get; set; }
		


	
		/// <summary>
		/// Each _2 property is the end of a range whose start is the matching _1 property;
		/// GenericCompare is set up to reject an end below its start.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")
            , GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")
        ]
		public Int32? EntryID_2 { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "CourseVenueFK")
            , GenericCompare(CompareToPropertyName = "CourseVenueFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")
        ]
		public Int32? CourseVenueFK_2 { get; set; }


		[Display(Name = "UnavailableFrom"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)
            , GenericCompare(CompareToPropertyName = "UnavailableFrom_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")
        ]
		public DateTime? UnavailableFrom_2 { get; set; }
		

		[Display(Name = "UnavailableTo"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)
            , GenericCompare(CompareToPropertyName = "UnavailableTo_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")
        ]
		public DateTime? UnavailableTo_2 { get; set; }
		



        /// <summary>
        /// Each null property adds the shared OTWB.B(1178) segment, and each set one adds its own
        /// prefix plus its value. For example, EntryID_1 = 5 with EntryID_2 null adds OTWB.B(16669)
        /// + Utils.valNull("5", true), then OTWB.B(1178).
        /// </summary>
        public string Search()
		{
			// Integer bounds are passed to Utils.valNull with true, while dates first go through
			// Utils.ToDateString and then to valNull without that flag.
			return OTWB.B(5722) + this.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
				+
				(this.EntryID_1 == null ? OTWB.B(1178) : OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true))
				+ (this.EntryID_2 == null ? OTWB.B(1178) : OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true))
				+ (this.CourseVenueFK_1 == null ? OTWB.B(1178) : OTWB.B(358811) + Utils.valNull(this.CourseVenueFK_1.ToString(), true))
				+ (this.CourseVenueFK_2 == null ? OTWB.B(1178) : OTWB.B(358854) + Utils.valNull(this.CourseVenueFK_2.ToString(), true))
				+ (this.UnavailableFrom_1 == null ? OTWB.B(1178) : OTWB.B(805254) + Utils.valNull(Utils.ToDateString(this.UnavailableFrom_1)))
				+ (this.UnavailableFrom_2 == null ? OTWB.B(1178) : OTWB.B(805301) + Utils.valNull(Utils.ToDateString(this.UnavailableFrom_2)))
				+ (this.UnavailableTo_1 == null ? OTWB.B(1178) : OTWB.B(805348) + Utils.valNull(Utils.ToDateString(this.UnavailableTo_1)))
				+ (this.UnavailableTo_2 == null ? OTWB.B(1178) : OTWB.B(805391) + Utils.valNull(Utils.ToDateString(this.UnavailableTo_2)))
				;
		}
	
    }
    
}
