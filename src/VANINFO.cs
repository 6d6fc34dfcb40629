/*
 * Groups the data for one card payment into a single value type: tender and transaction kinds,
 * card and cardholder details, amount, processor and merchant settings, and authorization fields.
 */
using System.IO;
using System.IO.Ports;

namespace ZENMETOR.Util
{
    /// <summary>
    /// As a struct, it is copied on assignment and when passed by value. Changes made to a copy do
    /// not reach the caller's instance.
    /// </summary>
    public struct VANINFO
    {        
        public TenderType m_tenderType;
         
        public POSLinkTranType m_posLinkTranType;

        public POSLinkBatchTranType m_batchTranType;

        public string m_ECRRefNum;
        public string m_tabbleCode;

        public TRANTYPE Ttype;          
        public string Track2info;       
        public string Cardno;
        public string Expdate;
        public double Amount;
        public string Name;
        public string InvNum;           
        public string Zipcode;
        public string street;           
        public string cvc;

        public PresenceTYPE CardPresence;
        public CardType CardUse;

        public string refNum;

        public string Path;
        public string User;
        public string Processor;
        public string MerchantNumber;
        public string LastValidDate;

        public int TimeOut;             
        public string CardType;         
        public string Force;
        public ForceType ForceTransaction;
        public bool VoiceAuth;          
        public string AuthCode;

    }
}
