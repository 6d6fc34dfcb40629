namespace ZENMETOR.Util
{
	/// <summary>
	/// Button set of F_BAS_MESSAGE.
	/// </summary>
	public enum MsgBtn
	{
		OK,
		YesNo,
		YesNoCancel,
		YesYesAllNoNoAll
	}

	/// <summary>
	/// Kind of value entered in F_BAS_QTY.
	/// </summary>
	public enum BASQTY
	{
		PASSWORD,
		QTY,
		WEIGHT,
		PRICE,
		ETC,
		CHECK_NUM,
		SALE_NO,
		Percentage,
		CUSTOMERINFO
	}

	/// <summary>
	/// Icon shown by F_BAS_QTY.
	/// </summary>
	public enum BASICON
	{
		INFO,
		MSG
	}

	/// <summary>
	/// Event of POSKButton2: value is the checked state for CheckedChanged and null for
	/// Click, MouseUp and MouseDown.
	/// </summary>
	public delegate void POSKButton2EventHandler(object sender, object value);
}
