using System.Drawing;

namespace talvozo.Properties
{
	/// <summary>
	/// The images the forms name. The original art is not in the sources: each is a blank
	/// placeholder of the size its control shows it at, transparent, or for the backgrounds of
	/// buttons with white text a plain dark blue.
	/// </summary>
	internal static class Resources
	{
		private static Bitmap blank(int width, int height)
		{
			return new Bitmap(width, height);
		}

		private static Bitmap button(int width, int height)
		{
			Bitmap bitmap = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.FromArgb(65, 88, 141));
			}
			return bitmap;
		}

		internal static Bitmap bb2d2 { get { return button(90, 56); } }
		internal static Bitmap bb2d2a { get { return blank(12, 30); } }
		internal static Bitmap bb2d2b { get { return blank(12, 30); } }
		internal static Bitmap bb2d2c { get { return blank(12, 30); } }
		internal static Bitmap bb2d3 { get { return button(94, 30); } }
		internal static Bitmap bb2d4 { get { return button(278, 30); } }
		internal static Bitmap bill_detail { get { return blank(283, 40); } }
		internal static Bitmap bill_header { get { return blank(283, 67); } }
		internal static Bitmap bill_footer { get { return blank(283, 64); } }
		internal static Bitmap bao_cao { get { return blank(32, 32); } }
		internal static Bitmap quan_ly { get { return blank(32, 32); } }
		internal static Bitmap cai_dat { get { return blank(32, 32); } }
		internal static Bitmap he_thong { get { return blank(32, 32); } }
		internal static Bitmap nut_tro_giup { get { return blank(32, 32); } }
		internal static Bitmap sua_mon { get { return blank(33, 27); } }
		internal static Bitmap inphieu { get { return button(88, 62); } }
		internal static Bitmap khachhang { get { return button(88, 62); } }
		internal static Bitmap tamtinh { get { return button(88, 62); } }
		internal static Bitmap huy { get { return button(88, 62); } }
		internal static Bitmap thanhtoan { get { return button(88, 62); } }
		internal static Bitmap tach { get { return button(88, 62); } }
		internal static Bitmap kiembill { get { return button(88, 62); } }
		internal static Bitmap chuyenban { get { return button(88, 62); } }
		internal static Bitmap unnamed { get { return blank(197, 186); } }
	}
}
