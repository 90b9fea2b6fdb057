using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    #region DTO

    public static partial class DTO {
        /// <summary>
        /// A caller-supplied query replaces this whole default, filters included, so it must return
        /// the same columns under the same names for the overload that reads them. The default
        /// keeps only Active rows whose tablename is gloproducts.
        /// </summary>
        public static async Task<List<TopupGloProduct>> TopupGloProduct(string query = @"SELECT 
TP.[id],
[title]
,[bundle]
,[priceKes]
,[isDataBundle]
,[specialOffer],
[status]
FROM [dbo].[pelnoto_topup_and_price] TP 
JOIN pelnoto_products P on p.id=TP.productid WHERE tablename='gloproducts' and status = 'Active'") {
            // The reader goes to the same-named overload, which builds the list. No query here has
            // an ORDER BY, so row order is whatever SQL Server returns.
            SqlDataReader dtbl = await query.V();
            return DTO.TopupGloProduct(dtbl);
        }

        #if REPEAT // built in DTO.TodoTag-CourierCustomer.cs
        public static async Task<List<TopUpGloResponse>> TopUpGloResponse(string query = "SELECT  [id] ,[Name] ,[Description] ,[status] FROM[dbo].[pelnoto_transresponse]") {
            SqlDataReader dtbl = await query.V();
            return DTO.TopUpGloResponse(dtbl);
        }
        #endif

        #if REPEAT // built in DTO.TodoTag-CourierCustomer.cs
        public static async Task<List<NewsLetterUnsubscribe>> NewsLetterUnsubscribe(string query = "SELECT [ID],[NewsLetterID],[Email],[CreationDate] FROM [dbo].[vw_NewsLetterUnsubscribes]") {
            SqlDataReader dtbl = await query.V();
            return DTO.NewsLetterUnsubscribe(dtbl);
        }
        #endif

        #if REPEAT // built in DTO.TodoTag-CourierCustomer.cs
        public static async Task<List<TopUpGloTransDetails>> TopUpGloTransDetails(string query = "SELECT  [ID]      ,[emp_id]      ,[userid]      ,[receiverMno]      ,[actardo]      ,[expdate]      ,[debit_value]      ,[payamount]      ,[item_qty]      ,[status]      ,[system_ref]      ,[cdr_timestamp]      ,[cdr_emp_id]      ,[pdh_timestamp]      ,[pdh_emp_id]      ,[ussdmsg]      ,[terminal_vendors] ,LatestDateChecked FROM [dbo].[vw_GloTopupTransDetails]") {
            SqlDataReader dtbl = await query.V();
            return DTO.TopUpGloTransDetails(dtbl);
        }
        #endif

        #if REPEAT // built in DTO.TodoTag-CourierCustomer.cs
        public static async Task<List<BillItemBudget>> BillItemBudget(string query = "SELECT [ID],[BillItem],[EmployeeID],[Year],[Quarter],[Day],[Week] FROM [dbo].[vw_BillItemBudget]") {
            SqlDataReader dtbl = await query.V();
            return DTO.BillItemBudget(dtbl);
        }
        #endif

        #if REPEAT // built in DTO.TodoTag-CourierCustomer.cs
        public static async Task<List<EmployeePaypoint>> EmployeePaypoint(string query = "SELECT [id],[emp_id],[userid],[paypoint],[date],[action],[status] FROM [dbo].[pelnoto_empl_paypoints]") {
            SqlDataReader dtbl = await query.V();
            return DTO.EmployeePaypoint(dtbl);
        }
        #endif

        #if REPEAT // built in DTO.TodoTag-CourierCustomer.cs
        public static async Task<List<Paypoint>> Paypoint(string query = "SELECT [id],[paypoint] FROM [dbo].[pelnoto_paypoints]") {
            SqlDataReader dtbl = await query.V();
            return DTO.Paypoint(dtbl);
        }
        #endif

        /// <summary>
        /// SELECT * ties the returned columns to the view definition, so changing
        /// vw_CourierAddresses changes what the mapping overload receives.
        /// </summary>
        #if REPEAT // built in DTO.TodoTag-CourierCustomer.cs
        public static async Task<List<CourierAddress>> CourierAddress(string query = @"SELECT * FROM vw_CourierAddresses") {
            SqlDataReader dtbl = await query.V();
            return DTO.CourierAddress(dtbl);
        }
        #endif

        /// <summary>
        /// The aliases status, role and name are the column names this query hands on. With SQL
        /// Server's default null handling, name is NULL when either Forenames or Surname is NULL.
        /// </summary>
        #if REPEAT // built in DTO.TodoTag-CourierCustomer.cs
        public static async Task<List<CourierCustomer>> CourierCustomer(string query = @"SELECT StatusName as status,JobTitle as role,Forenames + ' ' + Surname as name FROM vw_Hr_Employees") {
            SqlDataReader dtbl = await query.V();
            return DTO.CourierCustomer(dtbl);
        }
        #endif

        /// <summary>
        /// Like CourierAddress, the columns follow vw_CourierCustomerAddresses because of SELECT *.
        /// </summary>
        public static async Task<List<CourierCustomerAddress>> CourierCustomerAddress(string query = "SELECT * FROM [dbo].[vw_CourierCustomerAddresses]") {
            SqlDataReader dtbl = await query.V();
            return DTO.CourierCustomerAddress(dtbl);
        }

        public static async Task<List<CourierCustomerFeedback>> CourierCustomerFeedback(string query = "SELECT [ID],[Title],[Description],[QueueCode],[PhoneNumbers],[TicketNo],[StatusNo],[FeedbackItemsCSV],[Email],[DateInserted] FROM [dbo].[vw_CourierCustomerFeedback]") {
            SqlDataReader dtbl = await query.V();
            return DTO.CourierCustomerFeedback(dtbl);
        }

        /// <summary>
        /// The default query returns PasswordHash with every row, so the built list carries it too.
        /// </summary>
        public static async Task<List<CourierCustomerLogin>> CourierCustomerLogin(string query = "SELECT [ID],[RoleID],[Forenames],[Surname],[Username],[PasswordHash],[CreationDate] FROM [dbo].[vw_CourierCustomerLogins]") {
            SqlDataReader dtbl = await query.V();
            return DTO.CourierCustomerLogin(dtbl);
        }

        public static async Task<List<CourierEmail>> CourierEmail(string query = "SELECT [ID],[AddressID],[Email],[CreationDate] FROM [dbo].[vw_CourierEmails]") {
            var dtbl = await query.V();
            return DTO.CourierEmail(dtbl);
        }

        public static async Task<List<CourierFeedbackItem>> CourierFeedbackItem(string query = "SELECT [ID],[Item],[CreationDate] FROM [dbo].old_vw_CourierApp_FeedbackItems") {
            SqlDataReader dtbl = await query.V();
            return DTO.CourierFeedbackItem(dtbl);
        }

        public static async Task<List<CourierPhone>> CourierPhone(string query = "SELECT [ID],[AddressID],[Phone],[CreationDate] FROM [dbo].[vw_CourierPhones]") {
            SqlDataReader dtbl = await query.V();
            return DTO.CourierPhone(dtbl);
        }

        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async Task<List<CourierStreet>> CourierStreet(string query = "SELECT [ID],[Name] FROM [dbo].old_vw_CourierApp_Streets") {
            SqlDataReader dtbl = await query.V();
            return DTO.CourierStreet(dtbl);
        }
        #endif
    }

    #endregion DTO
}
