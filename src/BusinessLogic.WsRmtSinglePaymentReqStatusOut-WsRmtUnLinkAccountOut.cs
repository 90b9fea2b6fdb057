/*
 * Sends notifications after a create, edit or delete of four record types: a single-payment
 * request status, an unlink-account header, an unlink-account input and an unlink-account output.
 * Each method is independent and follows the same path. It looks up an email address and a phone
 * number for the record's table and EntryID through Utils.GetEmailSmsAddress. When an address is
 * found, it builds a text body from the record's fields and sends it with Utils.SendMail. When a
 * phone number is found, it then sends a short SMS with Utils.SendSMS. No state is shared between
 * the methods; everything lives in locals.
 */
using System;

using System.Threading.Tasks;
using System.Web;


using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;




using static A.OTWB;


namespace ErpWeb.Services.Models
{
    #region #2.0 Class to handle Web Services local call back interface communication
    public partial class BusinessLogic
    {
        //  insert and email 0001
        public async Task UpdateWsRmtSinglePaymentReqStatus(WsRmtSinglePaymentReqStatusOut erpObject, CrudAction optionClick)
        {
            // ClientName is read once and used twice: upper-cased in the email subject and as
            // returned in the SMS text.
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var senderEmailAddress = "";
            var senderPhoneNumebr = "";
            (senderEmailAddress, senderPhoneNumebr) = await Utils.GetEmailSmsAddress(erpObject._TableName, erpObject.EntryID, senderEmailAddress, senderPhoneNumebr);
            // The email and SMS checks are separate, so a record with only a phone number still
            // gets the SMS and no email.
            if (senderEmailAddress != "")
            {
                // Each method seeds its body from B with its own argument (3312487 here, 3312861
                // and 3313177 in the next two), and the fourth method starts from "" instead.
                var body = B(3312487);
                // From here on every line appends a label from DecryptStringAES, then the field
                // value, then B(1490130), so fields appear in the order of these statements.
                body = body + DecryptStringAES("FSGfYjv+GtRXh9U7f8cAGOpCNbcGectd24xs25b0BEk=") + erpObject.EntryID + B(1490130);
                // optionClick is compared against each of the three actions in turn, so at most
                // one of these lines is added. Create shows CreatedBy, while Edit and Delete both
                // show UpdatedBy; any other CrudAction value adds no line.
                if (optionClick == CrudAction.Create) body = body + DecryptStringAES("S1iafsaeJwFXZ2ZrgFiaZq3jINzZVZKLVVdkeEfvy5Q=") + erpObject.CreatedBy + B(1490130);
                if (optionClick == CrudAction.Edit) body = body + DecryptStringAES("Wcg+kEuUKPyF2m1YN/bIeKhW0a2SgszudzeSZGiafeo=") + erpObject.UpdatedBy + B(1490130);
                if (optionClick == CrudAction.Delete) body = body + DecryptStringAES("k5CfJuFFE7VVgbYZVyeOBXCriY0/F+rAcafPBxITdwM=") + erpObject.UpdatedBy + B(1490130);
                body = body + DecryptStringAES("cNbdIKdo1DWqSQgWZ0DrTQYdxUauOWciIVSlaYjNXLc=") + erpObject.WsRmtSinglePaymentReqStatusHdrFK + B(1490130);
                body = body + DecryptStringAES("q8fB9xUrBbdQ0vWcU2wPiTzL5iO6B3YJ+a5SaAOS92U=") + erpObject.authorizationId + B(1490130);
                body = body + DecryptStringAES("X06Tv4GNSVXmJ2v6gtq2TwG+XzDiWV8aQBeR2iDq6xI=") + erpObject.transRef + B(1490130);
                body = body + DecryptStringAES("MlKAb3Y65vaYQ+ULBLclxYsUvLcs2MfiiRIutySQwns=") + erpObject.debitAccountToken + B(1490130);
                body = body + DecryptStringAES("TzOgPTsylInJjJEwKZNWz6L9I/1Ln8ZLpGS6MCujgN8=") + erpObject.toBank + B(1490130);
                body = body + DecryptStringAES("MB3ZjB5AHK/WcITFDSPWD6L9I/1Ln8ZLpGS6MCujgN8=") + erpObject.creditAccount + B(1490130);
                body = body + DecryptStringAES("T0IuW35B21hbLMbeUxMCycixsEeeIIqD0Zp2d8To/FA=") + erpObject.narration + B(1490130);
                // amount is formatted with a format string that DecryptStringAES also supplies, so
                // the decimal layout is set by that value and not by culture defaults alone.
                body = body + DecryptStringAES("ZKyOyByIcxAeXM0JeI9qFQ==") + erpObject.amount.ToString(DecryptStringAES("D9uI/FuqgWJPH3df7HfJCg==")) + B(1490130);
                // Both dates are nullable, and a missing value drops the whole line instead of
                // printing an empty label. transDate and paymentDate share the same format string.
                if (erpObject.transDate.HasValue) body = body + DecryptStringAES("h/po45EQnH5AtEJlI7HAYEHvm1tGNhQR7aZ1yze0BOU=") + erpObject.transDate.Value.ToString(DecryptStringAES("UxkQuzE12wT3cLjmPSqZVw==")) + B(1490130);
                if (erpObject.paymentDate.HasValue) body = body + DecryptStringAES("eYKNPw8sMzpBdB9v6iewrkQoPgfHcQqePcMQ4JaJoVQ=") + erpObject.paymentDate.Value.ToString(DecryptStringAES("UxkQuzE12wT3cLjmPSqZVw==")) + B(1490130);
                body = body + DecryptStringAES("devhlLX9wTywppRjYWm2Nr1myOFEca7elmJ54Bu1MiU=") + erpObject.responseId + B(1490130);
                body = body + DecryptStringAES("4WMvlV+YKhslaWH0VPiUFo5nKsE5YV7VX7MQaT0gAb0=") + erpObject.responseCode + B(1490130);
                body = body + DecryptStringAES("RmlaNRZxjg20kaGmqiMWHxKKudUzqb8Emb7UbTvMq6Q=") + erpObject.status + B(1490130);
                body = body + DecryptStringAES("oJTQymGdDu+oblU7Tewd/w==") + erpObject.responseDescription + B(1490130);
                // SysRef is only appended when non-null; the earlier fields are appended
                // unconditionally, whatever their value.
                if (erpObject.SysRef != null) body = body + DecryptStringAES("7IN5t4yTOxSBmvnbHq0uhFg9fxeIIcj93YM6yBk/Fx4=") + erpObject.SysRef + B(1490130);
                var senderEmailAddress1 = senderEmailAddress;
                // The address found for the record goes in the first SendMail argument and the
                // GetUserEmail result in the second, so the recipient depends on who is calling
                // and not on the record.
                var receiverEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // Subject is a shared prefix, then the upper-cased client name, then a suffix
                // unique to this method; for example, a client name "demo" appears as "DEMO"
                // between them.
                await Utils.SendMail(senderEmailAddress1, receiverEmailAddress, "", "", body, DecryptStringAES("c9RRnXXYx7WwkBy6k2KJiLqgxzhHZ2IYAkrr1BiolLA=") + ClientName.ToUpper() +
                    DecryptStringAES("WGmNPyWLIS/0dM1GsceKasn6ia/6ZzXNGy1cfRoSFlE="), true, "");
                senderEmailAddress1 = null; receiverEmailAddress = null;
                body = null;
            };

            

            // Because the email send above is awaited, the SMS is only attempted after SendMail
            // finishes, and an exception there would stop the SMS from being sent.
            if (senderPhoneNumebr != "")
            {
                // The SMS text wraps ClientName in its original case between a shared prefix and a
                // per-method suffix; the fourth argument is the same decrypted value in all four
                // methods.
                await Utils.SendSMS(senderPhoneNumebr, DecryptStringAES("Y+73Aarydk6dOLOT6vAinTT5oBtGVh7J+g46TeZoqrM=") + ClientName +
                    DecryptStringAES("iSTd0l4ozN7U7QZNLX9XoFtElSZ+xiZeQu1YU02Ca/8="), "", DecryptStringAES("PG/DjfXS/0sIaDsyJqjXcA=="), "", "");
            };
        }

        //  insert and email 0002
        public async Task UpdateWsRmtUnLinkAccountHdr(WsRmtUnLinkAccountHdr erpObject, CrudAction optionClick)
        {
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var senderEmailAddress = "";
            var senderPhoneNumebr = "";
            (senderEmailAddress, senderPhoneNumebr) = await Utils.GetEmailSmsAddress(erpObject._TableName, erpObject.EntryID, senderEmailAddress, senderPhoneNumebr);
            if (senderEmailAddress != "")
            {
                // The header body lists the gateway-function key and the request fields
                // REQUEST_ID, MERCHANT_ID, REQUEST_TS and REQUEST_HASH, each on its own appended
                // line.
                var body = B(3312861);
                body = body + DecryptStringAES("FSGfYjv+GtRXh9U7f8cAGOpCNbcGectd24xs25b0BEk=") + erpObject.EntryID + B(1490130);
                // Same action rule as the payment status method: Create reports CreatedBy, and
                // Edit or Delete report UpdatedBy.
                if (optionClick == CrudAction.Create) body = body + DecryptStringAES("S1iafsaeJwFXZ2ZrgFiaZq3jINzZVZKLVVdkeEfvy5Q=") + erpObject.CreatedBy + B(1490130);
                if (optionClick == CrudAction.Edit) body = body + DecryptStringAES("Wcg+kEuUKPyF2m1YN/bIeKhW0a2SgszudzeSZGiafeo=") + erpObject.UpdatedBy + B(1490130);
                if (optionClick == CrudAction.Delete) body = body + DecryptStringAES("k5CfJuFFE7VVgbYZVyeOBXCriY0/F+rAcafPBxITdwM=") + erpObject.UpdatedBy + B(1490130);
                body = body + DecryptStringAES("IQkEZlikmOxNJx9x3TMEagiXj1Xx0x0gfcFgsTiK+zw=") + erpObject.WsRmtGatewayFunctionsFK + B(1490130);
                body = body + DecryptStringAES("tS4yC7ryFCmiT8asknRgzQ==") + erpObject.REQUEST_ID + B(1490130);
                body = body + DecryptStringAES("Tm8hO7zZvPyPEHwJvlAPxQ==") + erpObject.MERCHANT_ID + B(1490130);
                body = body + DecryptStringAES("KyHuHtVhLtHxfv4IZ758OA==") + erpObject.REQUEST_TS + B(1490130);
                body = body + DecryptStringAES("2X/LBl4R1H1j5wapn7JSKyfSho/pwWNBEuR/MHAT1zg=") + erpObject.REQUEST_HASH + B(1490130);
                // SenderName and SenderId are optional and skipped when null, while SenderFK on
                // the next statement is always written.
                if (erpObject.SenderName != null) body = body + DecryptStringAES("3+rSmszf1MmP1WK8cJrqAA==") + erpObject.SenderName + B(1490130);
                if (erpObject.SenderId != null) body = body + DecryptStringAES("w0VD5oeiLBsF0DsMSNp/cw==") + erpObject.SenderId + B(1490130);
                body = body + DecryptStringAES("SDkme4FhdC9GDHRz8J53Lw==") + erpObject.SenderFK + B(1490130);
                if (erpObject.SysRef != null) body = body + DecryptStringAES("7IN5t4yTOxSBmvnbHq0uhFg9fxeIIcj93YM6yBk/Fx4=") + erpObject.SysRef + B(1490130);
                var senderEmailAddress1 = senderEmailAddress;
                var receiverEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // Only the subject suffix differs from the other methods; the prefix and
                // client-name part are the same.
                await Utils.SendMail(senderEmailAddress1, receiverEmailAddress, "", "", body, DecryptStringAES("c9RRnXXYx7WwkBy6k2KJiLqgxzhHZ2IYAkrr1BiolLA=") + ClientName.ToUpper() +
                    DecryptStringAES("qrh6sOLzgMKTdsEPE0YYe1wxUXnuc11/i4tv6ZbACXk="), true, "");
                senderEmailAddress1 = null; receiverEmailAddress = null;
                body = null;
            };

            

            if (senderPhoneNumebr != "")
            {
                // Same SMS layout as the other methods, with a suffix specific to this record
                // type.
                await Utils.SendSMS(senderPhoneNumebr, DecryptStringAES("Y+73Aarydk6dOLOT6vAinTT5oBtGVh7J+g46TeZoqrM=") + ClientName +
                    DecryptStringAES("GYuTsINfjtpPb9ViWGMh6J8aOXx7EgaLEfO014Ftzxg="), "", DecryptStringAES("PG/DjfXS/0sIaDsyJqjXcA=="), "", "");
            };
        }

        //  insert and email 0003
        public async Task UpdateWsRmtUnLinkAccountIn(WsRmtUnLinkAccountIn erpObject, CrudAction optionClick)
        {
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var senderEmailAddress = "";
            var senderPhoneNumebr = "";
            (senderEmailAddress, senderPhoneNumebr) = await Utils.GetEmailSmsAddress(erpObject._TableName, erpObject.EntryID, senderEmailAddress, senderPhoneNumebr);
            if (senderEmailAddress != "")
            {
                // The input body adds the header foreign key and the account token, then optional
                // fields.
                var body = B(3313177);
                body = body + DecryptStringAES("FSGfYjv+GtRXh9U7f8cAGOpCNbcGectd24xs25b0BEk=") + erpObject.EntryID + B(1490130);
                if (optionClick == CrudAction.Create) body = body + DecryptStringAES("S1iafsaeJwFXZ2ZrgFiaZq3jINzZVZKLVVdkeEfvy5Q=") + erpObject.CreatedBy + B(1490130);
                if (optionClick == CrudAction.Edit) body = body + DecryptStringAES("Wcg+kEuUKPyF2m1YN/bIeKhW0a2SgszudzeSZGiafeo=") + erpObject.UpdatedBy + B(1490130);
                if (optionClick == CrudAction.Delete) body = body + DecryptStringAES("k5CfJuFFE7VVgbYZVyeOBXCriY0/F+rAcafPBxITdwM=") + erpObject.UpdatedBy + B(1490130);
                body = body + DecryptStringAES("97J47R39qK36V4BcxoO3gXy5J+PaU8PIOVfFHhAARo0=") + erpObject.WsRmtUnLinkAccountHdrFK + B(1490130);
                body = body + DecryptStringAES("ft7fRK7yH4L/IzMB8X7LNU5hUx52kgtYJPjBh05Bqu0=") + erpObject.accountToken + B(1490130);
                // DatePosted reuses the date label and format string used for transDate in the
                // payment status method, and is omitted when it has no value.
                if (erpObject.DatePosted.HasValue) body = body + DecryptStringAES("h/po45EQnH5AtEJlI7HAYEHvm1tGNhQR7aZ1yze0BOU=") + erpObject.DatePosted.Value.ToString(DecryptStringAES("UxkQuzE12wT3cLjmPSqZVw==")) + B(1490130);
                if (erpObject.SysRef != null) body = body + DecryptStringAES("7IN5t4yTOxSBmvnbHq0uhFg9fxeIIcj93YM6yBk/Fx4=") + erpObject.SysRef + B(1490130);
                // TransactionId comes after SysRef and, like it, is only added when non-null.
                if (erpObject.TransactionId != null) body = body + DecryptStringAES("yuKRX57v/7X9taIpD1Buiw==") + erpObject.TransactionId + B(1490130);
                var senderEmailAddress1 = senderEmailAddress;
                var receiverEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(senderEmailAddress1, receiverEmailAddress, "", "", body, DecryptStringAES("c9RRnXXYx7WwkBy6k2KJiLqgxzhHZ2IYAkrr1BiolLA=") + ClientName.ToUpper() +
                    DecryptStringAES("TSup53KROJzCiP+mQQ+fSQMq91aaNW770c7TNMeqqP8="), true, "");
                senderEmailAddress1 = null; receiverEmailAddress = null;
                body = null;
            };

            

            if (senderPhoneNumebr != "")
            {
                // Apart from the suffix, the SMS call matches the earlier methods, including the
                // empty third, fifth and sixth arguments.
                await Utils.SendSMS(senderPhoneNumebr, DecryptStringAES("Y+73Aarydk6dOLOT6vAinTT5oBtGVh7J+g46TeZoqrM=") + ClientName +
                    DecryptStringAES("1JkFc8siaRt6jPMkWNbpno8HjaG2I7uWvNKzYlqJ9cs="), "", DecryptStringAES("PG/DjfXS/0sIaDsyJqjXcA=="), "", "");
            };
        }

        //  insert and email 0004
        public async Task UpdateWsRmtUnLinkAccountOut(WsRmtUnLinkAccountOut erpObject, CrudAction optionClick)
        {
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var senderEmailAddress = "";
            var senderPhoneNumebr = "";
            (senderEmailAddress, senderPhoneNumebr) = await Utils.GetEmailSmsAddress(erpObject._TableName, erpObject.EntryID, senderEmailAddress, senderPhoneNumebr);
            if (senderEmailAddress != "")
            {
                // This body starts empty and puts a literal "<br /> " before each entry instead of
                // using B after it.
                var body = "";
                // Only EntryID and the action line are reported here; no other fields of the
                // output record are added.
                body = body + "<br /> " +DecryptStringAES("FSGfYjv+GtRXh9U7f8cAGOpCNbcGectd24xs25b0BEk=") + erpObject.EntryID;
                // Exactly as in the other methods, the three action checks add at most one line,
                // choosing CreatedBy for Create and UpdatedBy otherwise.
                if (optionClick == CrudAction.Create) body = body + "<br /> " + DecryptStringAES("S1iafsaeJwFXZ2ZrgFiaZq3jINzZVZKLVVdkeEfvy5Q=") + erpObject.CreatedBy;
                if (optionClick == CrudAction.Edit) body = body + "<br /> " + DecryptStringAES("Wcg+kEuUKPyF2m1YN/bIeKhW0a2SgszudzeSZGiafeo=") + erpObject.UpdatedBy;
                if (optionClick == CrudAction.Delete) body = body + "<br /> " + DecryptStringAES("k5CfJuFFE7VVgbYZVyeOBXCriY0/F+rAcafPBxITdwM=") + erpObject.UpdatedBy;
                var senderEmailAddress1 = senderEmailAddress;
                var receiverEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is built the same way as in the other methods, with a suffix unique
                // to the output record.
                await Utils.SendMail(senderEmailAddress1, receiverEmailAddress, "", "", body, DecryptStringAES("c9RRnXXYx7WwkBy6k2KJiLqgxzhHZ2IYAkrr1BiolLA=") + ClientName.ToUpper() +
                    DecryptStringAES("a7nkRpGVLRybO2X1k34Tn9jqMjJZS3NBWYg/SBmyHpU="), true, "");
                senderEmailAddress1 = null; receiverEmailAddress = null;
                body = null;
            };

            

            // The phone check is independent of the email branch, so an empty email address does
            // not block this SMS.
            if (senderPhoneNumebr != "")
            {
                // The SMS suffix here is longer than in the other methods but is passed in the
                // same argument position.
                await Utils.SendSMS(senderPhoneNumebr, DecryptStringAES("Y+73Aarydk6dOLOT6vAinTT5oBtGVh7J+g46TeZoqrM=") + ClientName +
                    DecryptStringAES("HhacQCNqxv5fpiISS33nq15OYqO3pqSNU7uMFWbjfWfPoQ7l49rdmqo/iXV9Nhww"), "", DecryptStringAES("PG/DjfXS/0sIaDsyJqjXcA=="), "", "");
            };
        }


    }
    #endregion
}
