/*
 * Holds the filter values for a hotel-room search and turns them into a query-string fragment.
 * Each searchable column has a pair of properties: the _1 members hold a start or single value,
 * and the _2 members hold an end value. Numeric _2 members are checked by GenericCompare to be
 * greater than or equal to their _1 partner. After model binding fills the properties, Search()
 * reads them, together with two session values and the private SysDataSP name, and joins them into
 * one string in which every parameter begins with "&".
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;

namespace ErpWeb.Services
{
    namespace Models
    {
        /// <summary>
        /// Because SysDataSP is excluded from binding, a posted form or query value cannot replace
        /// the procedure name, so it keeps its default unless server code sets it.
        /// </summary>
        [Bind(Exclude = "SysDataSP")]
        public class HotelRoom_Search
        {
            /// <summary>
            /// Each backing field stores its property value unchanged. The properties add nothing
            /// beyond the validation and display attributes placed on them.
            /// </summary>
            private int? _EntryID;
            private int? _HotelRoomCategoryFK;
            private string _RoomID;
            private string _Connected1RoomID;
            private string _Connected2RoomID;
            private Int16? _MaxAdults;
            private Int16? _MaxChildren;
            private string _Notes;
            /// <summary>
            /// This field backs EntryID_2, even though its name differs from the pattern the other
            /// _2 fields follow.
            /// </summary>
            private int? _EntryID_ID_2;
            private int? _HotelRoomCategoryFK_2;
            private string _RoomID_2;
            private string _Connected1RoomID_2;
            private string _Connected2RoomID_2;
            private Int16? _MaxAdults_2;
            private Int16? _MaxChildren_2;
            private string _Notes_2;
            /// <summary>
            /// This is the default value sent as SysDataSP. It stays in use unless server code
            /// assigns the SysDataSP property before Search() is called.
            /// </summary>
            private string _SysDataSP = "usp_ResponsiveData_HotelRoom_Search";

            /// <summary>
            /// The Display names are the same for both members of a pair, so a start field and its
            /// end field show the same label.
            /// </summary>
            [Display(Name = "EntryID")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? EntryID_1
            {
                get
                {
                    return _EntryID;
                }

                set
                {
                    _EntryID = value;
                }
            }
            [Display(Name = "HotelRoomCategoryFK")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? HotelRoomCategoryFK_1
            {
                get
                {
                    return _HotelRoomCategoryFK;
                }

                set
                {
                    _HotelRoomCategoryFK = value;
                }
            }
            /// <summary>
            /// MaxLength(50) limits the length of the text the user enters. Search() still only
            /// checks this property for null before sending it.
            /// </summary>
            [MaxLength(50)]
            [Display(Name = "RoomID")]
            public string RoomID_1
            {
                get
                {
                    return _RoomID;
                }

                set
                {
                    _RoomID = value;
                }
            }
            [MaxLength(50)]
            [Display(Name = "Connected1RoomID")]
            public string Connected1RoomID_1
            {
                get
                {
                    return _Connected1RoomID;
                }

                set
                {
                    _Connected1RoomID = value;
                }
            }
            [MaxLength(50)]
            [Display(Name = "Connected2RoomID")]
            public string Connected2RoomID_1
            {
                get
                {
                    return _Connected2RoomID;
                }

                set
                {
                    _Connected2RoomID = value;
                }
            }
            [Display(Name = "MaxAdults")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public Int16? MaxAdults_1
            {
                get
                {
                    return _MaxAdults;
                }

                set
                {
                    _MaxAdults = value;
                }
            }
            [Display(Name = "MaxChildren")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public Int16? MaxChildren_1
            {
                get
                {
                    return _MaxChildren;
                }

                set
                {
                    _MaxChildren = value;
                }
            }
            [MaxLength(250)]
            [Display(Name = "Notes")]
            public string Notes_1
            {
                get
                {
                    return _Notes;
                }

                set
                {
                    _Notes = value;
                }
            }
            /// <summary>
            /// GenericCompare compares this value with EntryID_1 using GreaterThanOrEqual. For
            /// example, a start of 10 and an end of 5 produce the "End value must be greater than
            /// or equal to start value" message. The same rule is set for HotelRoomCategoryFK,
            /// MaxAdults and MaxChildren.
            /// </summary>
            [Display(Name = "EntryID")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
            public int? EntryID_2
            {
                get
                {
                    return _EntryID_ID_2;
                }

                set
                {
                    _EntryID_ID_2 = value;
                }
            }
            [Display(Name = "HotelRoomCategoryFK")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "HotelRoomCategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
            public int? HotelRoomCategoryFK_2
            {
                get
                {
                    return _HotelRoomCategoryFK_2;
                }

                set
                {
                    _HotelRoomCategoryFK_2 = value;
                }
            }
            /// <summary>
            /// The text _2 members carry only MaxLength, with no GenericCompare rule tying them to
            /// their _1 partners.
            /// </summary>
            [Display(Name = "RoomID")]
            [MaxLength(50)]
            public string RoomID_2
            {
                get
                {
                    return _RoomID_2;
                }

                set
                {
                    _RoomID_2 = value;
                }
            }
            [Display(Name = "Connected1RoomID")]
            [MaxLength(50)]
            public string Connected1RoomID_2
            {
                get
                {
                    return _Connected1RoomID_2;
                }

                set
                {
                    _Connected1RoomID_2 = value;
                }
            }
            [Display(Name = "Connected2RoomID")]
            [MaxLength(50)]
            public string Connected2RoomID_2
            {
                get
                {
                    return _Connected2RoomID_2;
                }

                set
                {
                    _Connected2RoomID_2 = value;
                }
            }
            [Display(Name = "MaxAdults")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "MaxAdults_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
            public Int16? MaxAdults_2
            {
                get
                {
                    return _MaxAdults_2;
                }

                set
                {
                    _MaxAdults_2 = value;
                }
            }
            [Display(Name = "MaxChildren")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "MaxChildren_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
            public Int16? MaxChildren_2
            {
                get
                {
                    return _MaxChildren_2;
                }

                set
                {
                    _MaxChildren_2 = value;
                }
            }
            [Display(Name = "Notes")]
            [MaxLength(250)]
            public string Notes_2
            {
                get
                {
                    return _Notes_2;
                }

                set
                {
                    _Notes_2 = value;
                }
            }

            /// <summary>
            /// The setter is public, but the getter is private. Code outside the class can assign
            /// the procedure name but can read it only through the string that Search() builds.
            /// </summary>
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
            /// Builds the fragment in a fixed order: SysDataSP, EntryType and SessionID come first
            /// and are always present, followed by each filter in the order of the lines below. A
            /// filter is added only when it has a value. The result starts with "&amp;", so a
            /// caller appends it to an existing query string rather than using it as a complete
            /// one.
            /// </summary>
            public string Search()
            {
                // The procedure name is URL-encoded, so any reserved characters in an assigned
                // name cannot split or add parameters.
                string ret = "&SysDataSP=" + HttpUtility.UrlEncode(SysDataSP);
                // EntryType is filled from the session value stored under Sessions.UserEntryID,
                // and SessionID from Sessions.SessionID. Neither value is URL-encoded here.
                ret = ret + "&EntryType=" + Utils.GetSessionValue(Sessions.UserEntryID);
                ret = ret + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID);
                // HasValue, not a non-zero test, decides whether the parameter is included. An
                // EntryID_1 of 0 is still sent as "&EntryID_1=" followed by the result of valNull,
                // while a null value leaves the parameter out entirely.
                ret = ret + (EntryID_1.HasValue ? "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "");
                ret = ret + (EntryID_2.HasValue ? "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "");
                ret = ret + (HotelRoomCategoryFK_1.HasValue ? "&HotelRoomCategoryFK_1=" + Utils.valNull(HotelRoomCategoryFK_1.ToString(), true) : "");
                ret = ret + (HotelRoomCategoryFK_2.HasValue ? "&HotelRoomCategoryFK_2=" + Utils.valNull(HotelRoomCategoryFK_2.ToString(), true) : "");
                // Text filters are tested against null only, so an empty RoomID_1 still adds
                // "&RoomID_1=". The result of valNull is URL-encoded; for example, a space becomes
                // "+" and "&" becomes "%26". Without this encoding, the text could break the
                // string into extra parameters.
                ret = ret + (RoomID_1 != null ? "&RoomID_1=" + HttpUtility.UrlEncode(Utils.valNull(RoomID_1)) : "");
                ret = ret + (Connected1RoomID_1 != null ? "&Connected1RoomID_1=" + HttpUtility.UrlEncode(Utils.valNull(Connected1RoomID_1)) : "");
                ret = ret + (Connected2RoomID_1 != null ? "&Connected2RoomID_1=" + HttpUtility.UrlEncode(Utils.valNull(Connected2RoomID_1)) : "");
                // Numeric values are not URL-encoded. A plain integer's ToString output normally
                // contains only digits and a possible minus sign, which need no encoding.
                ret = ret + (MaxAdults_1.HasValue ? "&MaxAdults_1=" + Utils.valNull(MaxAdults_1.ToString(), true) : "");
                ret = ret + (MaxAdults_2.HasValue ? "&MaxAdults_2=" + Utils.valNull(MaxAdults_2.ToString(), true) : "");
                ret = ret + (MaxChildren_1.HasValue ? "&MaxChildren_1=" + Utils.valNull(MaxChildren_1.ToString(), true) : "");
                ret = ret + (MaxChildren_2.HasValue ? "&MaxChildren_2=" + Utils.valNull(MaxChildren_2.ToString(), true) : "");
                // Notes_1 is the last parameter added. It is handled like the other text filters:
                // it is sent when it is not null and is URL-encoded.
                ret = ret + (Notes_1 != null ? "&Notes_1=" + HttpUtility.UrlEncode(Utils.valNull(Notes_1)) : "");
                return ret;

            }
        }
    }
}
