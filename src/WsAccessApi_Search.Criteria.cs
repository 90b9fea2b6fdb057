/*
 * Collects search criteria for access API entries and turns them into a single T-SQL EXEC text.
 * MVC model binding fills the properties and their validation attributes check them. Search then
 * reads them, together with two session values, and appends a named argument for the criteria it
 * reads that are set. SysDataSP names the procedure, and the Bind attribute keeps it out of
 * binding, so a posted form cannot change it.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsAccessApi_Search
    {
        /// <summary>
        /// The pattern accepts digits only, so a negative id such as -3 fails while 0 passes, and a
        /// null value passes because the attribute ignores empty input.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }

        /// <summary>
        /// Search skips a text criterion only when it is null, so an empty string is still appended
        /// as a parameter, and the same rule holds for the text fields below.
        /// </summary>
        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_1
        {
            get;
            set;
        }

        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_1
        {
            get;
            set;
        }

        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_1
        {
            get;
            set;
        }

        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_1
        {
            get;
            set;
        }

        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_1
        {
            get;
            set;
        }

        [Display(Name = "XmlRootIn")]
        [MaxLength(50)]
        public string XmlRootIn_1
        {
            get;
            set;
        }

        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_1
        {
            get;
            set;
        }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1
        {
            get;
            set;
        }

        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_1
        {
            get;
            set;
        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", 
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get;
            set;
        }

        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_2
        {
            get;
            set;
        }

        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_2
        {
            get;
            set;
        }

        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_2
        {
            get;
            set;
        }

        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_2
        {
            get;
            set;
        }

        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_2
        {
            get;
            set;
        }

        [Display(Name = "XmlRootIn")]
        [MaxLength(50)]
        public string XmlRootIn_2
        {
            get;
            set;
        }

        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_2
        {
            get;
            set;
        }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2
        {
            get;
            set;
        }

        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the procedure name written after EXEC; it is kept per instance, so changing it
        /// affects only this search object.
        /// </summary>
        private string _SysDataSP = "spWsAccessApi_Select";
        public string SysDataSP
        {
            // The getter is private, so only this class, in Search, reads the name back.
            private get 
            { 
                return _SysDataSP;
            }
            set 
            { 
                _SysDataSP = value; 
            }
        } 

        public string Search()
        {
            // The three fixed arguments come first, with "NULL" passed to Utils.GetSessionValue as
            // the fallback; then come the set criteria in the order shown. With only EntryID_1 set
            // to 5, the text is EXEC spWsAccessApi_Select @UserID=0, then @SessionID and
            // @AccessLevel from the session, then ,@EntryID= followed by what Utils.valNull makes
            // of 5; numbers pass true to it and text passes false.
            return "EXEC " + SysDataSP  
                + " @UserID=0" 
                + ",@SessionID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")  
                + ",@AccessLevel=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))  
                + (!EntryID_1.HasValue ? "" : @",@EntryID=" + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : @",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (FunctionName_1 == null ? "" : @",@FunctionName=" + Utils.valNull(FunctionName_1, false))
                + (HttpEndPoint_1 == null ? "" : @",@HttpEndPoint=" + Utils.valNull(HttpEndPoint_1, false))
                + (HttpMethod_1 == null ? "" : @",@HttpMethod=" + Utils.valNull(HttpMethod_1, false))
                + (XmlRoot_1 == null ? "" : @",@XmlRoot=" + Utils.valNull(XmlRoot_1, false))
                + (XmlRootHdr_1 == null ? "" : @",@XmlRootHdr=" + Utils.valNull(XmlRootHdr_1, false))
                + (XmlRootIn_1 == null ? "" : @",@XmlRootIn=" + Utils.valNull(XmlRootIn_1, false))
                + (XmlRootOut_1 == null ? "" : @",@XmlRootOut=" + Utils.valNull(XmlRootOut_1, false))
                + (Notes_1 == null ? "" : @",@Notes=" + Utils.valNull(Notes_1, false))
                + (HttpResponseEndPoint_1 == null ? "" : @",@HttpResponseEndPoint=" + Utils.valNull(HttpResponseEndPoint_1, false))
                ;
        }
    }
}
