using System.Drawing;
using System.IO;
using System.Reflection;

namespace ZENMETOR.Util
{
	/// <summary>
	/// Images of the library's screens, embedded as Resources\{name}.png (EmbeddedResource named
	/// ZENMETOR.Util.Resources.{name}.png). Each read returns a new Bitmap, as a generated resource
	/// class does.
	/// </summary>
	public static class R_Resource
	{
		/// <summary>
		/// The name is the file name under Resources, without ".png", and must match its case. An
		/// unknown name gives a null stream, and the Bitmap constructor then throws.
		/// </summary>
		internal static Bitmap Load(string name)
		{
			// The stream stays open: GDI+ may read a stream-backed Bitmap after construction.
			Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZENMETOR.Util.Resources." + name + ".png");
			return new Bitmap(stream);
		}

		/// <summary>
		/// Every read of a property loads and decodes the image again and returns a new Bitmap that
		/// the caller owns. Keep the result rather than reading the property in a paint or loop,
		/// and dispose only your own copy.
		/// </summary>
		public static Bitmap Dot { get { return Load("Dot"); } }
		public static Bitmap KeyboardBack { get { return Load("KeyboardBack"); } }
		public static Bitmap _07_popup_massege_btn_01_bg_die { get { return Load("_07_popup_massege_btn_01_bg_die"); } }
		public static Bitmap _07_popup_massege_btn_01_bg_off { get { return Load("_07_popup_massege_btn_01_bg_off"); } }
		public static Bitmap _07_popup_massege_btn_01_bg_on { get { return Load("_07_popup_massege_btn_01_bg_on"); } }
		public static Bitmap _1btnCLICK_116x58 { get { return Load("_1btnCLICK_116x58"); } }
		public static Bitmap _1btnOFF_116x58 { get { return Load("_1btnOFF_116x58"); } }
		public static Bitmap _1btnON_116x58 { get { return Load("_1btnON_116x58"); } }
		public static Bitmap btnClick { get { return Load("btnClick"); } }
		public static Bitmap btnDown_click { get { return Load("btnDown_click"); } }
		public static Bitmap btnDown_off { get { return Load("btnDown_off"); } }
		public static Bitmap btnDown_on { get { return Load("btnDown_on"); } }
		public static Bitmap btnOff { get { return Load("btnOff"); } }
		public static Bitmap btnOn { get { return Load("btnOn"); } }
		public static Bitmap btnRefresh_click { get { return Load("btnRefresh_click"); } }
		public static Bitmap btnRefresh_off { get { return Load("btnRefresh_off"); } }
		public static Bitmap btnRefresh_on { get { return Load("btnRefresh_on"); } }
		public static Bitmap btnUp_click { get { return Load("btnUp_click"); } }
		public static Bitmap btnUp_off { get { return Load("btnUp_off"); } }
		public static Bitmap btnUp_on { get { return Load("btnUp_on"); } }
		public static Bitmap btn_login_off { get { return Load("btn_login_off"); } }
		public static Bitmap btn_login_on { get { return Load("btn_login_on"); } }
		public static Bitmap btn_num_hit { get { return Load("btn_num_hit"); } }
		public static Bitmap btn_num_off { get { return Load("btn_num_off"); } }
		public static Bitmap btn_num_on { get { return Load("btn_num_on"); } }
		/// <summary>
		/// F_SERV_MSG uses this as its icon panel background, so each toast holds its own copy.
		/// </summary>
		public static Bitmap icon { get { return Load("icon"); } }
		public static Bitmap icon_arrow_mn { get { return Load("icon_arrow_mn"); } }
		public static Bitmap icon_arrow_mp { get { return Load("icon_arrow_mp"); } }
		public static Bitmap icon_arrow_yn { get { return Load("icon_arrow_yn"); } }
		public static Bitmap icon_arrow_yp { get { return Load("icon_arrow_yp"); } }
		public static Bitmap icon_information { get { return Load("icon_information"); } }
		public static Bitmap icon_message { get { return Load("icon_message"); } }
		public static Bitmap info { get { return Load("info"); } }
		public static Bitmap info_down { get { return Load("info_down"); } }
		public static Bitmap message_close_off { get { return Load("message_close_off"); } }
		public static Bitmap update_software { get { return Load("update_software"); } }
	}
}
