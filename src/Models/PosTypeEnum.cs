namespace ZENMETOR.Util.Models.Enum
{
    /// <summary>
    /// Operating mode of a POS, the value of POS.POSTYPE (-1 when clsConfig could not read it).
    /// </summary>
    public enum PosTypeEnum
    {
        Unknown = -1,
        POS = 0,
        Kiosk = 1,
        Server = 2
    }
}
