using System;
using System.Net;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task SendEmail_WsPmt(WsPmtGateWayRequest _WsPmtGateWayRequest, CrudAction crudAction)
        {
            string ClientName = GetClientName();

            string To = ""; string mobileAddress = "";
            (To, mobileAddress) = await Utils.GetEmailSmsAddress(_WsPmtGateWayRequest._TableName, _WsPmtGateWayRequest.EntryID, To, mobileAddress);

            if (To != "")
            {
                string msg = "A new WsPmtGateWayRequest has been created with following details. <br/><br/>";

                msg = msg + "<table class='table table-bordered' style='border-collapse:collapse;border-top:none'>";

                msg = msg + "        <tr>              ";
                msg = msg + "            <th width='30%'>";
                msg = msg + "                EntryID   ";
                msg = msg + "            </th>         ";
                msg = msg + "            <td>          ";
                msg = msg + "                " + EncodeHtml(_WsPmtGateWayRequest.EntryID) + "";
                msg = msg + "            </td>         ";
                msg = msg + "        </tr>             ";

                if (crudAction == CrudAction.Create)
                {
                    msg = msg + "        <tr>             ";
                    msg = msg + "            <th>             ";
                    msg = msg + "                CreatedBy       ";
                    msg = msg + "            </th>            ";
                    msg = msg + "            <td>             ";
                    msg = msg + "                 " + EncodeHtml(_WsPmtGateWayRequest.CreatedBy) + "";
                    msg = msg + "            </td>            ";
                    msg = msg + "        </tr>            ";
                }

                if (crudAction == CrudAction.Edit)
                {
                    msg = msg + "        <tr>            ";
                    msg = msg + "            <th>            ";
                    msg = msg + "                UpdatedBy      ";
                    msg = msg + "            </th>           ";
                    msg = msg + "            <td>            ";
                    msg = msg + "                " + EncodeHtml(_WsPmtGateWayRequest.UpdatedBy) + "";
                    msg = msg + "            </td>           ";
                    msg = msg + "        </tr>            ";
                }

                if (crudAction == CrudAction.Delete)
                {
                    msg = msg + "        <tr>             ";
                    msg = msg + "            <th>             ";
                    msg = msg + "                DeletedBy       ";
                    msg = msg + "            </th>            ";
                    msg = msg + "            <td>             ";
                    msg = msg + "                " + EncodeHtml(_WsPmtGateWayRequest.UpdatedBy) + "";
                    msg = msg + "            </td>            ";
                    msg = msg + "        </tr>            ";
                }

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "WsPmtGateWayApiFK" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsPmtGateWayRequest.WsPmtGateWayApiFK.ToString() + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "PayerFK" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsPmtGateWayRequest.PayerFK.ToString() + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "Amount" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsPmtGateWayRequest.Amount.ToString(Constants.DecimalFormat) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "TransactionDate" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsPmtGateWayRequest.TransactionDate.ToString(mmddyyyy) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "TransactionRef" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + EncodeHtml(_WsPmtGateWayRequest.TransactionRef) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "BillerAccountFK" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsPmtGateWayRequest.BillerAccountFK.ToString() + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";


                if (_WsPmtGateWayRequest.IceCheckFK != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "IceCheckFK" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsPmtGateWayRequest.IceCheckFK.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsPmtGateWayRequest.SysRef != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "SysRef" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsPmtGateWayRequest.SysRef) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsPmtGateWayRequest.ObjectsFK != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "ObjectsFK" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsPmtGateWayRequest.ObjectsFK.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsPmtGateWayRequest.Eid != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Eid" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsPmtGateWayRequest.Eid.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsPmtGateWayRequest.ClientName != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "ClientName" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsPmtGateWayRequest.ClientName) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                string ToEmail = To;
                string ToName = await CommonBusinessLogic.GetUserEmail();
                await SendMail(ToEmail, ToName, "", "",
                               msg, ClientName.ToUpper() + " | WsPmtGateWayRequest | RENVADOR", true);
            }
            if (mobileAddress != "")
            {
                await SendSMS(mobileAddress, ClientName + " | One WsPmtGateWayRequest has been created. Details are in email.", "", "9421");
            }
        }


        public async Task SendEmail_WsBankAccountBalance(WsBankAccountBalance _WsBankAccountBalance, CrudAction crudAction, string recipient, bool businessEmail)
        {
            string ClientName = GetClientName();
            string To = ""; string mobileAddress = "";

            (To, mobileAddress) = await Utils.GetEmailSmsAddress(_WsBankAccountBalance._TableName, _WsBankAccountBalance.EntryID, To, mobileAddress);

            if (To != "")
            {
                string msg = "A new WsBankAccountBalance has been created with following details. <br/><br/>";

                msg = msg + "<table class='table table-bordered' style='border-collapse:collapse;border-top:none'>";

                msg = msg + "        <tr>              ";
                msg = msg + "            <th width='30%'>";
                msg = msg + "                EntryID   ";
                msg = msg + "            </th>         ";
                msg = msg + "            <td>          ";
                msg = msg + "                " + EncodeHtml(_WsBankAccountBalance.EntryID) + "";
                msg = msg + "            </td>         ";
                msg = msg + "        </tr>             ";

                if (crudAction == CrudAction.Create)
                {
                    msg = msg + "        <tr>             ";
                    msg = msg + "            <th>             ";
                    msg = msg + "                CreatedBy       ";
                    msg = msg + "            </th>            ";
                    msg = msg + "            <td>             ";
                    msg = msg + "                 " + EncodeHtml(_WsBankAccountBalance.CreatedBy) + "";
                    msg = msg + "            </td>            ";
                    msg = msg + "        </tr>            ";
                }

                if (crudAction == CrudAction.Edit)
                {
                    msg = msg + "        <tr>            ";
                    msg = msg + "            <th>            ";
                    msg = msg + "                UpdatedBy      ";
                    msg = msg + "            </th>           ";
                    msg = msg + "            <td>            ";
                    msg = msg + "                " + EncodeHtml(_WsBankAccountBalance.UpdatedBy) + "";
                    msg = msg + "            </td>           ";
                    msg = msg + "        </tr>            ";
                }

                if (crudAction == CrudAction.Delete)
                {
                    msg = msg + "        <tr>             ";
                    msg = msg + "            <th>             ";
                    msg = msg + "                DeletedBy       ";
                    msg = msg + "            </th>            ";
                    msg = msg + "            <td>             ";
                    msg = msg + "                " + EncodeHtml(_WsBankAccountBalance.UpdatedBy) + "";
                    msg = msg + "            </td>            ";
                    msg = msg + "        </tr>            ";
                }

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "WsBankApiFK" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsBankAccountBalance.WsBankApiFK.ToString() + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "BatchId" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + EncodeHtml(_WsBankAccountBalance.BatchId) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "CustomerId" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + EncodeHtml(_WsBankAccountBalance.CustomerId) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "Username" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + EncodeHtml(_WsBankAccountBalance.Username) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                if (_WsBankAccountBalance.Password != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Password" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + "********" + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "AccountNumber" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + EncodeHtml(_WsBankAccountBalance.AccountNumber) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                if (_WsBankAccountBalance.Hash != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Hash" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountBalance.Hash) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountBalance.Responsecode != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Responsecode" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountBalance.Responsecode) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountBalance.Responsedesc != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Responsedescription" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountBalance.Responsedesc) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "SenderFK" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsBankAccountBalance.SenderFK.ToString() + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                if (_WsBankAccountBalance.DrLedgerBal != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "DrLedgerBal" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountBalance.DrLedgerBal.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountBalance.CrLedgerBal != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "CrLedgerBal" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountBalance.CrLedgerBal.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountBalance.DrAvailBal != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "DrAvailBal" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountBalance.DrAvailBal.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountBalance.CrAvailBal != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "CrAvailBal" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountBalance.CrAvailBal.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountBalance.Ccy != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Ccy" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountBalance.Ccy) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "BalDate" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsBankAccountBalance.BalDate.ToString(mmddyyyy) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                if (_WsBankAccountBalance.SysRef != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "SysRef" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountBalance.SysRef) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                string ToEmail = To;
                string ToName = await CommonBusinessLogic.GetUserEmail();
                await SendMail(ToEmail, ToName, "", "",
                               msg, ClientName.ToUpper() + " | WsBankAccountBalance | RENVADOR", true);
            }
            if (mobileAddress != "")
            {
                await SendSMS(mobileAddress, ClientName + " | One WsBankAccountBalance has been created. Details are in email.", "", "9421");
            }
        }


        public async Task SendEmail_WsBankAccountStmt(WsBankAccountStmt _WsBankAccountStmt, CrudAction crudAction, string recipient, bool businessEmail)
        {
            string ClientName = GetClientName();

            string To = ""; string mobileAddress = "";
            (To, mobileAddress) = await Utils.GetEmailSmsAddress(_WsBankAccountStmt._TableName, _WsBankAccountStmt.EntryID, To, mobileAddress);

            if (To != "")
            {
                string msg = "A new WsBankAccountStmt has been created with following details. <br/><br/>";

                msg = msg + "<table class='table table-bordered' style='border-collapse:collapse;border-top:none'>";

                msg = msg + "        <tr>              ";
                msg = msg + "            <th width='30%'>";
                msg = msg + "                EntryID   ";
                msg = msg + "            </th>         ";
                msg = msg + "            <td>          ";
                msg = msg + "                " + EncodeHtml(_WsBankAccountStmt.EntryID) + "";
                msg = msg + "            </td>         ";
                msg = msg + "        </tr>             ";

                if (crudAction == CrudAction.Create)
                {
                    msg = msg + "        <tr>             ";
                    msg = msg + "            <th>             ";
                    msg = msg + "                CreatedBy       ";
                    msg = msg + "            </th>            ";
                    msg = msg + "            <td>             ";
                    msg = msg + "                 " + EncodeHtml(_WsBankAccountStmt.CreatedBy) + "";
                    msg = msg + "            </td>            ";
                    msg = msg + "        </tr>            ";
                }

                if (crudAction == CrudAction.Edit)
                {
                    msg = msg + "        <tr>            ";
                    msg = msg + "            <th>            ";
                    msg = msg + "                UpdatedBy      ";
                    msg = msg + "            </th>           ";
                    msg = msg + "            <td>            ";
                    msg = msg + "                " + EncodeHtml(_WsBankAccountStmt.UpdatedBy) + "";
                    msg = msg + "            </td>           ";
                    msg = msg + "        </tr>            ";
                }

                if (crudAction == CrudAction.Delete)
                {
                    msg = msg + "        <tr>             ";
                    msg = msg + "            <th>             ";
                    msg = msg + "                DeletedBy       ";
                    msg = msg + "            </th>            ";
                    msg = msg + "            <td>             ";
                    msg = msg + "                " + EncodeHtml(_WsBankAccountStmt.UpdatedBy) + "";
                    msg = msg + "            </td>            ";
                    msg = msg + "        </tr>            ";
                }

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "WsBankApiFK" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsBankAccountStmt.WsBankApiFK.ToString() + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "BatchId" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + EncodeHtml(_WsBankAccountStmt.BatchId) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "CustomerId" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + EncodeHtml(_WsBankAccountStmt.CustomerId) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "Username" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + EncodeHtml(_WsBankAccountStmt.Username) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                if (_WsBankAccountStmt.Password != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Password" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + "********" + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmt.AccountNumber != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "AccountNumber" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmt.AccountNumber) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmt.StartDate != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "StartDate" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountStmt.StartDate.Value.ToString(Constants.DateFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmt.EndDate != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "EndDate" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountStmt.EndDate.Value.ToString(Constants.DateFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmt.Hash != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Hash" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmt.Hash) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "RequestDate" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsBankAccountStmt.RequestDate.ToString(mmddyyyy) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                if (_WsBankAccountStmt.Responsecode != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Responsecode" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmt.Responsecode) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmt.Responsedesc != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Responsedescription" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmt.Responsedesc) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "SenderFK" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsBankAccountStmt.SenderFK.ToString() + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                if (_WsBankAccountStmt.DateConfirmed != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "DateConfirmed" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountStmt.DateConfirmed.Value.ToString(mmddyyyy) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmt.CustomerMandateFK != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "CustomerMandateFK" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountStmt.CustomerMandateFK.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmt.IppFundingAccountFK != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "IppFundingAccountFK" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountStmt.IppFundingAccountFK.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmt.SysRef != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "SysRef" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmt.SysRef) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                string ToEmail = To;
                string ToName = await CommonBusinessLogic.GetUserEmail();
                await SendMail(ToEmail, ToName, "", "",
                               msg, ClientName.ToUpper() + " | WsBankAccountStmt | RENVADOR", true);
            }
            if (mobileAddress != "")
            {
                await SendSMS(mobileAddress, ClientName + " | One WsBankAccountStmt has been created. Details are in email.", "", "9421");
            }
        }


        public async Task SendEmail_WsBankAccountStmtTrans(WsBankAccountStmtTrans _WsBankAccountStmtTrans, CrudAction crudAction, string recipient, bool businessEmail)
        {
            string ClientName = GetClientName();
            string To = ""; string mobileAddress = "";

            (To, mobileAddress) = await Utils.GetEmailSmsAddress(_WsBankAccountStmtTrans._TableName, _WsBankAccountStmtTrans.EntryID, To, mobileAddress);

            if (To != "")
            {
                string msg = "A new WsBankAccountStmtTrans has been created with following details. <br/><br/>";

                msg = msg + "<table class='table table-bordered' style='border-collapse:collapse;border-top:none'>";

                msg = msg + "        <tr>              ";
                msg = msg + "            <th width='30%'>";
                msg = msg + "                EntryID   ";
                msg = msg + "            </th>         ";
                msg = msg + "            <td>          ";
                msg = msg + "                " + EncodeHtml(_WsBankAccountStmtTrans.EntryID) + "";
                msg = msg + "            </td>         ";
                msg = msg + "        </tr>             ";

                if (crudAction == CrudAction.Create)
                {
                    msg = msg + "        <tr>             ";
                    msg = msg + "            <th>             ";
                    msg = msg + "                CreatedBy       ";
                    msg = msg + "            </th>            ";
                    msg = msg + "            <td>             ";
                    msg = msg + "                 " + EncodeHtml(_WsBankAccountStmtTrans.CreatedBy) + "";
                    msg = msg + "            </td>            ";
                    msg = msg + "        </tr>            ";
                }

                if (crudAction == CrudAction.Edit)
                {
                    msg = msg + "        <tr>            ";
                    msg = msg + "            <th>            ";
                    msg = msg + "                UpdatedBy      ";
                    msg = msg + "            </th>           ";
                    msg = msg + "            <td>            ";
                    msg = msg + "                " + EncodeHtml(_WsBankAccountStmtTrans.UpdatedBy) + "";
                    msg = msg + "            </td>           ";
                    msg = msg + "        </tr>            ";
                }

                if (crudAction == CrudAction.Delete)
                {
                    msg = msg + "        <tr>             ";
                    msg = msg + "            <th>             ";
                    msg = msg + "                DeletedBy       ";
                    msg = msg + "            </th>            ";
                    msg = msg + "            <td>             ";
                    msg = msg + "                " + EncodeHtml(_WsBankAccountStmtTrans.UpdatedBy) + "";
                    msg = msg + "            </td>            ";
                    msg = msg + "        </tr>            ";
                }

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "WsBankAccountStmtFK" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + _WsBankAccountStmtTrans.WsBankAccountStmtFK.ToString() + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                if (_WsBankAccountStmtTrans.TransDate != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "TransDate" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountStmtTrans.TransDate.Value.ToString(mmddyyyy) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.PostingDate != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "PostingDate" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountStmtTrans.PostingDate.Value.ToString(mmddyyyy) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                msg = msg + "                <tr>";
                msg = msg + "                    <th>";
                msg = msg + "                        " + "EventType" + "";
                msg = msg + "                    </th>";
                msg = msg + "                    <td>";
                msg = msg + "                        " + EncodeHtml(_WsBankAccountStmtTrans.EventType) + "";
                msg = msg + "                    </td>";
                msg = msg + "                </tr>";

                if (_WsBankAccountStmtTrans.Amount != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Amount" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountStmtTrans.Amount.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.CtDrInd != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "CtDrInd" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmtTrans.CtDrInd) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.DescEng != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "DescEng" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmtTrans.DescEng) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.DescArb != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "DescArb" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmtTrans.DescArb) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.CustRef != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "CustRef" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmtTrans.CustRef) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.BankRef != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "BankRef" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmtTrans.BankRef) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.Rate != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Rate" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountStmtTrans.Rate.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.Ccy != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "Ccy" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmtTrans.Ccy) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.LocAmount != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "LocAmount" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountStmtTrans.LocAmount.Value.ToString(Constants.DecimalFormat) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.ChequeNumber != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "ChequeNumber" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmtTrans.ChequeNumber) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.ValueDate != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "ValueDate" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + _WsBankAccountStmtTrans.ValueDate.Value.ToString(mmddyyyy) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                if (_WsBankAccountStmtTrans.SysRef != null)
                {
                    msg = msg + "                <tr>";
                    msg = msg + "                    <th>";
                    msg = msg + "                        " + "SysRef" + "";
                    msg = msg + "                    </th>";
                    msg = msg + "                    <td>";
                    msg = msg + "                        " + EncodeHtml(_WsBankAccountStmtTrans.SysRef) + "";
                    msg = msg + "                    </td>";
                    msg = msg + "                </tr>";
                }

                string ToEmail = To;
                string ToName = await CommonBusinessLogic.GetUserEmail();
                await SendMail(ToEmail, ToName, "", "",
                               msg, ClientName.ToUpper() + " | WsBankAccountStmtTrans | RENVADOR", true);
            }
            if (mobileAddress != "")
            {
                await SendSMS(mobileAddress, ClientName + " | One WsBankAccountStmtTrans has been created. Details are in email.", "", "9421");
            }
        }

        #if REPEAT // built in BusinessLogic.WsElvedorValidateToken-PropertyOwnershipChange.cs
        private static string EncodeHtml(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif
    }
}
