using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System;

namespace ErpWeb.Services.Models
{
public static partial class DTO
{
    /// <summary>
    /// Every helper below has the same shape: await a reader for the given sql, then pass it to the
    /// same-named overload that takes a SqlDataReader. Only the record type differs, so a new
    /// entity follows the same two lines.
    /// </summary>
    public static async Task<List<BankReconcilingItems>> BankReconcilingItems(string sql)
    {
        // There is no try/catch, so any exception from the awaited call reaches the caller's await
        // unchanged.
        SqlDataReader rd = await Utils.V(sql);
        // This binds to the reader overload rather than calling itself because rd is declared as
        // SqlDataReader. Passing a string here would make the method recurse.
        return BankReconcilingItems(rd);
    }
    #if REPEAT // built in DTO.InvoiceItemAttachment-BankReconcilingItemsAttachmentType.cs
    public static async Task<List<BankReconcilingItemsAttachment>> BankReconcilingItemsAttachment(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return BankReconcilingItemsAttachment(rd);
    }
    public static async Task<List<BankReconcilingItemsAttachmentType>> BankReconcilingItemsAttachmentType(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return BankReconcilingItemsAttachmentType(rd);
    }
    #endif

    #if REPEAT // built in DTO.BankReconcilingItemsAttachmentType-BiometricFaceProcessingException.cs
    public static async Task<List<CustomerAlert>> CustomerAlert(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return CustomerAlert(rd);
    }
    #endif

    #if REPEAT // built in DTO.BankReconcilingItemsAttachmentType-BiometricFaceProcessingException.cs
    public static async Task<List<StaffLoanRequestAttachment>> StaffLoanRequestAttachment(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return StaffLoanRequestAttachment(rd);
    }
    public static async Task<List<StaffLoanRequestAttachmentType>> StaffLoanRequestAttachmentType(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return StaffLoanRequestAttachmentType(rd);
    }
    #endif

    #if REPEAT // built in DTO.BankReconcilingItemsAttachmentType-BiometricFaceProcessingException.cs
    public static async Task<List<UserDeviceMotion>> UserDeviceMotion(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return UserDeviceMotion(rd);
    }
    #endif

    #if REPEAT // built in DTO.BankReconcilingItemsAttachmentType-BiometricFaceProcessingException.cs
    public static async Task<List<BiometricFace>> BiometricFace(string sql)
    { 
        SqlDataReader rd = await Utils.V(sql);
        return BiometricFace(rd);
    }
    public static async Task<List<BiometricFaceAttachment>> BiometricFaceAttachment(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return BiometricFaceAttachment(rd);
    }
    public static async Task<List<BiometricFaceAttachmentType>> BiometricFaceAttachmentType(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return BiometricFaceAttachmentType(rd);
    }
    public static async Task<List<BiometricFaceProcessing>> BiometricFaceProcessing(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return BiometricFaceProcessing(rd);
    }
    public static async Task<List<BiometricFaceProcessingAction>> BiometricFaceProcessingAction(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return BiometricFaceProcessingAction(rd);
    }
    public static async Task<List<BiometricFaceProcessingException>> BiometricFaceProcessingException(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return BiometricFaceProcessingException(rd);
    }
    #endif
    public static async Task<List<BiometricFinger>> BiometricFinger(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return BiometricFinger(rd);
    }
    public static async Task<List<BiometricFingerAttachment>> BiometricFingerAttachment(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return BiometricFingerAttachment(rd);
    }
    public static async Task<List<BiometricFingerAttachmentType>> BiometricFingerAttachmentType(string sql)
    {
        SqlDataReader rd = await Utils.V(sql);
        return BiometricFingerAttachmentType(rd);
    }
}
}
