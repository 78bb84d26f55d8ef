/*
 * Fills the bill panel for the selected table, refreshes one table tile on the floor view, and
 * rebuilds today's log list. showTableSelected reads the table row through the static db and
 * writes the static curTable and curTableUnit. From that row it sets the header, the button
 * states, the order item controls, the elapsed time and the money labels.
 * showTableStatusBallonNoti finds a tile by table code and copies status, compo and users from the
 * database into it. showTodayLogs runs only while the static bUpdateLog flag is set, and clears
 * the flag when done.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace talvozo
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Does nothing while curTableSelect is -1. The table status picks which buttons are
		/// enabled, and a status outside 0, 1, 3, 4, 5 and 6 hides the bill panel and returns
		/// before any label is filled.
		/// </summary>
		public void showTableSelected()
		{
			if (FormMain.curTableSelect == -1)
			{
				return;
			}
			// curTable and curTableUnit are static and are replaced on every call; the unit comes
			// from AppConfig.unitConfig, indexed by the unit mode of the table's area.
			FormMain.curTable = FormMain.db.getTableFixTime(FormMain.curTableSelect);
			FormMain.curTableUnit = AppConfig.unitConfig[FormMain.db.getAreaUnitMode(FormMain.curTable.areacode)];
			this.labelHeader.Text = FormMain.curTableUnit.uName + " " + FormMain.curTable.name;
			// compo holds comma-separated table codes, and each part that parses as an int adds
			// "+name"; for example "12, 15" adds "+name12+name15", and parts that are not numbers
			// are skipped. A table without compo shows its area name instead.
			if (FormMain.curTable.compo != "")
			{
				string compoNames = "";
				foreach (string part in FormMain.curTable.compo.Split(new char[]
				{
					','
				}))
				{
					int code;
					if (int.TryParse(part.Trim(), out code))
					{
						compoNames = compoNames + "+" + FormMain.db.ExecuteGetString("select name from tables where code=" + code);
					}
				}
				this.labelHeader.Text = this.labelHeader.Text + compoNames;
			}
			else
			{
				this.labelHeader.Text = this.labelHeader.Text + " - " + FormMain.db.getAreaName(FormMain.curTable.areacode);
			}
			this.buttonMerge.Visible = (FormMain.curTable.status == 5 && FormMain.curTable.devices != "");
			bool fullService = FormMain.curTableUnit.umode == 6;
			this.buttonAction.Tag = FormMain.curTable.status;
			// All three buttons start disabled so that each case below only has to enable what its
			// status allows.
			this.buttonPrintKitchen.Enabled = false;
			this.buttonCancelTable.Enabled = false;
			this.buttonAction.Enabled = false;
			switch (FormMain.curTable.status)
			{
			case 0:
			case 1:
				break;
			case 3:
				this.buttonCancelTable.Enabled = true;
				// Units with time charging get "TRẢ" plus uname; other units get "HỦY" plus uName
				// in upper case.
				this.buttonCancelTable.Text = (FormMain.curTableUnit.timecal ? ("TRẢ " + FormMain.curTableUnit.uname) : ("HỦY " + FormMain.curTableUnit.uName.ToUpper()));
				break;
			case 4:
				this.buttonAction.Enabled = true;
				// In status 4 the kitchen print button is enabled only when iStatusMode is
				// nonzero.
				this.buttonPrintKitchen.Enabled = (FormMain.iStatusMode != 0);
				break;
			case 5:
				this.buttonAction.Enabled = true;
				this.buttonPrintKitchen.Enabled = false;
				break;
			case 6:
				break;
			default:
				this.SwitchMenu(false);
				this.tableLayoutPanelBillMain.Hide();
				return;
			}
			this.buttonAction.Refresh();
			string userText = FormMain.curTable.users;
			string note = "";
			int guests = 0;
			bool isVip = false;
			bool isReception = false;
			bool hasDiscount = false;
			bool hasTD = false;
			// A users value containing ';' is read as "userCode;guests;note" followed by flag
			// parts, for example "7;4;;@TV" gives user 7, 4 guests, no note and isVip. Such a
			// value needs at least three parts with numeric first two, or Convert or the index
			// throws. Without ';' the raw text is shown as it is.
			if (userText.Contains(";"))
			{
				isVip = userText.Contains(";@TV");
				isReception = userText.Contains(";@TK");
				hasDiscount = userText.Contains(";@GG");
				hasTD = userText.Contains(";@TD");
				string[] userParts = userText.Split(new char[]
				{
					';'
				});
				userText = FormMain.db.getUserName(Convert.ToInt32(userParts[0]));
				guests = Convert.ToInt32(userParts[1]);
				note = userParts[2];
				if (note != "")
				{
					userText = userText + "  |  " + note;
				}
			}
			// Status 0 or below clears the staff, time and customer labels. For those statuses labelVTMoney
			// shows the closing time instead of a total.
			this.labelRequest_Value.Text = ((FormMain.curTable.status <= 0) ? "" : userText);
			// A null result means no order items, so the temp bill button stays disabled and the
			// list stays empty.
			this.tableOrderItems = FormMain.db.getControlOItems(FormMain.curTableSelect, false);
			decimal itemsTotal = 0m;
			decimal itemCount = 0m;
			decimal points = 0m;
			this.flowLayoutPanelOrderItem.SuspendLayout();
			this.buttonTempBill.Enabled = false;
			this.buttonSplit.Enabled = false;
			this.flowLayoutPanelOrderItem.Controls.Clear();
			if (this.tableOrderItems != null)
			{
				this.buttonTempBill.Enabled = true;
				// For statuses 4 and 6 the count beside the status adds up New quantities; for the
				// others it adds up Count.
				bool countNew = FormMain.curTable.status == 4 || FormMain.curTable.status == 6;
				ControlOItem[] items = this.tableOrderItems;
				for (int i = 0; i < items.Length; i++)
				{
					ControlOItem controlOItem = items[i];
					controlOItem.showInfo();
					this.flowLayoutPanelOrderItem.Controls.Add(controlOItem);
					if (controlOItem.Count > 0m)
					{
						// Only items with a positive Count add to the totals, as Count × Price ×
						// (100 − Off) / 100. For example 2 × 50,000 with Off 10 gives 90,000.
						// Points add Count × Point.
						itemsTotal += controlOItem.Count * controlOItem.Price * (100 - controlOItem.Off) / 100m;
						points += controlOItem.Count * controlOItem.Point;
					}
					if (countNew)
					{
						itemCount += controlOItem.New;
					}
					else
					{
						itemCount += controlOItem.Count;
					}
				}
			}
			// The cast drops any fractional đồng before itemsMoney is used in the total.
			this.itemsMoney = (int)itemsTotal;
			this.flowLayoutPanelOrderItem.ResumeLayout();
			this.labelState_Value.Text = AppConfig.tableStatus[FormMain.curTable.status];
			if (itemCount > 0m)
			{
				this.labelState_Value.Text = this.labelState_Value.Text + " (" + itemCount.ToString(AppConfig.vnCulture) + ")";
			}
			this.labelState_Value.ForeColor = AppConfig.tableStatusColor[FormMain.curTable.status];
			TimeSpan elapsed = TimeSpan.Zero;
			string timeText = "";
			if (FormMain.curTable.timein != null)
			{
				DateTime dateTime = (DateTime)FormMain.curTable.timein;
				elapsed = DateTime.Now - dateTime;
				// elapsedMinutes holds only the minutes part, 0 to 59, not the total minutes.
				this.elapsedMinutes = elapsed.Minutes;
				if (elapsed.Days > 0)
				{
					// Zero parts are left out, so 1 hour 5 minutes gives " 1 giờ 5 phút". Under
					// one minute the text stays empty, elapsedText keeps its earlier value, and
					// only the "hh:mm tt" time-in is shown.
					timeText = timeText + " " + elapsed.Days + " ngày";
				}
				if (elapsed.Hours > 0)
				{
					timeText = timeText + " " + elapsed.Hours + " giờ";
				}
				if (elapsed.Minutes > 0)
				{
					timeText = timeText + " " + elapsed.Minutes + " phút";
				}
				if (timeText != "")
				{
					this.elapsedText = timeText;
					timeText = "  - " + timeText;
				}
				timeText = dateTime.ToString("hh:mm tt") + timeText;
			}
			this.labelTime1_Value.Text = ((FormMain.curTable.status <= 0) ? "" : timeText);
			string customerName = (FormMain.curTable.customer != "") ? FormMain.db.getCustomerName(FormMain.curTable.customer) : "Khách thường";
			string guestsText = (guests > 0) ? (" (" + guests + " người)") : "";
			string customerText = customerName + guestsText;
			this.labelCustomer_Value.Text = ((FormMain.curTable.status <= 0) ? "" : customerText);
			int timeMoney = 0;
			string timeMoneyText = "";
			// Time money is whole elapsed minutes × hourprice / 60, truncated to an int. For
			// example hourprice 60,000 and 90.5 minutes gives 90 × 1,000 = 90,000. With a null
			// timein, elapsed stays zero and the charge is 0.
			if (FormMain.curTableUnit.timecal)
			{
				if (elapsed != TimeSpan.Zero)
				{
					decimal hourPrice = (decimal)FormMain.curTable.hourprice;
					decimal minutePrice = hourPrice / 60m;
					decimal timeAmount = (int)elapsed.TotalMinutes * minutePrice;
					timeMoney = (int)timeAmount;
				}
				timeMoneyText = "    Tiền giờ: " + timeMoney.ToString("#,0 đ", AppConfig.vnCulture);
			}
			this.labelITMoney.Text = ((FormMain.curTable.status <= 0) ? "" : ("Tiền món: " + this.itemsMoney.ToString("#,0 đ", AppConfig.vnCulture) + timeMoneyText));
			// Service and discount values above 100 are shown as amounts in đồng, values from 1 to
			// 100 as percents, and 0 as "0".
			string serviceText = (FormMain.curTable.servicemoney != 0) ? ((FormMain.curTable.servicemoney > 100) ? FormMain.curTable.servicemoney.ToString("#,0 đ", AppConfig.vnCulture) : (FormMain.curTable.servicemoney + "%")) : "0";
			string offText = (FormMain.curTable.offprice != 0) ? ((FormMain.curTable.offprice > 100) ? FormMain.curTable.offprice.ToString("#,0 đ", AppConfig.vnCulture) : (FormMain.curTable.offprice + "%")) : "0";
			this.labelSOPrice_Value.Text = ((FormMain.curTable.status <= 0) ? "Thời điểm phục vụ gần nhất" : ("Phụ thu: " + serviceText + "    Giảm giá: " + offText));
			// efMoney receives the item money plus the time money, together with the service,
			// discount and VAT values of the table.
			int totalMoney = SpecCal.efMoney(this.itemsMoney + timeMoney, FormMain.curTable.servicemoney, FormMain.curTable.offprice, FormMain.curTable.vatprice);
			this.totalFormat = (isReception ? "TIẾP KHÁCH  ({0})" : "THÀNH TIỀN: {0}");
			if (FormMain.curTable.vatprice > 0)
			{
				this.totalFormat = this.totalFormat + "  (V" + FormMain.curTable.vatprice + ")";
			}
			if (isVip)
			{
				this.totalFormat += "  (VIP)";
			}
			if (hasDiscount)
			{
				string discountMark = (note.StartsWith("%") && note.Length <= 3) ? "+TĐ" : "";
				this.totalFormat = this.totalFormat + "  (GG" + discountMark + ")";
			}
			if (hasTD)
			{
				this.totalFormat += "  (TĐ)";
			}
			// A DBNull timeout gives an empty text; otherwise the closing date and time are
			// followed by the raw users string.
			string closedText = (FormMain.curTable.timeout is DBNull) ? "" : (((DateTime)FormMain.curTable.timeout).ToString("dd/MM/yyyy hh:mm tt") + FormMain.curTable.users);
			this.labelVTMoney.Text = ((FormMain.curTable.status <= 0) ? closedText : string.Format(this.totalFormat, totalMoney.ToString("#,0 đ", AppConfig.vnCulture)));
			this.labelVtRewardPoint_Value.Text = points.ToString();
			// prevBill is true for a status-5 table flagged ";@IT" when PrevBillModi is not 1. In
			// that case buttonNewFoods is disabled and buttonMergeOrder is enabled in the last branch below.
			bool prevBill = FormMain.curTable.status == 5 && FormMain.curTable.users.Contains(";@IT") && FormMain.db.getConfigInt("PrevBillModi") != 1;
			// Unit mode 6 is the only mode whose tables get these buttons. Other modes disable
			// five of them, and buttonSplit keeps the false set earlier.
			if (!fullService)
			{
				this.buttonMergeOrder.Enabled = false;
				this.buttonCustomer.Enabled = false;
				this.buttonNewFoods.Enabled = false;
				this.buttonCheckBill.Enabled = false;
				this.buttonMove.Enabled = false;
			}
			else if (FormMain.curTable.status == 0)
			{
				this.buttonMergeOrder.Text = "Đặt chỗ";
				this.buttonMergeOrder.Enabled = true;
				this.buttonCustomer.Enabled = false;
				this.buttonNewFoods.Enabled = false;
				this.buttonCheckBill.Enabled = false;
				this.buttonMove.Enabled = false;
				// An empty table can be split only when it has a compo.
				this.buttonSplit.Enabled = (FormMain.db.getTableCompo(FormMain.curTableSelect) != "");
			}
			else if (FormMain.curTable.status == 1)
			{
				this.buttonMergeOrder.Enabled = true;
				this.buttonNewFoods.Enabled = true;
				this.buttonMergeOrder.Text = "Hủy đặt";
				this.buttonCustomer.Enabled = false;
				this.buttonCheckBill.Enabled = false;
				this.buttonMove.Enabled = false;
				this.buttonSplit.Enabled = false;
			}
			else
			{
				this.buttonCustomer.Enabled = true;
				this.buttonNewFoods.Enabled = !prevBill;
				this.buttonMergeOrder.Enabled = prevBill;
				this.buttonCheckBill.Enabled = true;
				this.buttonMove.Enabled = true;
				// Status 3 leaves buttonSplit disabled from earlier; other statuses in this branch
				// enable it.
				if (FormMain.curTable.status != 3)
				{
					this.buttonSplit.Enabled = true;
				}
			}
			// The panel is shown on every path that reaches here; only the default status case
			// hides it.
			if (!this.tableLayoutPanelBillMain.Visible)
			{
				this.tableLayoutPanelBillMain.Show();
			}
		}

		/// <summary>
		/// This finds the tile for tableCode, updates it from the database, and returns it, or
		/// returns null if no tile is found. With searchTabs every tab page of tabControl2 is scanned;
		/// otherwise only the areas in PanelAreaTable are searched.
		/// </summary>
		public ControlTable showTableStatusBallonNoti(int tableCode, string balloonText, string notifyText = null, bool searchTabs = false)
		{
			// The three values are read once and then compared with the tile's cached values.
			int status = FormMain.db.getTableStatus(tableCode);
			string compo = FormMain.db.getTableCompo(tableCode);
			string users = FormMain.db.getTableUsers(tableCode);
			if (searchTabs)
			{
				for (int i = 0; i < this.tabControl2.TabPages.Count; i++)
				{
					foreach (ControlArea controlArea in this.tabControl2.TabPages[i].Controls)
					{
						foreach (ControlTable controlTable in controlArea.flowLayoutPanel.Controls)
						{
							if (controlTable.Code == tableCode)
							{
								bool changed = false;
								// The tile is written and redrawn only when a value differs. A
								// notify text also counts as a change, and a tile with neither
								// just gets Refresh.
								if (status != controlTable.Status || compo != controlTable.Compo || users != controlTable.Users)
								{
									controlTable.Status = status;
									controlTable.Compo = compo;
									controlTable.Users = users;
									controlTable.setupShow();
									changed = true;
								}
								if (notifyText != null)
								{
									controlTable.setNotify(notifyText);
									changed = true;
								}
								if (!changed)
								{
									controlTable.Refresh();
								}
								if (balloonText != null)
								{
									// Each call makes a new balloon ToolTip, shown at offset (15,
									// −25) from the tile for 6000 ms.
									new ToolTip
									{
										IsBalloon = true,
										ShowAlways = true
									}.Show(balloonText, controlTable, 15, -25, 6000);
								}
								// The first tile with the code is returned and the search stops.
								return controlTable;
							}
						}
					}
				}
				return null;
			}
			// Same update steps as the tab search, over the areas in PanelAreaTable; every child
			// there is cast to ControlArea and every child of an area's panel to ControlTable.
			foreach (ControlArea controlArea2 in this.PanelAreaTable.Controls)
			{
				foreach (ControlTable controlTable2 in controlArea2.flowLayoutPanel.Controls)
				{
					if (controlTable2.Code == tableCode)
					{
						bool changed2 = false;
						if (status != controlTable2.Status || compo != controlTable2.Compo || users != controlTable2.Users)
						{
							controlTable2.Status = status;
							controlTable2.Compo = compo;
							controlTable2.Users = users;
							controlTable2.setupShow();
							changed2 = true;
						}
						if (notifyText != null)
						{
							controlTable2.setNotify(notifyText);
							changed2 = true;
						}
						if (!changed2)
						{
							controlTable2.Refresh();
						}
						if (balloonText != null)
						{
							new ToolTip
							{
								IsBalloon = true,
								ShowAlways = true
							}.Show(balloonText, controlTable2, 15, -25, 6000);
						}
						return controlTable2;
					}
				}
			}
			return null;
		}

		public void showTodayLogs()
		{
			// Work is done only when bUpdateLog is set, and the flag is cleared at the end, so
			// later calls do nothing until the flag is set again.
			if (FormMain.bUpdateLog)
			{
				this.listViewLogs.Items.Clear();
				Log[] todayLogs = FormMain.db.getTodayLogs(FormMain.db.getConfigInt("StartHour"));
				if (todayLogs != null)
				{
					bool hideBill = FormMain.db.getConfigInt("LockSumBill") == 1;
					foreach (Log log in todayLogs)
					{
						ListViewItem listViewItem = new ListViewItem();
						listViewItem.Text = ((DateTime)log.time).ToString("hh:mm tt");
						listViewItem.SubItems.Add(AppConfig.logType[log.type]);
						// With LockSumBill set to 1, Sesscom log text is cut before ", Số tiền:"
						// when that marker appears after the first character. The cut is written
						// back into the Log object itself.
						if (hideBill && log.type == (int)LogType.Sesscom)
						{
							if (log.content.IndexOf(", Số tiền:") > 0)
							{
								log.content = log.content.Substring(0, log.content.IndexOf(", Số tiền:"));
							}
						}
						listViewItem.SubItems.Add(log.content);
						listViewItem.SubItems.Add(FormMain.db.getUserName(log.user));
						listViewItem.ForeColor = AppConfig.logColor[log.type];
						this.listViewLogs.Items.Add(listViewItem);
					}
					// Scrolls the list so that the newest entry, the last one added, is the top
					// visible item.
					this.listViewLogs.TopItem = this.listViewLogs.Items[this.listViewLogs.Items.Count - 1];
				}
				FormMain.bUpdateLog = false;
			}
		}
	}
}
