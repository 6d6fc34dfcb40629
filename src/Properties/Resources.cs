using System.Drawing;

namespace ZENMETOR.Properties
{
	/// <summary>
	/// Images of the login screen, embedded like those of ZENMETOR.Util.R_Resource.
	/// </summary>
	public static class Resources
	{
		public static Bitmap pwicon { get { return ZENMETOR.Util.R_Resource.Load("pwicon"); } }
		public static Bitmap pwMark_BackgroundImage { get { return ZENMETOR.Util.R_Resource.Load("pwMark_BackgroundImage"); } }
		public static Bitmap pwMark_CusorImage { get { return ZENMETOR.Util.R_Resource.Load("pwMark_CusorImage"); } }
	}
}
