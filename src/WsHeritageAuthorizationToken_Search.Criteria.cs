using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A search object is used to generate "where" conditions and set other search clauses and search parameters on objects of type WsHeritageAuthorizationToken in the database.
    /// </summary> 
    public partial class WsHeritageAuthorizationToken_Search
    {

        /// <summary> Internal Storage for property</summary>
        private int? EntryID_ = null;

        private int? WsheritageApiFK_ = null;

        /// <summary> Internal Storage for property</summary>
        private string CustomerID_ = null;

        /// <summary> Internal Storage for property</summary>
        private string UserName_ = null;

        /// <summary> Internal Storage for property</summary>
        private string Password_ = null;

        /// <summary> Internal Storage for property</summary>
        private string Token_ = null;

        /// <summary> Internal Storage for property</summary>
        private string ResponseCode_ = null;

        /// <summary> Internal Storage for property</summary>
        private string ErrorMessage_ = null;

        /// <summary> Internal Storage for property</summary>
        private int? EntryID_End = null;

        /// <summary> Internal Storage for property</summary>
        private int? WsheritageApiFK_End = null;

        /// <summary> Internal Storage for property</summary>
        private string CustomerID_End = null;

        /// <summary> Internal Storage for property</summary>
        private string UserName_End = null;

        /// <summary> Internal Storage for property</summary>
        private string Password_End = null;

        /// <summary> Internal Storage for property</summary>
        private string Token_End = null;

        /// <summary> Internal Storage for property</summary>
        private string ResponseCode_End = null;

        /// <summary> Internal Storage for property</summary>
        private string ErrorMessage_End = null;

        /// <summary>
        /// Default constructor. This can also be used as a 'new WsHeritageAuthorizationToken_Search()' which matches all records in the database.
        /// </summary>
        public WsHeritageAuthorizationToken_Search()
        {
        }

        /// <summary>
        /// Gets or sets the search column's 'EntryID' value. All records with a matching 'EntryID' column value based on search type will be matched by this search type.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return EntryID_; }
            set { EntryID_ = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'WsheritageApiFK' value. All records with a matching 'WsheritageApiFK' column value based on search type will be matched by this search type.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsheritageApiFK")]
        public int? WsheritageApiFK_1
        {
            get { return WsheritageApiFK_; }
            set { WsheritageApiFK_ = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'CustomerID' value. All records with a matching 'CustomerID' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "CustomerID")]
        public string CustomerID_1
        {
            get { return CustomerID_; }
            set { CustomerID_ = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'UserName' value. All records with a matching 'UserName' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "UserName")]
        public string UserName_1
        {
            get { return UserName_; }
            set { UserName_ = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'Password' value. All records with a matching 'Password' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Password")]
        public string Password_1
        {
            get { return Password_; }
            set { Password_ = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'Token' value. All records with a matching 'Token' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Token")]
        public string Token_1
        {
            get { return Token_; }
            set { Token_ = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'ResponseCode' value. All records with a matching 'ResponseCode' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_1
        {
            get { return ResponseCode_; }
            set { ResponseCode_ = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'ErrorMessage' value. All records with a matching 'ErrorMessage' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "ErrorMessage")]
        public string ErrorMessage_1
        {
            get { return ErrorMessage_; }
            set { ErrorMessage_ = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'EntryID' value. All records with a matching 'EntryID' column value based on search type will be matched by this search type.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return EntryID_End; }
            set { EntryID_End = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'WsheritageApiFK' value. All records with a matching 'WsheritageApiFK' column value based on search type will be matched by this search type.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsheritageApiFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsheritageApiFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsheritageApiFK_2
        {
            get { return WsheritageApiFK_End; }
            set { WsheritageApiFK_End = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'CustomerID' value. All records with a matching 'CustomerID' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "CustomerID")]
        public string CustomerID_2
        {
            get { return CustomerID_End; }
            set { CustomerID_End = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'UserName' value. All records with a matching 'UserName' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "UserName")]
        public string UserName_2
        {
            get { return UserName_End; }
            set { UserName_End = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'Password' value. All records with a matching 'Password' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Password")]
        public string Password_2
        {
            get { return Password_End; }
            set { Password_End = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'Token' value. All records with a matching 'Token' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Token")]
        public string Token_2
        {
            get { return Token_End; }
            set { Token_End = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'ResponseCode' value. All records with a matching 'ResponseCode' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_2
        {
            get { return ResponseCode_End; }
            set { ResponseCode_End = value; }
        }

        /// <summary>
        /// Gets or sets the search column's 'ErrorMessage' value. All records with a matching 'ErrorMessage' column value based on search type will be matched by this search type.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "ErrorMessage")]
        public string ErrorMessage_2
        {
            get { return ErrorMessage_End; }
            set { ErrorMessage_End = value; }
        }

        /// <summary>
        /// Gets or sets the name of the stored procedure used for the search.
        /// </summary>
        #if REPEAT // built in WsHeritageAuthorizationToken_Search.cs
        public string SysDataSP { private get; set; } = "[dbo].[spSearch_WsHeritageAuthorizationToken]";
        #endif

        /// <summary>
        /// Builds the SQL statement that calls the search stored procedure with the current search values.
        /// </summary>
        public string Search()
        {
            return @"
 exec " + SysDataSP + @" " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
@", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
@", " + (EntryID_1 == null ? "NULL" : Utils.valNull(EntryID_1.ToString(), true)) +
@", " + (EntryID_2 == null ? "NULL" : Utils.valNull(EntryID_2.ToString(), true)) +
@", " + (WsheritageApiFK_1 == null ? "NULL" : Utils.valNull(WsheritageApiFK_1.ToString(), true)) +
@", " + (WsheritageApiFK_2 == null ? "NULL" : Utils.valNull(WsheritageApiFK_2.ToString(), true)) +
@", " + (CustomerID_1 == null ? "NULL" : Utils.valNull(CustomerID_1, false)) +
@", " + (UserName_1 == null ? "NULL" : Utils.valNull(UserName_1, false)) +
@", " + (Password_1 == null ? "NULL" : Utils.valNull(Password_1, false)) +
@", " + (Token_1 == null ? "NULL" : Utils.valNull(Token_1, false)) +
@", " + (ResponseCode_1 == null ? "NULL" : Utils.valNull(ResponseCode_1, false)) +
@", " + (ErrorMessage_1 == null ? "NULL" : Utils.valNull(ErrorMessage_1, false)) +
"";
        }

    }

}
