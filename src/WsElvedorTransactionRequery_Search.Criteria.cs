/*
 * Holds search criteria over the transaction requery log and turns them into a SELECT from a
 * function called with the user, the session and whichever criteria are set. The properties are
 * plain auto-properties in _1/_2 pairs. Model binding fills them, the annotations check lengths,
 * digits and the order of the two numeric ranges, and Search reads them. SysDataSP, excluded from
 * binding and readable only inside the class, supplies the function name.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorTransactionRequery_Search
    {
        // Beginning Code
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsElvedorUploadFileTokenTransFK")]
        public int? WsElvedorUploadFileTokenTransFK_1 { get; set; }
        [Display(Name = "TransRef")]
        [MaxLength(150)]
        public string TransRef_1 { get; set; }
        [Display(Name = "Customer_id")]
        [MaxLength(50)]
        public string Customer_id_1 { get; set; }
        [Display(Name = "Username")]
        [MaxLength(250)]
        public string Username_1 { get; set; }
        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_1 { get; set; }
        [Display(Name = "Hash")]
        [MaxLength(250)]
        public string Hash_1 { get; set; }
        [Display(Name = "Responsecode")]
        [MaxLength(10)]
        public string Responsecode_1 { get; set; }
        [Display(Name = "Responsedesc")]
        [MaxLength(250)]
        public string Responsedesc_1 { get; set; }
        /// <summary>
        /// Upper bound of the EntryID range; GenericCompare names EntryID_1 with
        /// GreaterThanOrEqual, so an end below the start is reported with the message given.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Same range rule as EntryID_2, applied against WsElvedorUploadFileTokenTransFK_1.
        /// </summary>
        [Display(Name = "WsElvedorUploadFileTokenTransFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsElvedorUploadFileTokenTransFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsElvedorUploadFileTokenTransFK_2 { get; set; }
        [Display(Name = "TransRef")]
        [MaxLength(150)]
        public string TransRef_2 { get; set; }
        [Display(Name = "Customer_id")]
        [MaxLength(50)]
        public string Customer_id_2 { get; set; }
        [Display(Name = "Username")]
        [MaxLength(250)]
        public string Username_2 { get; set; }
        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_2 { get; set; }
        [Display(Name = "Hash")]
        [MaxLength(250)]
        public string Hash_2 { get; set; }
        [Display(Name = "Responsecode")]
        [MaxLength(10)]
        public string Responsecode_2 { get; set; }
        [Display(Name = "Responsedesc")]
        [MaxLength(250)]
        public string Responsedesc_2 { get; set; }
        // Ending Code

        string _SysDataSP = Branetia_log_Fns.sElvedorTransactionRequery_SearchSP;
        /// <summary>
        /// Defaults to the constant from Branetia_log_Fns; a value set here replaces it for this
        /// instance only and is inserted into the FROM clause as it stands.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            return ("Select * " +
                        "From " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "N") +
                         ", " + Utils.GetSessionValue(Sessions.SessionID, "N") +

                        (EntryID_1 == null ? "" : ", @Branetia_log_EntryID1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                        (EntryID_2 == null ? "" : ", @Branetia_log_EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                        (WsElvedorUploadFileTokenTransFK_1 == null ? "" : ", @Branetia_log_WsElvedorUploadFileTokenTransFK1 = " + Utils.valNull(WsElvedorUploadFileTokenTransFK_1.ToString(), true)) +
                        (WsElvedorUploadFileTokenTransFK_2 == null ? "" : ", @Branetia_log_WsElvedorUploadFileTokenTransFK2 = " + Utils.valNull(WsElvedorUploadFileTokenTransFK_2.ToString(), true)) +
                        (TransRef_1 == null ? "" : ", @Branetia_log_TransRef1 = " + Utils.valNull(TransRef_1, false)) +
                        (Customer_id_1 == null ? "" : ", @Branetia_log_Customer_id1 = " + Utils.valNull(Customer_id_1, false)) +
                        (Username_1 == null ? "" : ", @Branetia_log_Username1 = " + Utils.valNull(Username_1, false)) +
                        (Password_1 == null ? "" : ", @Branetia_log_Password1 = " + Utils.valNull(Password_1, false)) +
                        (Hash_1 == null ? "" : ", @Branetia_log_Hash1 = " + Utils.valNull(Hash_1, false)) +
                        (Responsecode_1 == null ? "" : ", @Branetia_log_Responsecode1 = " + Utils.valNull(Responsecode_1, false)) +
                        (Responsedesc_1 == null ? "" : ", @Branetia_log_Responsedesc1 = " + Utils.valNull(Responsedesc_1, false)) +
                        ")"
                    );
        }
    }
}
