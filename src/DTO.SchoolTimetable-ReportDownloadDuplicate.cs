/*
 * Fetches lists of records from SQL Server stored procedures for several areas, and every method
 * takes the same two steps. It awaits Utils.cmd_dt with a procedure name followed by parameter
 * names and values in alternating order, which yields a SqlDataReader. It then hands that reader
 * to the DTO method named after the record type, which turns the rows into the returned list. The
 * methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;

using System.Threading.Tasks;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region School


        #region SchoolTimetable
        public static async Task<List<SchoolTimetable>> GetSchoolTimetable(string codelist)
        {
            // The codelist string goes to the procedure as list_code exactly as received; this
            // method neither splits nor checks it.
            SqlDataReader rd = await Utils.cmd_dt("sp_config_school_timetable_lst_byList", "list_code", codelist);
            return SchoolTimetable(rd);
        }
        #endregion
        #endregion




        #region BA
        #region MDA
        public static async Task<List<Mda>> GetMda(string id)
        {
            // The single filter is sent under the name id, and the rows are mapped by the Mda
            // method.
            SqlDataReader rd = await Utils.cmd_dt("sp_config_mda_lst_01"
                , "id", id
                );
            return Mda(rd);
        }

        #endregion



        #region MdaOfficer
        public static async Task<List<MdaOfficer>> GetMdaOfficer(string mda)
        {
            // Each of the next three Mda queries takes one mda string and sends it unchanged under
            // the parameter name mda.
            SqlDataReader rd = await Utils.cmd_dt("sp_MdaOfficer_lst_pgd"
                , "mda", mda
                );
            return MdaOfficer(rd);
        }
        #endregion


        #region MdaCustomer
        public static async Task<List<MdaCustomer>> GetMdaCustomerList(string mda)
        {
            SqlDataReader rd = await Utils.cmd_dt("sp_MdaCustomer_lst_pgd"
                , "mda", mda
                );
            return MdaCustomer(rd);
        }
        public static async Task<List<MdaCustomer>> GetMdaCustomerPinList(string customer_id)
        {
            // This reads a different procedure, keyed by customer_id, yet maps rows with the same
            // MdaCustomer method as GetMdaCustomerList, so both calls return MdaCustomer lists.
            SqlDataReader rd = await Utils.cmd_dt("sp_customer_pin_lst_01"
                , "customer_id", customer_id
                );
            return MdaCustomer(rd);
        }


        #endregion

        #region MdaPayment
        public static async Task<List<MdaPayment>> GetMdaPayment(string mda)
        {
            SqlDataReader rd = await Utils.cmd_dt("sp_MdaPayment_lst_pgd"
                , "mda", mda
                );
            return MdaPayment(rd);
        }

        #endregion

        #region MdaValidation
        public static async Task<List<MdaValidation>> GetMdaValidationList(string codelist, string mda)
        {
            // Each name comes right before its value, here list_code and then mda; swapping an
            // element would pair a name with the wrong value.
            SqlDataReader rd = await Utils.cmd_dt("sp_MdaValidation_lst_byList_mda"
                , "list_code", codelist,
                "mda", mda
                );
            return MdaValidation(rd);
        }


        #endregion
        #endregion



        #region BPS
        #region WsRegencyRequest
        public static async Task<List<WsRegencyRequest>> GetRegencyRequest(string nric)
        {
            // The nric value is sent unchanged, and rows become WsRegencyRequest items.
            SqlDataReader rd = await Utils.cmd_dt("sp_regency_request_01"
                , "nric", nric
                );
            return WsRegencyRequest(rd);
        }
        #endregion
        #region WsRegencyRequestTrans
        public static async Task<List<WsRegencyRequestTrans>> GetRegencyRequestTransList(string reference_no)
        {
            // Rows are looked up by reference_no rather than by nric, as in GetRegencyRequest.
            SqlDataReader rd = await Utils.cmd_dt("sp_regency_request_trans_lst_all_by_reference"
                , "reference_no", reference_no
                );
            return WsRegencyRequestTrans(rd);
        }
        #endregion
        #region WsRegencyAPI
        public static async Task<List<WsRegencyAPI>> GetRegencyAPIList(string request_id)
        {
            // The request_id string is sent as given, and the rows are mapped by WsRegencyAPI.
            SqlDataReader rd = await Utils.cmd_dt("sp_regency_api_log_lst_pgd_desc"
                , "request_id", request_id
                );
            return WsRegencyAPI(rd);
        }
        #endregion
        #endregion




        #region RPS
        #region    RewardPoint
        public static async Task<List<RewardPoint>> GetRewardPointList(string date_from, string date_to, string cert_type, string nric)
        {
            // All four filters go through as strings without parsing or validation here, so the
            // date format and any empty values are not handled in this method.
            SqlDataReader rd = await Utils.cmd_dt("sp_reward_point_lst_daterange"
    , "date_from", date_from
    , "date_to", date_to
    , "cert_type", cert_type
    , "nric", nric
    );
            return RewardPoint(rd);
        }
        #endregion
        #region   RewardPointEarned
        public static async Task<List<RewardPointEarned>> GetRewardPointEarnedList(string date_from, string date_to, string cert_type, string nric)
        {
            // This takes the same four filters in the same order as GetRewardPointList, but reads
            // a different procedure and maps the rows through RewardPointEarned.
            SqlDataReader rd = await Utils.cmd_dt("sp_reward_point_earned_lst_daterange"
    , "date_from", date_from
    , "date_to", date_to
    , "cert_type", cert_type
    , "nric", nric
    );
            return RewardPointEarned(rd);
        }
        #endregion
        #region   BusinessRule
        public static async Task<List<BusinessRule>> GetBusinessRuleList(string certificate)
        {
            SqlDataReader rd = await Utils.cmd_dt("sp_business_rule_lst_bycert"
                , "certificate", certificate
                );
            return BusinessRule(rd);
        }

        public static async Task<List<BusinessRuleOverride>> GetBusinessRuleOverrideList(string certificate, string nric)
        {
            // This filters by both certificate and nric, and it maps to BusinessRuleOverride
            // rather than BusinessRule.
            SqlDataReader rd = await Utils.cmd_dt("sp_business_rule_override_lst_bycertnric"
                , "certificate", certificate
                , "nric", nric
                );
            return BusinessRuleOverride(rd);
        }

        #endregion
        #region  ReportName
        public static async Task<List<ReportName>> GetReportNameList()
        {
            // No parameter pairs follow the procedure name, so the call sends no parameters and
            // the result is not filtered by the caller.
            SqlDataReader rd = await Utils.cmd_dt("sp_report_name_lst_all"
                );
            return ReportName(rd);
        }
        #endregion
        #region ReportDownload
        public static async Task<List<ReportDownload>> GetReportDownloadList()
        {
            // Like GetReportNameList, this passes only the procedure name.
            SqlDataReader rd = await Utils.cmd_dt("sp_report_download_lst_all"
                );
            return ReportDownload(rd);
        }
        #endregion
        #region ReportDownloadDuplicate
        public static async Task<List<ReportDownloadDuplicate>> GetReportDownloadDuplicateList(string date_from, string date_to)
        {
            // Both date bounds go through as plain strings in the same way as in the reward point
            // queries, with date_from sent before date_to.
            SqlDataReader rd = await Utils.cmd_dt("sp_report_download_duplicate_lst_daterange"
    ,"date_from",date_from
    ,"date_to",date_to
                );
            return ReportDownloadDuplicate(rd);
        }
        #endregion
        #endregion



    }
}
