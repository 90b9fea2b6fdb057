/*
 * Holds search criteria for written API entries as start and end pairs (the _1 and _2 properties)
 * and turns them into the text of a stored-procedure call. MVC model binding fills the properties
 * from a request, but the class's Bind attribute excludes SysDataSP, so the procedure name cannot
 * be set from posted values. Data annotations check text lengths, digit-only IDs, and that the end
 * EntryID is not below the start. Search() then reads the procedure name and two session values,
 * and appends a named parameter for each non-null criterion it handles. The returned string is not
 * executed here; running it is up to the caller.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsWrittenApi_Search
    {
        private int? _EntryID_1;

        /// <summary>
        /// The digit-only pattern is checked against the value's text form. A negative number such
        /// as -3 therefore fails validation before Search is ever called.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get
            {
                return _EntryID_1;
            }
            set
            {
                _EntryID_1 = value;
            }
        }

        /// <summary>
        /// Search adds a text criterion whenever it is not null. A value set to an empty string
        /// still adds its parameter; only null leaves it out.
        /// </summary>
        private string _FunctionName_1;

        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "FunctionName")]
        public string FunctionName_1
        {
            get
            {
                return _FunctionName_1;
            }
            set
            {
                _FunctionName_1 = value;
            }
        }

        private string _HttpEndPoint_1;

        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_1
        {
            get
            {
                return _HttpEndPoint_1;
            }
            set
            {
                _HttpEndPoint_1 = value;
            }
        }

        private string _HttpMethod_1;

        /// <summary>
        /// HttpMethod allows up to 500 characters, twice the 250 allowed for the other endpoint and
        /// name fields.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        [System.ComponentModel.DataAnnotations.Display(Name = "HttpMethod")]
        public string HttpMethod_1
        {
            get
            {
                return _HttpMethod_1;
            }
            set
            {
                _HttpMethod_1 = value;
            }
        }

        private string _XmlRoot_1;

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "XmlRoot")]
        public string XmlRoot_1
        {
            get
            {
                return _XmlRoot_1;
            }
            set
            {
                _XmlRoot_1 = value;
            }
        }

        /// <summary>
        /// XmlRootUser and XmlRootTrans share the 50-character limit of XmlRoot.
        /// </summary>
        private string _XmlRootUser_1;

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "XmlRootUser")]
        public string XmlRootUser_1
        {
            get
            {
                return _XmlRootUser_1;
            }
            set
            {
                _XmlRootUser_1 = value;
            }
        }

        private string _XmlRootTrans_1;

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "XmlRootTrans")]
        public string XmlRootTrans_1
        {
            get
            {
                return _XmlRootTrans_1;
            }
            set
            {
                _XmlRootTrans_1 = value;
            }
        }

        private string _Notes_1;

        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_1
        {
            get
            {
                return _Notes_1;
            }
            set
            {
                _Notes_1 = value;
            }
        }

        private string _HttpResponseEndPoint_1;

        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_1
        {
            get
            {
                return _HttpResponseEndPoint_1;
            }
            set
            {
                _HttpResponseEndPoint_1 = value;
            }
        }

        /// <summary>
        /// Backing field for the end of the EntryID range. It is validated against EntryID_1
        /// through the compare attribute below.
        /// </summary>
        private int? _EntryID_2;

        /// <summary>
        /// GenericCompare checks this value against EntryID_1 with greater-than-or-equal. For
        /// example, a start of 10 and an end of 7 fails with the end-value message, while 10 and 10
        /// passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get
            {
                return _EntryID_2;
            }
            set
            {
                _EntryID_2 = value;
            }
        }

        /// <summary>
        /// Text end values carry the same length limits as their start counterparts. They have no
        /// compare rule, so any pair of strings passes validation.
        /// </summary>
        private string _FunctionName_2;

        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "FunctionName")]
        public string FunctionName_2
        {
            get
            {
                return _FunctionName_2;
            }
            set
            {
                _FunctionName_2 = value;
            }
        }

        private string _HttpEndPoint_2;

        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_2
        {
            get
            {
                return _HttpEndPoint_2;
            }
            set
            {
                _HttpEndPoint_2 = value;
            }
        }

        private string _HttpMethod_2;

        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        [System.ComponentModel.DataAnnotations.Display(Name = "HttpMethod")]
        public string HttpMethod_2
        {
            get
            {
                return _HttpMethod_2;
            }
            set
            {
                _HttpMethod_2 = value;
            }
        }

        private string _XmlRoot_2;

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "XmlRoot")]
        public string XmlRoot_2
        {
            get
            {
                return _XmlRoot_2;
            }
            set
            {
                _XmlRoot_2 = value;
            }
        }

        private string _XmlRootUser_2;

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "XmlRootUser")]
        public string XmlRootUser_2
        {
            get
            {
                return _XmlRootUser_2;
            }
            set
            {
                _XmlRootUser_2 = value;
            }
        }

        private string _XmlRootTrans_2;

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "XmlRootTrans")]
        public string XmlRootTrans_2
        {
            get
            {
                return _XmlRootTrans_2;
            }
            set
            {
                _XmlRootTrans_2 = value;
            }
        }

        private string _Notes_2;

        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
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

        private string _HttpResponseEndPoint_2;

        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_2
        {
            get
            {
                return _HttpResponseEndPoint_2;
            }
            set
            {
                _HttpResponseEndPoint_2 = value;
            }
        }

        /// <summary>
        /// Default procedure name, which Search uses unless SysDataSP is assigned another value.
        /// </summary>
        private string _SP = "sms_zsp_GetWsWrittenApi_Search";

        public string SysDataSP
        {
            // The getter is private, so other code can replace the procedure name but cannot read
            // it back. It appears only inside the text that Search builds.
            private get
            {
                return _SP;
            }
            set
            {
                _SP = value;
            }
        }

        /// <summary>
        /// Builds the call text in a fixed order: the procedure name, the user and session values,
        /// then one clause per criterion in the order written below. Nothing is cached, so each
        /// call reflects the current property values.
        /// </summary>
        public string Search()
        {
            // Both session values are read with ValType.Long. Each criterion clause begins with ",
            // " so it follows the previous parameter. For example, with EntryID_1 = 5,
            // FunctionName_1 = "Pay" and everything else null, the text ends with ", @EntryID_1 =
            // " plus valNull("5", true), then ", @FunctionName_1 = " plus valNull("Pay", false).
            // Numeric values pass true to valNull and text values pass false.
            string Q = " exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, ErpWeb.Services.MyCode.Utils.ValType.Long)
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, ErpWeb.Services.MyCode.Utils.ValType.Long)

            + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (FunctionName_1 == null ? "" : ", @FunctionName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FunctionName_1, false))
            + (HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1 = " + ErpWeb.Services.MyCode.Utils.valNull(HttpEndPoint_1, false))
            + (HttpMethod_1 == null ? "" : ", @HttpMethod_1 = " + ErpWeb.Services.MyCode.Utils.valNull(HttpMethod_1, false))
            + (XmlRoot_1 == null ? "" : ", @XmlRoot_1 = " + ErpWeb.Services.MyCode.Utils.valNull(XmlRoot_1, false))
            + (XmlRootUser_1 == null ? "" : ", @XmlRootUser_1 = " + ErpWeb.Services.MyCode.Utils.valNull(XmlRootUser_1, false))
            + (XmlRootTrans_1 == null ? "" : ", @XmlRootTrans_1 = " + ErpWeb.Services.MyCode.Utils.valNull(XmlRootTrans_1, false))
            + (Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
            + (HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1 = " + ErpWeb.Services.MyCode.Utils.valNull(HttpResponseEndPoint_1, false))
            ;

            // Returns the assembled text without running it. Each call yields a new string from
            // the values held at that moment.
            return Q;

        }
    }
}
