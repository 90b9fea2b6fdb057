/*
 * Holds search criteria for a list of API definition records and turns the filled-in ones into the
 * text of a stored-procedure call. The form binds to paired _1/_2 properties. Their attributes
 * check for digits only, for maximum lengths, and that EntryID_2 is not below EntryID_1. Search
 * then starts from the procedure name kept in SysDataSP and adds the current session's user and
 * session ID. After that it appends a named parameter only for each criterion it handles that is
 * not null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsBraberexApi_Search
    {
        /// <summary>
        /// Parameterless constructor, which lets MVC model binding create the object before it
        /// copies form values into the properties.
        /// </summary>
        public WsBraberexApi_Search()
        {
        }

        /// <summary>
        /// Default procedure name that Search starts with, unless a caller replaces it through the
        /// SysDataSP setter.
        /// </summary>
        private string _SysDataSP = "BraberexApis_Search";

        /// <summary>
        /// The regex runs against the value's text form, so only non-negative whole numbers pass
        /// (-3 fails because of the minus sign). A null value counts as valid, which means "no
        /// lower bound".
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<Int32> EntryID_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_1 { get; set; }

        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootHdr")]
        public string XmlRootHdr_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootIn")]
        public string XmlRootIn_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootOut")]
        public string XmlRootOut_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_1 { get; set; }

        /// <summary>
        /// Configured to compare with EntryID_1 using GreaterThanOrEqual, so this is the upper end
        /// of an EntryID range. With EntryID_1 = 10 and EntryID_2 = 4, the error message reports
        /// that the end value is below the start value.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> EntryID_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_2 { get; set; }

        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootHdr")]
        public string XmlRootHdr_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootIn")]
        public string XmlRootIn_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootOut")]
        public string XmlRootOut_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_2 { get; set; }

        /// <summary>
        /// The class-level Bind(Exclude) keeps this property out of model binding, so a posted form
        /// field never chooses the procedure name. Only code can assign it.
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so only Search reads the name, while outside code can still
            // write it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }



        public string Search()
        {
            // Each optional parameter is guarded by its own null test, so an unset criterion is
            // left out of the call. An empty string is not null, so an empty field that binds as
            // "" still adds its parameter. Numeric values are passed to Utils.valNull with true as
            // the second argument.
            return SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                                               + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                               + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                                               + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                                               + (FunctionName_1 == null ? "" : ", @FunctionName_1 = " + Utils.valNull(FunctionName_1))
                                               + (HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1 = " + Utils.valNull(HttpEndPoint_1))
                                               + (HttpMethod_1 == null ? "" : ", @HttpMethod_1 = " + Utils.valNull(HttpMethod_1))
                                               + (XmlRoot_1 == null ? "" : ", @XmlRoot_1 = " + Utils.valNull(XmlRoot_1))
                                               + (XmlRootHdr_1 == null ? "" : ", @XmlRootHdr_1 = " + Utils.valNull(XmlRootHdr_1))
                                               + (XmlRootIn_1 == null ? "" : ", @XmlRootIn_1 = " + Utils.valNull(XmlRootIn_1))
                                               + (XmlRootOut_1 == null ? "" : ", @XmlRootOut_1 = " + Utils.valNull(XmlRootOut_1))
                                               + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1))
                                               + (HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1 = " + Utils.valNull(HttpResponseEndPoint_1));
        }
    }


}
