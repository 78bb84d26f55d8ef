using System;
using System.Drawing;
using System.Globalization;
using System.Management;

namespace talvozo
{
	/// <summary>
	/// Fixed captions and settings shared by every form: p holds the values, e the machine id.
	/// </summary>
	public static class a
	{
		public class p
		{
			public static CultureInfo vnCulture = new CultureInfo("vi-VN");

			// Indexed by areas.unitmode: 4 is delivery, 6 is numbered tickets.
			public static string[] areaMode = new string[] { "Bàn", "Phòng", "Bàn tính giờ", "Phòng tính giờ", "Giao hàng", "Quầy", "Gọi số" };
			public static string[] areaMode2 = areaMode;
			// Indexed by areas.unitmode; umode groups the units: 6 tables and rooms with full service
			// (reserve, customer, split, move), 4 goods/delivery, 5 counter and numbered tickets.
			public static UnitInfo[] unitConfig = new UnitInfo[]
			{
				new UnitInfo { umode = 6, uicon = 0, uName = "Bàn", uname = "bàn", timecal = false },
				new UnitInfo { umode = 6, uicon = 1, uName = "Phòng", uname = "phòng", timecal = false },
				new UnitInfo { umode = 6, uicon = 0, uName = "Bàn", uname = "bàn", timecal = true },
				new UnitInfo { umode = 6, uicon = 1, uName = "Phòng", uname = "phòng", timecal = true },
				new UnitInfo { umode = 4, uicon = 2, uName = "Đơn", uname = "đơn", timecal = false },
				new UnitInfo { umode = 5, uicon = 3, uName = "Quầy", uname = "quầy", timecal = false },
				new UnitInfo { umode = 5, uicon = 4, uName = "Số", uname = "số", timecal = false }
			};

			// Indexed by pays.paytype (see PayType).
			public static string[] payType = new string[] { "Tiền mặt", "Thẻ ngân hàng", "Thẻ trả trước", "Thẻ tích điểm", "Voucher", "Thẻ VIP", "Tiếp khách", "Ghi nợ", "Nạp tiền" };
			public static string[] payBill = new string[] { "TIỀN MẶT", "TIỀN THẺ", "TIỀN THẺ", "TIỀN THẺ", "THÀNH TIỀN", "THÀNH TIỀN", "TIẾP KHÁCH", "GHI NỢ", "THÀNH TIỀN" };

			// Indexed by tables.status (InfoAdapter.calTableStatus): 0 free, 1 reserved, 3 open, 4 new items, 5 served, 6 accepted, waiting service.
			public static string[] tableStatus = new string[] { "Trống", "Đặt trước", "Đang mở", "Có khách", "Có món mới", "Đã phục vụ", "Chờ phục vụ" };
			public static Color[] tableStatusColor = new Color[] { Color.DimGray, Color.DarkOrange, Color.SteelBlue, Color.Blue, Color.Red, Color.Green, Color.Gold };

			// Indexed by logs.type (see LogType).
			public static string[] logType = new string[] { "Trả món", "Hủy món", "Sửa hóa đơn", "Xóa hóa đơn", "Thực đơn", "Khu vực", "Người dùng", "Phân quyền", "Tùy chọn", "Chuyển bàn", "Gộp bàn", "Tách bàn", "Đăng nhập", "Kho hàng", "Máy in", "Kết ca", "Xem báo cáo", "Thanh toán" };
			public static Color[] logColor = new Color[] { Color.DarkOrange, Color.Red, Color.DarkOrange, Color.Red, Color.Blue, Color.Blue, Color.Blue, Color.Blue, Color.Blue, Color.Black, Color.Black, Color.Black, Color.Gray, Color.DarkGreen, Color.Purple, Color.Green, Color.Gray, Color.Green };

			// Indexed by users.type; FormManagerUser shows types above 4 as 4.
			public static string[] userType = new string[] { "Nhân viên", "Quản trị", "Quản lý", "Kế toán", "Thu ngân" };
			// Indexed by menuitems.kind: the kitchen printer a dish is sent to.
			public static string[] menuKind = new string[] { "Không in", "Oder 1", "Oder 2", "Oder 3", "Oder 4", "Oder 5" };
		}

		public static class e
		{
			public static string getHarddriveId()
			{
				try
				{
					foreach (ManagementObject mo in new ManagementObjectSearcher("select SerialNumber from Win32_PhysicalMedia").Get())
						if (mo["SerialNumber"] != null)
							return mo["SerialNumber"].ToString().Trim();
				}
				catch (Exception)
				{
				}
				return Environment.MachineName;
			}
		}
	}

	// The same holder under the other names the files use.
	public class AppConfig : a.p { }
	public class CONST : a.p { }
	public class MA_HangSo : a.p { }
	public class Common : a.p { }
	public class Globals : a.p
	{
		public new static CultureInfo vnCulture { get { return a.p.vnCulture; } }
		public class param : a.p { }
		public class settings : a.p { }
	}
	public class AppGlobals { public class Current : a.p { } }

	public enum LogType { ReturnItem = 0, CancelItem = 1, EditBill = 2, DeleteBill = 3, Menu = 4, Store = 13, PrinterReset = 14, Sesscom = 15, Report = 16 }

	public enum PayType { Cash = 0, BankCard = 1, PrepaidCard = 2, PointCard = 3, Voucher = 4, VipCard = 5, Guest = 6, AdjustMent = 7, Recharge = 8 }
}
