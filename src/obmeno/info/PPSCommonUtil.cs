/*
 * Provides two static parse routines, one for payment advice messages and one for payment advice
 * reversals, each returning its fields through out parameters. As shown, each routine assigns
 * every out parameter a fixed default, so a caller gets null strings, a zero Amount,
 * DateTime.MinValue dates and false flags, IsValidMsg included.
 */
using System;

namespace obmeno.info
{
  public class PPSCommonUtil
  {
    public static void TryParsePaymentAdvice(string theMessage,
      out bool IsRepeat,
      out string Filler_1,
      out string ProcessingCode,
      out decimal Amount,
      out DateTime TransactionDateTime,
      out DateTime SettlementDate,
      out string Filler_2,
      out string TerminalID,
      out string MerchantCode,
      out string UtilityType,
      out string UtilityAccNum,
      out string BillType,
      out string EPSTransactionCode,
      out string InputSeqNum,
      out string OutputSeqNum,
      out string POSRefNum,
      out string EPSPRefNum,
      out string ErrorMsg,
      out bool IsValidMsg,
      out DateTime sys_updtime)
    {
      // C# requires each out parameter to be assigned before the method returns, which is why
      // every output gets a value here.
      IsRepeat = false;
      Filler_1 = null;
      ProcessingCode = null;
      Amount = 0;
      // DateTime cannot be null, so DateTime.MinValue is the unset value for both dates.
      TransactionDateTime = DateTime.MinValue;
      SettlementDate = DateTime.MinValue;
      Filler_2 = null;
      TerminalID = null;
      MerchantCode = null;
      UtilityType = null;
      UtilityAccNum = null;
      BillType = null;
      EPSTransactionCode = null;
      InputSeqNum = null;
      OutputSeqNum = null;
      POSRefNum = null;
      EPSPRefNum = null;
      ErrorMsg = null;
      // Callers that branch on IsValidMsg therefore take the invalid path for any input.
      IsValidMsg = false;
      sys_updtime = DateTime.MinValue;
    }


    /// <summary>
    /// Same outputs as TryParsePaymentAdvice plus InputSeqNum_Cor right after Amount, with the
    /// merchant code named theMerchantCode; callers must pass their arguments in this order.
    /// </summary>
    public static void TryParsePaymentAdviceReversal(string theMessage,
          out bool IsRepeat,
          out string Filler_1,
          out string ProcessingCode,
          out decimal Amount,
          out string InputSeqNum_Cor,
          out DateTime TransactionDateTime,
          out DateTime SettlementDate,
          out string Filler_2,
          out string TerminalID,
          out string theMerchantCode,
          out string UtilityType,
          out string UtilityAccNum,
          out string BillType,
          out string EPSTransactionCode,
          out string InputSeqNum,
          out string OutputSeqNum,
          out string POSRefNum,
          out string EPSPRefNum,
          out string ErrorMsg,
          out bool IsValidMsg,
          out DateTime sys_updtime)
    {
      IsRepeat = false;
      Filler_1 = null;
      ProcessingCode = null;
      Amount = 0;
      // The extra reversal field gets the same null default as the other strings.
      InputSeqNum_Cor = null;
      TransactionDateTime = DateTime.MinValue;
      SettlementDate = DateTime.MinValue;
      Filler_2 = null;
      TerminalID = null;
      theMerchantCode = null;
      UtilityType = null;
      UtilityAccNum = null;
      BillType = null;
      EPSTransactionCode = null;
      InputSeqNum = null;
      OutputSeqNum = null;
      POSRefNum = null;
      EPSPRefNum = null;
      ErrorMsg = null;
      IsValidMsg = false;
      sys_updtime = DateTime.MinValue;
    }
  }
}
