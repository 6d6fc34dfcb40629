namespace ZENMETOR.Util
{
    /// <summary>Kind of card CardParser recognised.</summary>
    public enum CardKindEnum
    {
        LoginCard,
        GiftCard,
        Other
    }

    // Field types of VANINFO (payment terminal request/response).
    public enum TenderType
    {
    }

    public enum POSLinkTranType
    {
    }

    public enum POSLinkBatchTranType
    {
    }

    public enum TRANTYPE
    {
    }

    public enum PresenceTYPE
    {
    }

    public enum CardType
    {
    }

    public enum ForceType
    {
    }
}
