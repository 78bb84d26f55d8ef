using talvozo.Properties;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace talvozo
{
	public partial class FormMain : Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.menuStripMain = new MenuStrip();
			this.reportToolStripMenuItem = new ToolStripMenuItem();
			this.reportTodayToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItemReports_ReportBill = new ToolStripMenuItem();
			this.toolStripMenuItemReports_ReportRevenueByTime = new ToolStripMenuItem();
			this.toolStripMenuItemReports_ReportSaleStats = new ToolStripMenuItem();
			this.toolStripMenuItemReports_ReportImportStats = new ToolStripMenuItem();
			this.toolStripMenuItemReports_ReportStockInventory = new ToolStripMenuItem();
			this.toolStripMenuItemReports_ReportPayMoney = new ToolStripMenuItem();
			this.toolStripMenuItemReports_ReportCustomer = new ToolStripMenuItem();
			this.addtionReportToolStripMenuItem = new ToolStripMenuItem();
			this.managementToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItemManagement_UserManagement = new ToolStripMenuItem();
			this.toolStripMenuItemManagement_CustomersManagement = new ToolStripMenuItem();
			this.toolStripMenuItemManagement_SuppliersManagement = new ToolStripMenuItem();
			this.toolStripSeparator22 = new ToolStripSeparator();
			this.toolStripMenuItemManagement_WarehouseManagement = new ToolStripMenuItem();
			this.toolStripMenuItemManagement_CashBook = new ToolStripMenuItem();
			this.toolStripMenuItemManagement_InvoicesManagement = new ToolStripMenuItem();
			this.toolStripMenuItemManagement_ImportsManagement = new ToolStripMenuItem();
			this.toolStripMenuItemManagement_BookDaily = new ToolStripMenuItem();
			this.settingsToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItemSettings_SetGroupTable = new ToolStripMenuItem();
			this.toolStripSeparator23 = new ToolStripSeparator();
			this.toolStripMenuItemSettings_SetMenu = new ToolStripMenuItem();
			this.toolStripMenuItemSettings_SetProduct = new ToolStripMenuItem();
			this.toolStripMenuItemSettings_SetQuantity = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripMenuItemSettings_SetPrice = new ToolStripMenuItem();
			this.toolStripMenuItemSettings_SetOptions = new ToolStripMenuItem();
			this.systemToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItemSystem_Login = new ToolStripMenuItem();
			this.toolStripMenuItemSystem_LogoutCashoutPay = new ToolStripMenuItem();
			this.toolStripMenuItemSystem_UserSwitchPassword = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStripMenuItemSystem_MoneyPayCustomer = new ToolStripMenuItem();
			this.toolStripMenuItemSystem_BoxOpen = new ToolStripMenuItem();
			this.toolStripMenuItemSystem_PrinterSetting = new ToolStripMenuItem();
			this.toolStripSeparator12 = new ToolStripSeparator();
			this.toolStripMenuItemSystem_MaintenanceData = new ToolStripMenuItem();
			this.toolStripMenuItemSystem_AuthorizationUse = new ToolStripMenuItem();
			this.toolStripMenuItemSystem_HistoryActivity = new ToolStripMenuItem();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.toolStripMenuItemSystem_Close = new ToolStripMenuItem();
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItemHelper_SoftwareActivation = new ToolStripMenuItem();
			this.toolStripMenuItemHelper_NetworkActivation = new ToolStripMenuItem();
			this.toolStripMenuItemHelper_ActivateToReportByEmail = new ToolStripMenuItem();
			this.toolStripMenuItemHelper_ActivatedSendingSMS = new ToolStripMenuItem();
			this.toolStripSeparator14 = new ToolStripSeparator();
			this.toolStripMenuItemHelper_UserInfo = new ToolStripMenuItem();
			this.toolStripMenuItemHelper_Information = new ToolStripMenuItem();
			this.naToolStripMenuItem = new ToolStripMenuItem();
			this.hdeallToolStripMenuItem = new ToolStripMenuItem();
			this.showAfterHideAllToolStripMenuItem = new ToolStripMenuItem();
			this.showHisToolStripMenuItem = new ToolStripMenuItem();
			this.showMenuWhenMniClickToolStripMenuItem = new ToolStripMenuItem();
			this.statusStrip = new StatusStrip();
			this.toolStripStatusLabelIP = new ToolStripStatusLabel();
			this.label_trangthai_ketnoi_dienthoai = new ToolStripStatusLabel();
			this.toolStripStatusLabelSync = new ToolStripStatusLabel();
			this.toolStripStatusLabelPrinter = new ToolStripStatusLabel();
			this.toolStripStatusLabelUser = new ToolStripStatusLabel();
			this.toolStripStatusLabelClock = new ToolStripStatusLabel();
			this.toolStripStatusLabelWarn = new ToolStripStatusLabel();
			this.printDocument = new PrintDocument();
			this.panelMenuContent = new Panel();
			this.flowLayoutPanelMenu = new FlowLayoutPanel();
			this.panelMenuCategory = new Panel();
			this.buttonPage8 = new Button();
			this.buttonPage7 = new Button();
			this.buttonPage6 = new Button();
			this.buttonPage5 = new Button();
			this.buttonPage4 = new Button();
			this.buttonPage3 = new Button();
			this.buttonPage2 = new Button();
			this.buttonPage = new Button();
			this.buttonPage1 = new Button();
			this.buttonPage9 = new Button();
			this.panelBill = new Panel();
			this.tableLayoutPanelBillMain = new TableLayoutPanel();
			this.panelHeader = new Panel();
			this.labelHeader = new Label();
			this.panelFooter = new Panel();
			this.pictureBoxRewardPoint = new PictureBox();
			this.labelVtRewardPoint_Value = new Label();
			this.labelITMoney = new Label();
			this.labelVTMoney = new Label();
			this.labelSOPrice_Value = new Label();
			this.panelCommonInfo = new Panel();
			this.labelRequest = new Label();
			this.labelRequest_Value = new Label();
			this.labelCustomer = new Label();
			this.labelCustomer_Value = new Label();
			this.labelState = new Label();
			this.labelState_Value = new Label();
			this.label1 = new Label();
			this.labelTime1_Value = new Label();
			this.pictureBoxUpdateCommonInfo = new PictureBox();
			this.flowLayoutPanelOrderItem = new FlowLayoutPanel();
			this.labelEmpty = new Label();
			this.panel3 = new Panel();
			this.button_Yes1 = new Button();
			this.buttonNewFoods = new Button();
			this.buttonMergeOrder = new Button();
			this.buttonDoneFood = new Button();
			this.buttonMerge = new Button();
			this.buttonJoin = new Button();
			this.splitContainerHistory = new SplitContainer();
			this.listViewPays = new ListView();
			this.tTime = new ColumnHeader();
			this.tTime1 = new ColumnHeader();
			this.tStaffK = new ColumnHeader();
			this.tITMoney = new ColumnHeader();
			this.tDeliveryMonney = new ColumnHeader();
			this.tSOPrice = new ColumnHeader();
			this.tDiscount = new ColumnHeader();
			this.tVAT = new ColumnHeader();
			this.tVTmoney = new ColumnHeader();
			this.tIdBill = new ColumnHeader();
			this.tState = new ColumnHeader();
			this.tAccBill = new ColumnHeader();
			this.tItems_Note = new ColumnHeader();
			this.contextMenuStripPay = new ContextMenuStrip(this.components);
			this.printBillsToolStripMenuItem = new ToolStripMenuItem();
			this.computedChangeMoneyToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator18 = new ToolStripSeparator();
			this.reTableOrderAddSplItemToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.updatePayToolStripMenuItem = new ToolStripMenuItem();
			this.deletePayToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.sumByStaffToolStripMenuItem = new ToolStripMenuItem();
			this.listViewLogs = new ListView();
			this.logCreated = new ColumnHeader();
			this.logAction = new ColumnHeader();
			this.logMenu = new ColumnHeader();
			this.logStaff = new ColumnHeader();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.labelResInfo = new Label();
			this.printDocumentTemp = new PrintDocument();
			this.printDocument1 = new PrintDocument();
			this.printDocument2 = new PrintDocument();
			this.labelReports_Last = new Label();
			this.panelMenu = new Panel();
			this.tabControlMain = new TabControl();
			this.tabPage8 = new TabPage();
			this.panelMenuHeader = new Panel();
			this.panel = new Panel();
			this.panel5 = new Panel();
			this.panel6 = new Panel();
			this.panel7 = new Panel();
			this.checkBoxBarcode = new CheckBox();
			this.textBoxFind = new TextBox();
			this.labelCategory = new Label();
			this.checkBoxFastOrder_Scan = new CheckBox();
			this.buttonCloseMenu = new Button();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.tabControl2 = new TabControl();
			this.tabPage7 = new TabPage();
			this.panel4 = new Panel();
			this.PanelAreaTable = new FlowLayoutPanel();
			this.tabPage2 = new TabPage();
			this.tabPage3 = new TabPage();
			this.tabPage4 = new TabPage();
			this.tabPage5 = new TabPage();
			this.buttonOpenDrawer = new Button();
			this.panel8 = new Panel();
			this.panel9 = new Panel();
			this.buttonPrintTicket = new Button();
			this.buttonCustomer = new Button();
			this.buttonTempBill = new Button();
			this.buttonCancelTable = new Button();
			this.buttonAction = new Button();
			this.buttonSplit = new Button();
			this.buttonCheckBill = new Button();
			this.buttonMove = new Button();
			this.buttonPrintKitchen = new Button();
			this.panel_history_action = new Panel();
			this.button_closeHis = new Button();
			this.buttonbill_ChiSummary = new Button();
			this.buttonbill_Edit = new Button();
			this.buttonbill_Remove = new Button();
			this.buttonbill_Undo = new Button();
			this.buttonbill_Reprint = new Button();
			this.buttonbill_View = new Button();
			this.imageList1 = new ImageList(this.components);
			this.menuStripMain.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.panelMenuContent.SuspendLayout();
			this.panelMenuCategory.SuspendLayout();
			this.panelBill.SuspendLayout();
			this.tableLayoutPanelBillMain.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.panelFooter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRewardPoint)).BeginInit();
			this.panelCommonInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpdateCommonInfo)).BeginInit();
			this.flowLayoutPanelOrderItem.SuspendLayout();
			this.panel3.SuspendLayout();
			this.splitContainerHistory.Panel1.SuspendLayout();
			this.splitContainerHistory.Panel2.SuspendLayout();
			this.splitContainerHistory.SuspendLayout();
			this.contextMenuStripPay.SuspendLayout();
			this.panelMenu.SuspendLayout();
			this.tabControlMain.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.panelMenuHeader.SuspendLayout();
			this.panel.SuspendLayout();
			this.panel7.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel_history_action.SuspendLayout();
			this.SuspendLayout();

			// 
			// menuStripMain
			// 
			this.menuStripMain.AutoSize = false;
			this.menuStripMain.BackColor = Color.Transparent;
			this.menuStripMain.Dock = DockStyle.None;
			this.menuStripMain.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.menuStripMain.ImageScalingSize = new Size(20, 20);
			this.menuStripMain.Items.AddRange(new ToolStripItem[]
			{
				this.reportToolStripMenuItem,
				this.managementToolStripMenuItem,
				this.settingsToolStripMenuItem,
				this.systemToolStripMenuItem,
				this.helpToolStripMenuItem,
				this.naToolStripMenuItem
			});
			this.menuStripMain.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.menuStripMain.Location = new Point(0, 5);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.RenderMode = ToolStripRenderMode.System;
			this.menuStripMain.Size = new Size(502, 42);
			this.menuStripMain.TabIndex = 0;
			this.menuStripMain.ItemClicked += this.ToolStrip_ItemClicked;
			// 
			// reportToolStripMenuItem
			// 
			this.reportToolStripMenuItem.BackColor = Color.FromArgb(192, 0, 0);
			this.reportToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.reportTodayToolStripMenuItem,
				this.toolStripMenuItemReports_ReportBill,
				this.toolStripMenuItemReports_ReportRevenueByTime,
				this.toolStripMenuItemReports_ReportSaleStats,
				this.toolStripMenuItemReports_ReportImportStats,
				this.toolStripMenuItemReports_ReportStockInventory,
				this.toolStripMenuItemReports_ReportPayMoney,
				this.toolStripMenuItemReports_ReportCustomer,
				this.addtionReportToolStripMenuItem
			});
			this.reportToolStripMenuItem.ForeColor = Color.White;
			this.reportToolStripMenuItem.Image = Resources.bao_cao;
			this.reportToolStripMenuItem.ImageAlign = ContentAlignment.MiddleRight;
			this.reportToolStripMenuItem.Name = "báoCáoToolStripMenuItem";
			this.reportToolStripMenuItem.Padding = new Padding(7);
			this.reportToolStripMenuItem.Size = new Size(95, 38);
			this.reportToolStripMenuItem.Text = "BÁO CÁO ";
			this.reportToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
			this.reportToolStripMenuItem.TextImageRelation = TextImageRelation.Overlay;
			this.reportToolStripMenuItem.MouseLeave += this.toolStripMenuItemSettings_MouseLeave;
			this.reportToolStripMenuItem.MouseHover += this.toolStripMenuItemSettings_MouseHover;
			// 
			// reportTodayToolStripMenuItem
			// 
			this.reportTodayToolStripMenuItem.Name = "hoạtĐộngTrongNgàyToolStripMenuItem";
			this.reportTodayToolStripMenuItem.Size = new Size(254, 24);
			this.reportTodayToolStripMenuItem.Text = "Hoạt động trong ngày";
			this.reportTodayToolStripMenuItem.Click += this.ButtonBill_Click;
			// 
			// toolStripMenuItemReports_ReportBill
			// 
			this.toolStripMenuItemReports_ReportBill.Alignment = ToolStripItemAlignment.Right;
			this.toolStripMenuItemReports_ReportBill.ImageAlign = ContentAlignment.MiddleLeft;
			this.toolStripMenuItemReports_ReportBill.Margin = new Padding(0, 15, 0, 0);
			this.toolStripMenuItemReports_ReportBill.Name = "hóaĐơnToolStripMenuItem";
			this.toolStripMenuItemReports_ReportBill.Padding = new Padding(0, 3, 0, 3);
			this.toolStripMenuItemReports_ReportBill.Size = new Size(254, 28);
			this.toolStripMenuItemReports_ReportBill.Tag = "1";
			this.toolStripMenuItemReports_ReportBill.Text = "Hóa đơn thanh toán";
			this.toolStripMenuItemReports_ReportBill.TextAlign = ContentAlignment.MiddleRight;
			this.toolStripMenuItemReports_ReportBill.Click += this.toolStripMenuItemReports_ReportBill_Click;
			// 
			// toolStripMenuItemReports_ReportRevenueByTime
			// 
			this.toolStripMenuItemReports_ReportRevenueByTime.Alignment = ToolStripItemAlignment.Right;
			this.toolStripMenuItemReports_ReportRevenueByTime.Margin = new Padding(0, 15, 0, 0);
			this.toolStripMenuItemReports_ReportRevenueByTime.Name = "doanhThuToolStripMenuItem";
			this.toolStripMenuItemReports_ReportRevenueByTime.Padding = new Padding(0, 3, 0, 3);
			this.toolStripMenuItemReports_ReportRevenueByTime.Size = new Size(254, 28);
			this.toolStripMenuItemReports_ReportRevenueByTime.Tag = "1";
			this.toolStripMenuItemReports_ReportRevenueByTime.Text = "Doanh thu (theo thời gian)";
			this.toolStripMenuItemReports_ReportRevenueByTime.TextImageRelation = TextImageRelation.ImageAboveText;
			this.toolStripMenuItemReports_ReportRevenueByTime.Click += this.toolStripMenuItemReports_ReportRevenueByTime_Click;
			// 
			// toolStripMenuItemReports_ReportSaleStats
			// 
			this.toolStripMenuItemReports_ReportSaleStats.Alignment = ToolStripItemAlignment.Right;
			this.toolStripMenuItemReports_ReportSaleStats.Margin = new Padding(0, 15, 0, 0);
			this.toolStripMenuItemReports_ReportSaleStats.Name = "hoạtĐộngBánToolStripMenuItem";
			this.toolStripMenuItemReports_ReportSaleStats.Padding = new Padding(0, 3, 0, 3);
			this.toolStripMenuItemReports_ReportSaleStats.Size = new Size(254, 28);
			this.toolStripMenuItemReports_ReportSaleStats.Tag = "1";
			this.toolStripMenuItemReports_ReportSaleStats.Text = "Thống kê bán hàng";
			this.toolStripMenuItemReports_ReportSaleStats.TextAlign = ContentAlignment.MiddleRight;
			this.toolStripMenuItemReports_ReportSaleStats.TextImageRelation = TextImageRelation.Overlay;
			this.toolStripMenuItemReports_ReportSaleStats.Click += this.toolStripMenuItemReports_ReportSaleStats_Click;
			// 
			// toolStripMenuItemReports_ReportImportStats
			// 
			this.toolStripMenuItemReports_ReportImportStats.Alignment = ToolStripItemAlignment.Right;
			this.toolStripMenuItemReports_ReportImportStats.Margin = new Padding(0, 15, 0, 0);
			this.toolStripMenuItemReports_ReportImportStats.Name = "lượngTồnKhoToolStripMenuItem";
			this.toolStripMenuItemReports_ReportImportStats.Padding = new Padding(0, 3, 0, 3);
			this.toolStripMenuItemReports_ReportImportStats.Size = new Size(254, 28);
			this.toolStripMenuItemReports_ReportImportStats.Tag = "4";
			this.toolStripMenuItemReports_ReportImportStats.Text = "Xuất nhập tồn kho";
			this.toolStripMenuItemReports_ReportImportStats.TextDirection = ToolStripTextDirection.Horizontal;
			this.toolStripMenuItemReports_ReportImportStats.Click += this.toolStripMenuItemReports_ReportImportStats_Click;
			// 
			// toolStripMenuItemReports_ReportStockInventory
			// 
			this.toolStripMenuItemReports_ReportStockInventory.Alignment = ToolStripItemAlignment.Right;
			this.toolStripMenuItemReports_ReportStockInventory.Margin = new Padding(0, 15, 0, 0);
			this.toolStripMenuItemReports_ReportStockInventory.Name = "hoạtĐộngMuaHàngToolStripMenuItem";
			this.toolStripMenuItemReports_ReportStockInventory.Padding = new Padding(0, 3, 0, 3);
			this.toolStripMenuItemReports_ReportStockInventory.Size = new Size(254, 28);
			this.toolStripMenuItemReports_ReportStockInventory.Tag = "6";
			this.toolStripMenuItemReports_ReportStockInventory.Text = "Hoạt động mua hàng";
			this.toolStripMenuItemReports_ReportStockInventory.Visible = false;
			this.toolStripMenuItemReports_ReportStockInventory.Click += this.toolStripMenuItemReports_ReportStockInventory_Click;
			// 
			// toolStripMenuItemReports_ReportPayMoney
			// 
			this.toolStripMenuItemReports_ReportPayMoney.Alignment = ToolStripItemAlignment.Right;
			this.toolStripMenuItemReports_ReportPayMoney.Margin = new Padding(0, 15, 0, 0);
			this.toolStripMenuItemReports_ReportPayMoney.Name = "cácKhoảnTiềnToolStripMenuItem";
			this.toolStripMenuItemReports_ReportPayMoney.Padding = new Padding(0, 3, 0, 3);
			this.toolStripMenuItemReports_ReportPayMoney.Size = new Size(254, 28);
			this.toolStripMenuItemReports_ReportPayMoney.Tag = "1";
			this.toolStripMenuItemReports_ReportPayMoney.Text = "Thống kê các khoản tiền";
			this.toolStripMenuItemReports_ReportPayMoney.Visible = false;
			this.toolStripMenuItemReports_ReportPayMoney.Click += this.toolStripMenuItemReports_ReportPayMoney_Click;
			// 
			// toolStripMenuItemReports_ReportCustomer
			// 
			this.toolStripMenuItemReports_ReportCustomer.Alignment = ToolStripItemAlignment.Right;
			this.toolStripMenuItemReports_ReportCustomer.Margin = new Padding(0, 15, 0, 0);
			this.toolStripMenuItemReports_ReportCustomer.Name = "lượngKháchHômNayToolStripMenuItem";
			this.toolStripMenuItemReports_ReportCustomer.Padding = new Padding(0, 3, 0, 3);
			this.toolStripMenuItemReports_ReportCustomer.Size = new Size(254, 28);
			this.toolStripMenuItemReports_ReportCustomer.Text = "Lượng khách hôm nay";
			this.toolStripMenuItemReports_ReportCustomer.Click += this.menuMainGuestCount_Click;
			// 
			// addtionReportToolStripMenuItem
			// 
			this.addtionReportToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
			this.addtionReportToolStripMenuItem.Margin = new Padding(0, 15, 0, 0);
			this.addtionReportToolStripMenuItem.Name = "báoCáoCuốiNgàyToolStripMenuItem";
			this.addtionReportToolStripMenuItem.Padding = new Padding(0, 3, 0, 3);
			this.addtionReportToolStripMenuItem.Size = new Size(254, 28);
			this.addtionReportToolStripMenuItem.Text = "Báo cáo cuối ngày";
			this.addtionReportToolStripMenuItem.Click += this.addtionReportToolStripMenuItem_Click;
			// 
			// managementToolStripMenuItem
			// 
			this.managementToolStripMenuItem.BackColor = Color.Transparent;
			this.managementToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItemManagement_UserManagement,
				this.toolStripMenuItemManagement_CustomersManagement,
				this.toolStripMenuItemManagement_SuppliersManagement,
				this.toolStripSeparator22,
				this.toolStripMenuItemManagement_WarehouseManagement,
				this.toolStripMenuItemManagement_CashBook,
				this.toolStripMenuItemManagement_InvoicesManagement,
				this.toolStripMenuItemManagement_ImportsManagement,
				this.toolStripMenuItemManagement_BookDaily
			});
			this.managementToolStripMenuItem.ForeColor = Color.White;
			this.managementToolStripMenuItem.Image = Resources.quan_ly;
			this.managementToolStripMenuItem.ImageAlign = ContentAlignment.MiddleRight;
			this.managementToolStripMenuItem.Name = "quảnLýToolStripMenuItem";
			this.managementToolStripMenuItem.Size = new Size(94, 38);
			this.managementToolStripMenuItem.Text = " QUẢN LÝ  ";
			this.managementToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
			this.managementToolStripMenuItem.TextImageRelation = TextImageRelation.Overlay;
			this.managementToolStripMenuItem.MouseLeave += this.toolStripMenuItemSettings_MouseLeave;
			this.managementToolStripMenuItem.MouseHover += this.toolStripMenuItemSettings_MouseHover;
			// 
			// toolStripMenuItemManagement_UserManagement
			// 
			this.toolStripMenuItemManagement_UserManagement.Name = "quảnLýNhânViênToolStripMenuItem";
			this.toolStripMenuItemManagement_UserManagement.Padding = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemManagement_UserManagement.Size = new Size(169, 32);
			this.toolStripMenuItemManagement_UserManagement.Tag = "2";
			this.toolStripMenuItemManagement_UserManagement.Text = "Người dùng";
			this.toolStripMenuItemManagement_UserManagement.Click += this.toolStripMenuItemManagement_StaffsManagement_Click;
			// 
			// toolStripMenuItemManagement_CustomersManagement
			// 
			this.toolStripMenuItemManagement_CustomersManagement.Name = "quảnLýKháchHàngToolStripMenuItem";
			this.toolStripMenuItemManagement_CustomersManagement.Padding = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemManagement_CustomersManagement.Size = new Size(169, 32);
			this.toolStripMenuItemManagement_CustomersManagement.Tag = "5";
			this.toolStripMenuItemManagement_CustomersManagement.Text = "Khách hàng";
			this.toolStripMenuItemManagement_CustomersManagement.Click += this.toolStripMenuItemManagement_CustomersManagement_Click;
			// 
			// toolStripMenuItemManagement_SuppliersManagement
			// 
			this.toolStripMenuItemManagement_SuppliersManagement.Enabled = false;
			this.toolStripMenuItemManagement_SuppliersManagement.Name = "quảnLýNhàCungCấpToolStripMenuItem";
			this.toolStripMenuItemManagement_SuppliersManagement.Padding = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemManagement_SuppliersManagement.Size = new Size(169, 32);
			this.toolStripMenuItemManagement_SuppliersManagement.Text = "Nhà cung cấp";
			this.toolStripMenuItemManagement_SuppliersManagement.Visible = false;
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator15";
			this.toolStripSeparator22.Size = new Size(166, 6);
			// 
			// toolStripMenuItemManagement_WarehouseManagement
			// 
			this.toolStripMenuItemManagement_WarehouseManagement.Name = "quảnLýKhoToolStripMenuItem";
			this.toolStripMenuItemManagement_WarehouseManagement.Padding = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemManagement_WarehouseManagement.Size = new Size(169, 32);
			this.toolStripMenuItemManagement_WarehouseManagement.Tag = "4";
			this.toolStripMenuItemManagement_WarehouseManagement.Text = "Kho hàng";
			this.toolStripMenuItemManagement_WarehouseManagement.Click += this.toolStripMenuItemManagement_WarehouseManagement_Click;
			// 
			// toolStripMenuItemManagement_CashBook
			// 
			this.toolStripMenuItemManagement_CashBook.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemManagement_CashBook.Name = "quảnLýThuChiToolStripMenuItem";
			this.toolStripMenuItemManagement_CashBook.Padding = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemManagement_CashBook.Size = new Size(169, 32);
			this.toolStripMenuItemManagement_CashBook.Tag = "6";
			this.toolStripMenuItemManagement_CashBook.Text = "Sổ thu chi";
			this.toolStripMenuItemManagement_CashBook.Click += this.toolStripMenuItemManagement_CashBook_Click;
			// 
			// toolStripMenuItemManagement_InvoicesManagement
			// 
			this.toolStripMenuItemManagement_InvoicesManagement.Margin = new Padding(0, 5, 0, 1);
			this.toolStripMenuItemManagement_InvoicesManagement.Name = "côngNợToolStripMenuItem";
			this.toolStripMenuItemManagement_InvoicesManagement.Size = new Size(169, 24);
			this.toolStripMenuItemManagement_InvoicesManagement.Tag = "5";
			this.toolStripMenuItemManagement_InvoicesManagement.Text = "Công nợ";
			this.toolStripMenuItemManagement_InvoicesManagement.Click += this.toolStripMenuItemManagement_InvoicesManagement_Click;
			// 
			// toolStripMenuItemManagement_ImportsManagement
			// 
			this.toolStripMenuItemManagement_ImportsManagement.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemManagement_ImportsManagement.Name = "phânCôngToolStripMenuItem";
			this.toolStripMenuItemManagement_ImportsManagement.Size = new Size(169, 24);
			this.toolStripMenuItemManagement_ImportsManagement.Text = "Phân công";
			this.toolStripMenuItemManagement_ImportsManagement.Visible = false;
			this.toolStripMenuItemManagement_ImportsManagement.Click += this.toolStripMenuItemManagement_ImportsManagement_Click;
			// 
			// toolStripMenuItemManagement_BookDaily
			// 
			this.toolStripMenuItemManagement_BookDaily.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemManagement_BookDaily.Name = "kếtCaKiểmTiềnToolStripMenuItem";
			this.toolStripMenuItemManagement_BookDaily.Size = new Size(169, 24);
			this.toolStripMenuItemManagement_BookDaily.Text = "Sổ kết ca";
			this.toolStripMenuItemManagement_BookDaily.Click += this.menuMainSession_Click;
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.BackColor = Color.Transparent;
			this.settingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItemSettings_SetGroupTable,
				this.toolStripSeparator23,
				this.toolStripMenuItemSettings_SetMenu,
				this.toolStripMenuItemSettings_SetProduct,
				this.toolStripMenuItemSettings_SetQuantity,
				this.toolStripSeparator2,
				this.toolStripMenuItemSettings_SetPrice,
				this.toolStripMenuItemSettings_SetOptions
			});
			this.settingsToolStripMenuItem.ForeColor = Color.White;
			this.settingsToolStripMenuItem.Image = Resources.cai_dat;
			this.settingsToolStripMenuItem.ImageAlign = ContentAlignment.MiddleRight;
			this.settingsToolStripMenuItem.Name = "càiĐặtToolStripMenuItem";
			this.settingsToolStripMenuItem.Size = new Size(93, 38);
			this.settingsToolStripMenuItem.Text = " CÀI ĐẶT   ";
			this.settingsToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
			this.settingsToolStripMenuItem.TextImageRelation = TextImageRelation.Overlay;
			this.settingsToolStripMenuItem.Click += this.settingsToolStripMenuItem_Click;
			// 
			// toolStripMenuItemSettings_SetGroupTable
			// 
			this.toolStripMenuItemSettings_SetGroupTable.BackColor = Color.Red;
			this.toolStripMenuItemSettings_SetGroupTable.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSettings_SetGroupTable.Name = "càiĐặtKhuVựcBànToolStripMenuItem";
			this.toolStripMenuItemSettings_SetGroupTable.Size = new Size(209, 24);
			this.toolStripMenuItemSettings_SetGroupTable.Text = "Khu vực - Điểm bán";
			this.toolStripMenuItemSettings_SetGroupTable.Click += this.toolStripMenuItemSettings_SetGroupTable_Click;
			// 
			// toolStripSeparator23
			// 
			this.toolStripSeparator23.Margin = new Padding(0, 5, 0, 5);
			this.toolStripSeparator23.Name = "toolStripSeparator8";
			this.toolStripSeparator23.Size = new Size(206, 6);
			// 
			// toolStripMenuItemSettings_SetMenu
			// 
			this.toolStripMenuItemSettings_SetMenu.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSettings_SetMenu.Name = "càiĐặtThựcĐơnToolStripMenuItem";
			this.toolStripMenuItemSettings_SetMenu.Size = new Size(209, 24);
			this.toolStripMenuItemSettings_SetMenu.Text = "Thực đơn";
			this.toolStripMenuItemSettings_SetMenu.Click += this.menuMainItem_Click;
			// 
			// toolStripMenuItemSettings_SetProduct
			// 
			this.toolStripMenuItemSettings_SetProduct.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSettings_SetProduct.Name = "càiĐặtMặtHàngToolStripMenuItem";
			this.toolStripMenuItemSettings_SetProduct.Size = new Size(209, 24);
			this.toolStripMenuItemSettings_SetProduct.Text = "Mặt hàng - Kho";
			this.toolStripMenuItemSettings_SetProduct.Click += this.toolStripMenuItemSettings_SetProduct_Click;
			// 
			// toolStripMenuItemSettings_SetQuantity
			// 
			this.toolStripMenuItemSettings_SetQuantity.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSettings_SetQuantity.Name = "càiĐặtĐịnhLượngToolStripMenuItem";
			this.toolStripMenuItemSettings_SetQuantity.Size = new Size(209, 24);
			this.toolStripMenuItemSettings_SetQuantity.Tag = "4";
			this.toolStripMenuItemSettings_SetQuantity.Text = "Định lượng";
			this.toolStripMenuItemSettings_SetQuantity.Click += this.toolStripMenuItemSettings_SetQuantity_Click;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Margin = new Padding(0, 5, 0, 5);
			this.toolStripSeparator2.Name = "toolStripSeparator9";
			this.toolStripSeparator2.Size = new Size(206, 6);
			// 
			// toolStripMenuItemSettings_SetPrice
			// 
			this.toolStripMenuItemSettings_SetPrice.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSettings_SetPrice.Name = "càiĐặtGiảmGiáToolStripMenuItem";
			this.toolStripMenuItemSettings_SetPrice.Size = new Size(209, 24);
			this.toolStripMenuItemSettings_SetPrice.Text = "Thiết lập giá bán";
			this.toolStripMenuItemSettings_SetPrice.Click += this.menuMainCoupon_Click;
			// 
			// toolStripMenuItemSettings_SetOptions
			// 
			this.toolStripMenuItemSettings_SetOptions.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSettings_SetOptions.Name = "cácTùyChọnToolStripMenuItem";
			this.toolStripMenuItemSettings_SetOptions.Size = new Size(209, 24);
			this.toolStripMenuItemSettings_SetOptions.Text = "Các tùy chọn";
			this.toolStripMenuItemSettings_SetOptions.Click += this.toolStripMenuItemSettings_SetOptions_Click;
			// 
			// systemToolStripMenuItem
			// 
			this.systemToolStripMenuItem.BackColor = Color.Transparent;
			this.systemToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItemSystem_Login,
				this.toolStripMenuItemSystem_LogoutCashoutPay,
				this.toolStripMenuItemSystem_UserSwitchPassword,
				this.toolStripSeparator3,
				this.toolStripMenuItemSystem_MoneyPayCustomer,
				this.toolStripMenuItemSystem_BoxOpen,
				this.toolStripMenuItemSystem_PrinterSetting,
				this.toolStripSeparator12,
				this.toolStripMenuItemSystem_MaintenanceData,
				this.toolStripMenuItemSystem_AuthorizationUse,
				this.toolStripMenuItemSystem_HistoryActivity,
				this.toolStripSeparator5,
				this.toolStripMenuItemSystem_Close
			});
			this.systemToolStripMenuItem.ForeColor = Color.White;
			this.systemToolStripMenuItem.Image = Resources.he_thong;
			this.systemToolStripMenuItem.ImageAlign = ContentAlignment.MiddleRight;
			this.systemToolStripMenuItem.Name = "hệThốngToolStripMenuItem";
			this.systemToolStripMenuItem.Size = new Size(107, 38);
			this.systemToolStripMenuItem.Text = " HỆ THỐNG  ";
			this.systemToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
			this.systemToolStripMenuItem.TextImageRelation = TextImageRelation.Overlay;
			this.systemToolStripMenuItem.DropDownOpening += this.menuMain_Click;
			this.systemToolStripMenuItem.MouseLeave += this.toolStripMenuItemSettings_MouseLeave;
			this.systemToolStripMenuItem.MouseHover += this.toolStripMenuItemSettings_MouseHover;
			// 
			// toolStripMenuItemSystem_Login
			// 
			this.toolStripMenuItemSystem_Login.BackColor = Color.FromArgb(255, 128, 0);
			this.toolStripMenuItemSystem_Login.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSystem_Login.Name = "ngườiDùngToolStripMenuItem";
			this.toolStripMenuItemSystem_Login.Size = new Size(211, 24);
			this.toolStripMenuItemSystem_Login.Text = "Đăng nhập - Vào ca";
			this.toolStripMenuItemSystem_Login.Click += this.button_logwork_Click;
			// 
			// toolStripMenuItemSystem_LogoutCashoutPay
			// 
			this.toolStripMenuItemSystem_LogoutCashoutPay.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSystem_LogoutCashoutPay.Name = "kếtCaGiaoTiềnToolStripMenuItem";
			this.toolStripMenuItemSystem_LogoutCashoutPay.Size = new Size(211, 24);
			this.toolStripMenuItemSystem_LogoutCashoutPay.Text = "Kết ca - Giao tiền";
			this.toolStripMenuItemSystem_LogoutCashoutPay.Click += this.autoEndSessionCommand;
			// 
			// toolStripMenuItemSystem_UserSwitchPassword
			// 
			this.toolStripMenuItemSystem_UserSwitchPassword.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSystem_UserSwitchPassword.Name = "đổiMậtKhẩuToolStripMenuItem";
			this.toolStripMenuItemSystem_UserSwitchPassword.Size = new Size(211, 24);
			this.toolStripMenuItemSystem_UserSwitchPassword.Text = "Đổi mật khẩu";
			this.toolStripMenuItemSystem_UserSwitchPassword.Click += this.subMenuAccountPass_Click;
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Margin = new Padding(0, 5, 0, 5);
			this.toolStripSeparator3.Name = "toolStripSeparator13";
			this.toolStripSeparator3.Size = new Size(208, 6);
			// 
			// toolStripMenuItemSystem_MoneyPayCustomer
			// 
			this.toolStripMenuItemSystem_MoneyPayCustomer.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSystem_MoneyPayCustomer.Name = "nạpTiềnChoKháchToolStripMenuItem";
			this.toolStripMenuItemSystem_MoneyPayCustomer.Size = new Size(211, 24);
			this.toolStripMenuItemSystem_MoneyPayCustomer.Text = "Nạp tiền cho khách";
			this.toolStripMenuItemSystem_MoneyPayCustomer.Visible = false;
			this.toolStripMenuItemSystem_MoneyPayCustomer.Click += this.button_payment_Click;
			// 
			// toolStripMenuItemSystem_BoxOpen
			// 
			this.toolStripMenuItemSystem_BoxOpen.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSystem_BoxOpen.Name = "mởKétĐựngTiềnToolStripMenuItem";
			this.toolStripMenuItemSystem_BoxOpen.Size = new Size(211, 24);
			this.toolStripMenuItemSystem_BoxOpen.Text = "Mở két đựng tiền";
			this.toolStripMenuItemSystem_BoxOpen.Visible = false;
			this.toolStripMenuItemSystem_BoxOpen.Click += this.hỗTrợHủyBillKhỏiDầnhDầnhThanhToánToolStripMenuItem_Click;
			// 
			// toolStripMenuItemSystem_PrinterSetting
			// 
			this.toolStripMenuItemSystem_PrinterSetting.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSystem_PrinterSetting.Name = "thiếtLậpMáyInToolStripMenuItem";
			this.toolStripMenuItemSystem_PrinterSetting.Size = new Size(211, 24);
			this.toolStripMenuItemSystem_PrinterSetting.Text = "Thiết lập máy in";
			this.toolStripMenuItemSystem_PrinterSetting.Click += this.button_printer_Click;
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Margin = new Padding(0, 5, 0, 5);
			this.toolStripSeparator12.Name = "toolStripSeparator3";
			this.toolStripSeparator12.Size = new Size(208, 6);
			// 
			// toolStripMenuItemSystem_MaintenanceData
			// 
			this.toolStripMenuItemSystem_MaintenanceData.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSystem_MaintenanceData.Name = "dữLiệuToolStripMenuItem";
			this.toolStripMenuItemSystem_MaintenanceData.Size = new Size(211, 24);
			this.toolStripMenuItemSystem_MaintenanceData.Tag = "3";
			this.toolStripMenuItemSystem_MaintenanceData.Text = "Bảo trì dữ liệu";
			this.toolStripMenuItemSystem_MaintenanceData.Click += this.menuMainDataFile_Click;
			// 
			// toolStripMenuItemSystem_AuthorizationUse
			// 
			this.toolStripMenuItemSystem_AuthorizationUse.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSystem_AuthorizationUse.Name = "phânQuyềnSửDụngToolStripMenuItem";
			this.toolStripMenuItemSystem_AuthorizationUse.Size = new Size(211, 24);
			this.toolStripMenuItemSystem_AuthorizationUse.Tag = "2";
			this.toolStripMenuItemSystem_AuthorizationUse.Text = "Phân quyền sử dụng";
			this.toolStripMenuItemSystem_AuthorizationUse.Click += this.toolStripMenuItemSystem_AuthorizationUse_Click;
			// 
			// toolStripMenuItemSystem_HistoryActivity
			// 
			this.toolStripMenuItemSystem_HistoryActivity.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSystem_HistoryActivity.Name = "nhậtKýToolStripMenuItem";
			this.toolStripMenuItemSystem_HistoryActivity.Size = new Size(211, 24);
			this.toolStripMenuItemSystem_HistoryActivity.Tag = "1";
			this.toolStripMenuItemSystem_HistoryActivity.Text = "Nhật ký hoạt động";
			this.toolStripMenuItemSystem_HistoryActivity.Click += this.toolStripMenuItemSystem_HistoryActivity_Click;
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Margin = new Padding(0, 5, 0, 5);
			this.toolStripSeparator5.Name = "toolStripSeparator4";
			this.toolStripSeparator5.Size = new Size(208, 6);
			// 
			// toolStripMenuItemSystem_Close
			// 
			this.toolStripMenuItemSystem_Close.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemSystem_Close.Name = "thoátToolStripMenuItem";
			this.toolStripMenuItemSystem_Close.Size = new Size(211, 24);
			this.toolStripMenuItemSystem_Close.Text = "Thoát";
			this.toolStripMenuItemSystem_Close.Click += this.button_exit_Click;
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.BackColor = Color.Transparent;
			this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItemHelper_SoftwareActivation,
				this.toolStripMenuItemHelper_NetworkActivation,
				this.toolStripMenuItemHelper_ActivateToReportByEmail,
				this.toolStripMenuItemHelper_ActivatedSendingSMS,
				this.toolStripSeparator14,
				this.toolStripMenuItemHelper_UserInfo,
				this.toolStripMenuItemHelper_Information
			});
			this.helpToolStripMenuItem.ForeColor = Color.White;
			this.helpToolStripMenuItem.Image = Resources.nut_tro_giup;
			this.helpToolStripMenuItem.ImageAlign = ContentAlignment.MiddleRight;
			this.helpToolStripMenuItem.Name = "trợGiúpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new Size(97, 38);
			this.helpToolStripMenuItem.Text = " TRỢ GIÚP  ";
			this.helpToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
			this.helpToolStripMenuItem.TextImageRelation = TextImageRelation.Overlay;
			this.helpToolStripMenuItem.MouseLeave += this.toolStripMenuItemSettings_MouseLeave;
			this.helpToolStripMenuItem.MouseHover += this.toolStripMenuItemSettings_MouseHover;
			// 
			// toolStripMenuItemHelper_SoftwareActivation
			// 
			this.toolStripMenuItemHelper_SoftwareActivation.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemHelper_SoftwareActivation.Name = "kíchHoạtPhầnMềmToolStripMenuItem";
			this.toolStripMenuItemHelper_SoftwareActivation.Size = new Size(268, 24);
			this.toolStripMenuItemHelper_SoftwareActivation.Text = "Kích hoạt phần mềm";
			this.toolStripMenuItemHelper_SoftwareActivation.Click += this.menuMainRegis_Click;
			// 
			// toolStripMenuItemHelper_NetworkActivation
			// 
			this.toolStripMenuItemHelper_NetworkActivation.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemHelper_NetworkActivation.Name = "kíchHoạtQuảnLýQuaMạngToolStripMenuItem";
			this.toolStripMenuItemHelper_NetworkActivation.Size = new Size(268, 24);
			this.toolStripMenuItemHelper_NetworkActivation.Text = "Kích hoạt quản lý qua mạng";
			this.toolStripMenuItemHelper_NetworkActivation.Visible = false;
			this.toolStripMenuItemHelper_NetworkActivation.Click += this.toolStripMenuItemHelper_ActivateManageTheInternet_Click;
			// 
			// toolStripMenuItemHelper_ActivateToReportByEmail
			// 
			this.toolStripMenuItemHelper_ActivateToReportByEmail.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemHelper_ActivateToReportByEmail.Name = "kíchHoạtBáoCáoQuaEmailToolStripMenuItem";
			this.toolStripMenuItemHelper_ActivateToReportByEmail.Size = new Size(268, 24);
			this.toolStripMenuItemHelper_ActivateToReportByEmail.Text = "Kích hoạt báo cáo qua email";
			this.toolStripMenuItemHelper_ActivateToReportByEmail.Visible = false;
			this.toolStripMenuItemHelper_ActivateToReportByEmail.Click += this.toolStripMenuItemHelper_ActiveReport_Click;
			// 
			// toolStripMenuItemHelper_ActivatedSendingSMS
			// 
			this.toolStripMenuItemHelper_ActivatedSendingSMS.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemHelper_ActivatedSendingSMS.Name = "kíchHoạtGửiTinSMSToolStripMenuItem";
			this.toolStripMenuItemHelper_ActivatedSendingSMS.Size = new Size(268, 24);
			this.toolStripMenuItemHelper_ActivatedSendingSMS.Text = "Kích hoạt gửi tin SMS";
			this.toolStripMenuItemHelper_ActivatedSendingSMS.Visible = false;
			this.toolStripMenuItemHelper_ActivatedSendingSMS.Click += this.toolStripMenuItemHelper_ActivatedSendingSMS_Click;
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator11";
			this.toolStripSeparator14.Size = new Size(265, 6);
			// 
			// toolStripMenuItemHelper_UserInfo
			// 
			this.toolStripMenuItemHelper_UserInfo.Margin = new Padding(0, 5, 0, 5);
			this.toolStripMenuItemHelper_UserInfo.Name = "giớiThiệuToolStripMenuItem";
			this.toolStripMenuItemHelper_UserInfo.Size = new Size(268, 24);
			this.toolStripMenuItemHelper_UserInfo.Text = "Thông tin người dùng";
			this.toolStripMenuItemHelper_UserInfo.Click += this.menuMainAbout_Click;
			// 
			// toolStripMenuItemHelper_Information
			// 
			this.toolStripMenuItemHelper_Information.Name = "thoToolStripMenuItem";
			this.toolStripMenuItemHelper_Information.Size = new Size(268, 24);
			this.toolStripMenuItemHelper_Information.Text = "Thông tin hệ thống";
			this.toolStripMenuItemHelper_Information.Click += this.SystemInfo_Click;
			// 
			// naToolStripMenuItem
			// 
			this.naToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.hdeallToolStripMenuItem,
				this.showAfterHideAllToolStripMenuItem,
				this.showHisToolStripMenuItem,
				this.showMenuWhenMniClickToolStripMenuItem
			});
			this.naToolStripMenuItem.Name = "nhâtToolStripMenuItem";
			this.naToolStripMenuItem.Size = new Size(53, 38);
			this.naToolStripMenuItem.Text = "Nhât";
			this.naToolStripMenuItem.Visible = false;
			// 
			// hdeallToolStripMenuItem
			// 
			this.hdeallToolStripMenuItem.Name = "hdeallToolStripMenuItem";
			this.hdeallToolStripMenuItem.Size = new Size(259, 24);
			this.hdeallToolStripMenuItem.Text = "Hde_all";
			this.hdeallToolStripMenuItem.Click += this.ButtonHome_Click;
			// 
			// showAfterHideAllToolStripMenuItem
			// 
			this.showAfterHideAllToolStripMenuItem.Name = "showAfterHideAllToolStripMenuItem";
			this.showAfterHideAllToolStripMenuItem.Size = new Size(259, 24);
			this.showAfterHideAllToolStripMenuItem.Text = "Show after hide all";
			this.showAfterHideAllToolStripMenuItem.Click += this.ButtonMoveTable_Click;
			// 
			// showHisToolStripMenuItem
			// 
			this.showHisToolStripMenuItem.Name = "showHisToolStripMenuItem";
			this.showHisToolStripMenuItem.Size = new Size(259, 24);
			this.showHisToolStripMenuItem.Text = "Show his";
			this.showHisToolStripMenuItem.Click += this.ButtonBill_Click;
			// 
			// showMenuWhenMniClickToolStripMenuItem
			// 
			this.showMenuWhenMniClickToolStripMenuItem.Name = "showMenuWhenMónClickToolStripMenuItem";
			this.showMenuWhenMniClickToolStripMenuItem.Size = new Size(259, 24);
			this.showMenuWhenMniClickToolStripMenuItem.Text = "show menu when món click";
			this.showMenuWhenMniClickToolStripMenuItem.Click += this.ButtonReserveMenu_Click;
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripStatusLabelIP,
				this.label_trangthai_ketnoi_dienthoai,
				this.toolStripStatusLabelSync,
				this.toolStripStatusLabelPrinter,
				this.toolStripStatusLabelUser,
				this.toolStripStatusLabelClock,
				this.toolStripStatusLabelWarn
			});
			this.statusStrip.Location = new Point(0, 974);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new Size(1274, 22);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 2;
			this.statusStrip.Visible = false;
			// 
			// toolStripStatusLabelIP
			// 
			this.toolStripStatusLabelIP.BackColor = SystemColors.Control;
			this.toolStripStatusLabelIP.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripStatusLabelIP.Margin = new Padding(7, 3, 12, 2);
			this.toolStripStatusLabelIP.Name = "toolStripStatusLabelIP";
			this.toolStripStatusLabelIP.Size = new Size(56, 17);
			this.toolStripStatusLabelIP.Text = "IP kết nối";
			// 
			// label_trangthai_ketnoi_dienthoai
			// 
			this.label_trangthai_ketnoi_dienthoai.BackColor = SystemColors.Control;
			this.label_trangthai_ketnoi_dienthoai.ForeColor = SystemColors.ButtonShadow;
			this.label_trangthai_ketnoi_dienthoai.ImageScaling = ToolStripItemImageScaling.None;
			this.label_trangthai_ketnoi_dienthoai.Margin = new Padding(2, 3, 12, 2);
			this.label_trangthai_ketnoi_dienthoai.Name = "Label_trangthai_ketnoi_dienthoai";
			this.label_trangthai_ketnoi_dienthoai.Size = new Size(164, 17);
			this.label_trangthai_ketnoi_dienthoai.Text = "Không có smartphone kết nối";
			// 
			// toolStripStatusLabelSync
			// 
			this.toolStripStatusLabelSync.BackColor = SystemColors.Control;
			this.toolStripStatusLabelSync.ForeColor = SystemColors.ControlDark;
			this.toolStripStatusLabelSync.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripStatusLabelSync.Margin = new Padding(2, 3, 12, 2);
			this.toolStripStatusLabelSync.Name = "toolStripStatusLabelSync";
			this.toolStripStatusLabelSync.Size = new Size(183, 17);
			this.toolStripStatusLabelSync.Text = "Chưa kích hoạt kết nối qua mạng";
			// 
			// toolStripStatusLabelPrinter
			// 
			this.toolStripStatusLabelPrinter.BackColor = SystemColors.Control;
			this.toolStripStatusLabelPrinter.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripStatusLabelPrinter.Margin = new Padding(2, 3, 12, 2);
			this.toolStripStatusLabelPrinter.Name = "toolStripStatusLabelPrinter";
			this.toolStripStatusLabelPrinter.Size = new Size(92, 17);
			this.toolStripStatusLabelPrinter.Text = "Thiết lập máy in";
			// 
			// toolStripStatusLabelUser
			// 
			this.toolStripStatusLabelUser.BackColor = SystemColors.Control;
			this.toolStripStatusLabelUser.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripStatusLabelUser.Margin = new Padding(2, 3, 12, 2);
			this.toolStripStatusLabelUser.Name = "toolStripStatusLabelUser";
			this.toolStripStatusLabelUser.Size = new Size(95, 17);
			this.toolStripStatusLabelUser.Text = "Chưa đăng nhập";
			// 
			// toolStripStatusLabelClock
			// 
			this.toolStripStatusLabelClock.BackColor = SystemColors.Control;
			this.toolStripStatusLabelClock.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripStatusLabelClock.Margin = new Padding(2, 3, 12, 2);
			this.toolStripStatusLabelClock.Name = "toolStripStatusLabelClock";
			this.toolStripStatusLabelClock.Size = new Size(55, 17);
			this.toolStripStatusLabelClock.Text = "Ngày giờ";
			// 
			// toolStripStatusLabelWarn
			// 
			this.toolStripStatusLabelWarn.BackColor = SystemColors.Control;
			this.toolStripStatusLabelWarn.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripStatusLabelWarn.Margin = new Padding(0, 3, 3, 2);
			this.toolStripStatusLabelWarn.Name = "toolStripStatusLabelWarn";
			this.toolStripStatusLabelWarn.Size = new Size(522, 17);
			this.toolStripStatusLabelWarn.Spring = true;
			this.toolStripStatusLabelWarn.Text = "Bình thường";
			this.toolStripStatusLabelWarn.TextAlign = ContentAlignment.MiddleRight;
			this.toolStripStatusLabelWarn.Click += this.button_lic_Click;
			// 
			// printDocument
			// 
			this.printDocument.DocumentName = "hoadon";
			this.printDocument.PrintPage += this.printDocumentEx_PrintPage;

			// 
			// panelMenuContent
			// 
			this.panelMenuContent.BackColor = SystemColors.ActiveCaption;
			this.panelMenuContent.Controls.Add(this.flowLayoutPanelMenu);
			this.panelMenuContent.Dock = DockStyle.Fill;
			this.panelMenuContent.Location = new Point(0, 30);
			this.panelMenuContent.Margin = new Padding(0);
			this.panelMenuContent.Name = "panelMenuContent";
			this.panelMenuContent.Size = new Size(610, 514);
			this.panelMenuContent.TabIndex = 14;
			// 
			// flowLayoutPanelMenu
			// 
			this.flowLayoutPanelMenu.AutoScroll = true;
			this.flowLayoutPanelMenu.BackColor = Color.White;
			this.flowLayoutPanelMenu.Dock = DockStyle.Fill;
			this.flowLayoutPanelMenu.ForeColor = Color.FromArgb(255, 255, 192);
			this.flowLayoutPanelMenu.Location = new Point(0, 0);
			this.flowLayoutPanelMenu.Margin = new Padding(0);
			this.flowLayoutPanelMenu.Name = "flowLayoutPanelMenu";
			this.flowLayoutPanelMenu.Size = new Size(610, 514);
			this.flowLayoutPanelMenu.TabIndex = 2;
			// 
			// panelMenuCategory
			// 
			this.panelMenuCategory.BackColor = Color.Transparent;
			this.panelMenuCategory.Controls.Add(this.buttonPage8);
			this.panelMenuCategory.Controls.Add(this.buttonPage7);
			this.panelMenuCategory.Controls.Add(this.buttonPage6);
			this.panelMenuCategory.Controls.Add(this.buttonPage5);
			this.panelMenuCategory.Controls.Add(this.buttonPage4);
			this.panelMenuCategory.Controls.Add(this.buttonPage3);
			this.panelMenuCategory.Controls.Add(this.buttonPage2);
			this.panelMenuCategory.Controls.Add(this.buttonPage);
			this.panelMenuCategory.Controls.Add(this.buttonPage1);
			this.panelMenuCategory.Controls.Add(this.buttonPage9);
			this.panelMenuCategory.Dock = DockStyle.Right;
			this.panelMenuCategory.ForeColor = SystemColors.ActiveCaption;
			this.panelMenuCategory.Location = new Point(618, 0);
			this.panelMenuCategory.Margin = new Padding(0);
			this.panelMenuCategory.Name = "panelMenuCategory";
			this.panelMenuCategory.Size = new Size(97, 553);
			this.panelMenuCategory.TabIndex = 13;
			this.panelMenuCategory.Paint += this.Panel_Paint;
			// 
			// buttonPage8
			// 
			this.buttonPage8.BackColor = Color.Transparent;
			this.buttonPage8.BackgroundImage = (Image)resources.GetObject("button9.BackgroundImage");
			this.buttonPage8.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPage8.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonPage8.FlatAppearance.BorderSize = 0;
			this.buttonPage8.FlatStyle = FlatStyle.Flat;
			this.buttonPage8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.buttonPage8.ForeColor = Color.White;
			this.buttonPage8.Location = new Point(3, 526);
			this.buttonPage8.Name = "button9";
			this.buttonPage8.Size = new Size(90, 56);
			this.buttonPage8.TabIndex = 1;
			this.buttonPage8.Text = "9";
			this.buttonPage8.UseMnemonic = false;
			this.buttonPage8.UseVisualStyleBackColor = false;
			this.buttonPage8.Click += this.FilterButton_Click;
			// 
			// buttonPage7
			// 
			this.buttonPage7.BackColor = Color.Transparent;
			this.buttonPage7.BackgroundImage = (Image)resources.GetObject("button8.BackgroundImage");
			this.buttonPage7.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPage7.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonPage7.FlatAppearance.BorderSize = 0;
			this.buttonPage7.FlatStyle = FlatStyle.Flat;
			this.buttonPage7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.buttonPage7.ForeColor = Color.White;
			this.buttonPage7.Location = new Point(3, 468);
			this.buttonPage7.Name = "button8";
			this.buttonPage7.Size = new Size(90, 56);
			this.buttonPage7.TabIndex = 1;
			this.buttonPage7.Text = "8";
			this.buttonPage7.UseMnemonic = false;
			this.buttonPage7.UseVisualStyleBackColor = false;
			this.buttonPage7.Click += this.FilterButton_Click;
			// 
			// buttonPage6
			// 
			this.buttonPage6.BackColor = Color.Transparent;
			this.buttonPage6.BackgroundImage = (Image)resources.GetObject("button7.BackgroundImage");
			this.buttonPage6.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPage6.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonPage6.FlatAppearance.BorderSize = 0;
			this.buttonPage6.FlatStyle = FlatStyle.Flat;
			this.buttonPage6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.buttonPage6.ForeColor = Color.White;
			this.buttonPage6.Location = new Point(3, 410);
			this.buttonPage6.Name = "button7";
			this.buttonPage6.Size = new Size(90, 56);
			this.buttonPage6.TabIndex = 1;
			this.buttonPage6.Text = "7";
			this.buttonPage6.UseMnemonic = false;
			this.buttonPage6.UseVisualStyleBackColor = false;
			this.buttonPage6.Click += this.FilterButton_Click;
			// 
			// buttonPage5
			// 
			this.buttonPage5.BackColor = Color.Transparent;
			this.buttonPage5.BackgroundImage = (Image)resources.GetObject("button6.BackgroundImage");
			this.buttonPage5.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPage5.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonPage5.FlatAppearance.BorderSize = 0;
			this.buttonPage5.FlatStyle = FlatStyle.Flat;
			this.buttonPage5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.buttonPage5.ForeColor = Color.White;
			this.buttonPage5.Location = new Point(3, 352);
			this.buttonPage5.Name = "button6";
			this.buttonPage5.Size = new Size(90, 56);
			this.buttonPage5.TabIndex = 1;
			this.buttonPage5.Text = "6";
			this.buttonPage5.UseMnemonic = false;
			this.buttonPage5.UseVisualStyleBackColor = false;
			this.buttonPage5.Click += this.FilterButton_Click;
			// 
			// buttonPage4
			// 
			this.buttonPage4.BackColor = Color.Transparent;
			this.buttonPage4.BackgroundImage = (Image)resources.GetObject("button5.BackgroundImage");
			this.buttonPage4.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPage4.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonPage4.FlatAppearance.BorderSize = 0;
			this.buttonPage4.FlatStyle = FlatStyle.Flat;
			this.buttonPage4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.buttonPage4.ForeColor = Color.White;
			this.buttonPage4.Location = new Point(3, 294);
			this.buttonPage4.Name = "button5";
			this.buttonPage4.Size = new Size(90, 56);
			this.buttonPage4.TabIndex = 1;
			this.buttonPage4.Text = "5";
			this.buttonPage4.UseMnemonic = false;
			this.buttonPage4.UseVisualStyleBackColor = false;
			this.buttonPage4.Click += this.FilterButton_Click;
			// 
			// buttonPage3
			// 
			this.buttonPage3.BackColor = Color.Transparent;
			this.buttonPage3.BackgroundImage = (Image)resources.GetObject("button4.BackgroundImage");
			this.buttonPage3.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPage3.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonPage3.FlatAppearance.BorderSize = 0;
			this.buttonPage3.FlatStyle = FlatStyle.Flat;
			this.buttonPage3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.buttonPage3.ForeColor = Color.White;
			this.buttonPage3.Location = new Point(3, 236);
			this.buttonPage3.Name = "button4";
			this.buttonPage3.Size = new Size(90, 56);
			this.buttonPage3.TabIndex = 1;
			this.buttonPage3.Text = "4";
			this.buttonPage3.UseMnemonic = false;
			this.buttonPage3.UseVisualStyleBackColor = false;
			this.buttonPage3.Click += this.FilterButton_Click;
			// 
			// buttonPage2
			// 
			this.buttonPage2.BackColor = Color.Transparent;
			this.buttonPage2.BackgroundImage = (Image)resources.GetObject("button3.BackgroundImage");
			this.buttonPage2.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPage2.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonPage2.FlatAppearance.BorderSize = 0;
			this.buttonPage2.FlatStyle = FlatStyle.Flat;
			this.buttonPage2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.buttonPage2.ForeColor = Color.White;
			this.buttonPage2.Location = new Point(3, 178);
			this.buttonPage2.Name = "button3";
			this.buttonPage2.Size = new Size(90, 56);
			this.buttonPage2.TabIndex = 1;
			this.buttonPage2.Text = "3";
			this.buttonPage2.UseMnemonic = false;
			this.buttonPage2.UseVisualStyleBackColor = false;
			this.buttonPage2.Click += this.FilterButton_Click;
			// 
			// buttonPage
			// 
			this.buttonPage.BackColor = Color.Transparent;
			this.buttonPage.BackgroundImage = (Image)resources.GetObject("button2.BackgroundImage");
			this.buttonPage.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPage.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonPage.FlatAppearance.BorderSize = 0;
			this.buttonPage.FlatStyle = FlatStyle.Flat;
			this.buttonPage.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.buttonPage.ForeColor = Color.White;
			this.buttonPage.Location = new Point(3, 120);
			this.buttonPage.Name = "button2";
			this.buttonPage.Padding = new Padding(1);
			this.buttonPage.Size = new Size(90, 56);
			this.buttonPage.TabIndex = 1;
			this.buttonPage.Text = "2";
			this.buttonPage.UseMnemonic = false;
			this.buttonPage.UseVisualStyleBackColor = false;
			this.buttonPage.Click += this.FilterButton_Click;
			// 
			// buttonPage1
			// 
			this.buttonPage1.BackColor = Color.Transparent;
			this.buttonPage1.BackgroundImage = Resources.bb2d2;
			this.buttonPage1.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPage1.FlatAppearance.BorderColor = Color.Maroon;
			this.buttonPage1.FlatAppearance.BorderSize = 0;
			this.buttonPage1.FlatStyle = FlatStyle.Flat;
			this.buttonPage1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.buttonPage1.ForeColor = Color.White;
			this.buttonPage1.Location = new Point(3, 62);
			this.buttonPage1.Name = "button1";
			this.buttonPage1.Padding = new Padding(1);
			this.buttonPage1.Size = new Size(90, 56);
			this.buttonPage1.TabIndex = 1;
			this.buttonPage1.Text = "1";
			this.buttonPage1.UseMnemonic = false;
			this.buttonPage1.UseVisualStyleBackColor = false;
			this.buttonPage1.Click += this.FilterButton_Click;
			// 
			// buttonPage9
			// 
			this.buttonPage9.BackColor = Color.Transparent;
			this.buttonPage9.BackgroundImage = Resources.bb2d2;
			this.buttonPage9.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPage9.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonPage9.FlatAppearance.BorderSize = 0;
			this.buttonPage9.FlatStyle = FlatStyle.Flat;
			this.buttonPage9.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.buttonPage9.ForeColor = Color.White;
			this.buttonPage9.Location = new Point(3, 4);
			this.buttonPage9.Name = "buttonPage";
			this.buttonPage9.Size = new Size(90, 56);
			this.buttonPage9.TabIndex = 1;
			this.buttonPage9.Text = "< 1 >";
			this.buttonPage9.UseVisualStyleBackColor = false;
			this.buttonPage9.Click += this.buttonPage_Click;
			// 
			// panelBill
			// 
			this.panelBill.AutoScroll = true;
			this.panelBill.BackColor = Color.White;
			this.panelBill.Controls.Add(this.tableLayoutPanelBillMain);
			this.panelBill.Dock = DockStyle.Left;
			this.panelBill.Location = new Point(0, 46);
			this.panelBill.Name = "panelBill";
			this.panelBill.Padding = new Padding(3, 4, 3, 3);
			this.panelBill.Size = new Size(295, 694);
			this.panelBill.TabIndex = 12;
			// 
			// tableLayoutPanelBillMain
			// 
			this.tableLayoutPanelBillMain.AutoSize = true;
			this.tableLayoutPanelBillMain.BackColor = Color.White;
			this.tableLayoutPanelBillMain.ColumnCount = 1;
			this.tableLayoutPanelBillMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			this.tableLayoutPanelBillMain.Controls.Add(this.panelHeader, 0, 0);
			this.tableLayoutPanelBillMain.Controls.Add(this.panelFooter, 0, 3);
			this.tableLayoutPanelBillMain.Controls.Add(this.panelCommonInfo, 0, 1);
			this.tableLayoutPanelBillMain.Controls.Add(this.flowLayoutPanelOrderItem, 0, 2);
			this.tableLayoutPanelBillMain.Dock = DockStyle.Top;
			this.tableLayoutPanelBillMain.Location = new Point(3, 4);
			this.tableLayoutPanelBillMain.Name = "PanelTableDetail";
			this.tableLayoutPanelBillMain.RowCount = 4;
			this.tableLayoutPanelBillMain.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelBillMain.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelBillMain.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelBillMain.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelBillMain.Size = new Size(289, 190);
			this.tableLayoutPanelBillMain.TabIndex = 11;
			this.tableLayoutPanelBillMain.Visible = false;
			this.tableLayoutPanelBillMain.VisibleChanged += this.ShowLeftMenuBtn_Click;
			// 
			// panelHeader
			// 
			this.panelHeader.BackColor = Color.White;
			this.panelHeader.Controls.Add(this.labelHeader);
			this.panelHeader.Dock = DockStyle.Fill;
			this.panelHeader.Location = new Point(3, 3);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new Size(283, 22);
			this.panelHeader.TabIndex = 0;
			// 
			// labelHeader
			// 
			this.labelHeader.Dock = DockStyle.Fill;
			this.labelHeader.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.labelHeader.ForeColor = Color.Black;
			this.labelHeader.Location = new Point(0, 0);
			this.labelHeader.Name = "labelHeader";
			this.labelHeader.Size = new Size(283, 22);
			this.labelHeader.TabIndex = 0;
			this.labelHeader.Text = "Điểm - Khu vực";
			this.labelHeader.TextAlign = ContentAlignment.MiddleCenter;
			this.labelHeader.UseMnemonic = false;
			// 
			// panelFooter
			// 
			this.panelFooter.BackColor = Color.White;
			this.panelFooter.BackgroundImage = Resources.bill_footer;
			this.panelFooter.BackgroundImageLayout = ImageLayout.Stretch;
			this.panelFooter.Controls.Add(this.pictureBoxRewardPoint);
			this.panelFooter.Controls.Add(this.labelVtRewardPoint_Value);
			this.panelFooter.Controls.Add(this.labelITMoney);
			this.panelFooter.Controls.Add(this.labelVTMoney);
			this.panelFooter.Controls.Add(this.labelSOPrice_Value);
			this.panelFooter.Dock = DockStyle.Top;
			this.panelFooter.Location = new Point(3, 123);
			this.panelFooter.Name = "panelFooter";
			this.panelFooter.Size = new Size(283, 64);
			this.panelFooter.TabIndex = 3;
			this.panelFooter.Visible = false;
			// 
			// pictureBoxRewardPoint
			// 
			this.pictureBoxRewardPoint.Anchor = AnchorStyles.Right;
			this.pictureBoxRewardPoint.BackColor = Color.Transparent;
			this.pictureBoxRewardPoint.BackgroundImage = Resources.sua_mon;
			this.pictureBoxRewardPoint.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBoxRewardPoint.Location = new Point(233, 9);
			this.pictureBoxRewardPoint.Name = "pictureBox2";
			this.pictureBoxRewardPoint.Size = new Size(33, 27);
			this.pictureBoxRewardPoint.TabIndex = 5;
			this.pictureBoxRewardPoint.TabStop = false;
			this.pictureBoxRewardPoint.Click += this.labelPointOrder_Click;
			// 
			// labelVtRewardPoint_Value
			// 
			this.labelVtRewardPoint_Value.BackColor = Color.Transparent;
			this.labelVtRewardPoint_Value.Cursor = Cursors.Hand;
			this.labelVtRewardPoint_Value.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.labelVtRewardPoint_Value.ForeColor = Color.FromArgb(166, 223, 202);
			this.labelVtRewardPoint_Value.Location = new Point(244, 42);
			this.labelVtRewardPoint_Value.Margin = new Padding(3);
			this.labelVtRewardPoint_Value.Name = "labelVTpoint";
			this.labelVtRewardPoint_Value.Size = new Size(39, 22);
			this.labelVtRewardPoint_Value.TabIndex = 3;
			this.labelVtRewardPoint_Value.Text = "P";
			this.labelVtRewardPoint_Value.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// labelITMoney
			// 
			this.labelITMoney.BackColor = Color.Transparent;
			this.labelITMoney.Cursor = Cursors.Hand;
			this.labelITMoney.ForeColor = Color.Red;
			this.labelITMoney.Location = new Point(6, 2);
			this.labelITMoney.Margin = new Padding(3);
			this.labelITMoney.Name = "labelITMoney";
			this.labelITMoney.Size = new Size(243, 18);
			this.labelITMoney.TabIndex = 2;
			this.labelITMoney.Text = "Tiền món - Tiền giờ";
			this.labelITMoney.TextAlign = ContentAlignment.MiddleCenter;
			this.labelITMoney.Click += this.labelPointOrder_Click;
			// 
			// labelVTMoney
			// 
			this.labelVTMoney.BackColor = Color.Transparent;
			this.labelVTMoney.Cursor = Cursors.Hand;
			this.labelVTMoney.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.labelVTMoney.ForeColor = Color.Navy;
			this.labelVTMoney.Location = new Point(0, 37);
			this.labelVTMoney.Margin = new Padding(3);
			this.labelVTMoney.Name = "labelVTMoney";
			this.labelVTMoney.Size = new Size(280, 22);
			this.labelVTMoney.TabIndex = 1;
			this.labelVTMoney.Text = "Thành tiền";
			this.labelVTMoney.TextAlign = ContentAlignment.MiddleCenter;
			this.labelVTMoney.Click += this.labelPointOrder_Click;
			// 
			// labelSOPrice_Value
			// 
			this.labelSOPrice_Value.BackColor = Color.Transparent;
			this.labelSOPrice_Value.Cursor = Cursors.Hand;
			this.labelSOPrice_Value.ForeColor = Color.Maroon;
			this.labelSOPrice_Value.Location = new Point(0, 19);
			this.labelSOPrice_Value.Margin = new Padding(3);
			this.labelSOPrice_Value.Name = "labelSOPrice";
			this.labelSOPrice_Value.Size = new Size(249, 18);
			this.labelSOPrice_Value.TabIndex = 0;
			this.labelSOPrice_Value.Text = "Phụ thu - Giảm giá";
			this.labelSOPrice_Value.TextAlign = ContentAlignment.MiddleCenter;
			this.labelSOPrice_Value.Click += this.labelPointOrder_Click;
			// 
			// panelCommonInfo
			// 
			this.panelCommonInfo.BackColor = Color.White;
			this.panelCommonInfo.BackgroundImage = Resources.bill_header;
			this.panelCommonInfo.BackgroundImageLayout = ImageLayout.Stretch;
			this.panelCommonInfo.Controls.Add(this.labelRequest);
			this.panelCommonInfo.Controls.Add(this.labelRequest_Value);
			this.panelCommonInfo.Controls.Add(this.labelCustomer);
			this.panelCommonInfo.Controls.Add(this.labelCustomer_Value);
			this.panelCommonInfo.Controls.Add(this.labelState);
			this.panelCommonInfo.Controls.Add(this.labelState_Value);
			this.panelCommonInfo.Controls.Add(this.label1);
			this.panelCommonInfo.Controls.Add(this.labelTime1_Value);
			this.panelCommonInfo.Controls.Add(this.pictureBoxUpdateCommonInfo);
			this.panelCommonInfo.Cursor = Cursors.Hand;
			this.panelCommonInfo.Dock = DockStyle.Fill;
			this.panelCommonInfo.Location = new Point(3, 31);
			this.panelCommonInfo.Name = "panelCommonInfo";
			this.panelCommonInfo.Size = new Size(283, 67);
			this.panelCommonInfo.TabIndex = 1;
			this.panelCommonInfo.Click += this.TimeOrder_Click;
			// 
			// labelRequest
			// 
			this.labelRequest.AutoSize = true;
			this.labelRequest.BackColor = Color.Transparent;
			this.labelRequest.Location = new Point(6, 48);
			this.labelRequest.Name = "label4";
			this.labelRequest.Size = new Size(50, 13);
			this.labelRequest.TabIndex = 3;
			this.labelRequest.Text = "Yêu cầu:";
			this.labelRequest.Click += this.TimeOrder_Click;
			// 
			// labelRequest_Value
			// 
			this.labelRequest_Value.AutoSize = true;
			this.labelRequest_Value.BackColor = Color.Transparent;
			this.labelRequest_Value.Location = new Point(66, 48);
			this.labelRequest_Value.Name = "labelStaff";
			this.labelRequest_Value.Size = new Size(23, 13);
			this.labelRequest_Value.TabIndex = 3;
			this.labelRequest_Value.Text = "null";
			this.labelRequest_Value.Click += this.TimeOrder_Click;
			// 
			// labelCustomer
			// 
			this.labelCustomer.AutoSize = true;
			this.labelCustomer.BackColor = Color.Transparent;
			this.labelCustomer.Location = new Point(6, 33);
			this.labelCustomer.Name = "label3";
			this.labelCustomer.Size = new Size(41, 13);
			this.labelCustomer.TabIndex = 2;
			this.labelCustomer.Text = "Khách:";
			this.labelCustomer.Click += this.TimeOrder_Click;
			// 
			// labelCustomer_Value
			// 
			this.labelCustomer_Value.AutoSize = true;
			this.labelCustomer_Value.BackColor = Color.Transparent;
			this.labelCustomer_Value.Location = new Point(66, 33);
			this.labelCustomer_Value.Name = "labelCustomer";
			this.labelCustomer_Value.Size = new Size(23, 13);
			this.labelCustomer_Value.TabIndex = 2;
			this.labelCustomer_Value.Text = "null";
			this.labelCustomer_Value.Click += this.TimeOrder_Click;
			// 
			// labelState
			// 
			this.labelState.AutoSize = true;
			this.labelState.BackColor = Color.Transparent;
			this.labelState.Location = new Point(6, 18);
			this.labelState.Name = "label2";
			this.labelState.Size = new Size(58, 13);
			this.labelState.TabIndex = 1;
			this.labelState.Text = "Tình trạng:";
			this.labelState.Click += this.TimeOrder_Click;
			// 
			// labelState_Value
			// 
			this.labelState_Value.AutoSize = true;
			this.labelState_Value.BackColor = Color.Transparent;
			this.labelState_Value.ForeColor = SystemColors.ControlText;
			this.labelState_Value.Location = new Point(66, 18);
			this.labelState_Value.Name = "labelStatus";
			this.labelState_Value.Size = new Size(23, 13);
			this.labelState_Value.TabIndex = 1;
			this.labelState_Value.Text = "null";
			this.labelState_Value.Click += this.TimeOrder_Click;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Location = new Point(6, 3);
			this.label1.Name = "label1";
			this.label1.Size = new Size(48, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Giờ đến:";
			this.label1.Click += this.TimeOrder_Click;
			// 
			// labelTime1_Value
			// 
			this.labelTime1_Value.AutoSize = true;
			this.labelTime1_Value.BackColor = Color.Transparent;
			this.labelTime1_Value.Location = new Point(66, 3);
			this.labelTime1_Value.Name = "labelTime";
			this.labelTime1_Value.Size = new Size(23, 13);
			this.labelTime1_Value.TabIndex = 0;
			this.labelTime1_Value.Text = "null";
			this.labelTime1_Value.Click += this.TimeOrder_Click;
			// 
			// pictureBoxUpdateCommonInfo
			// 
			this.pictureBoxUpdateCommonInfo.Anchor = AnchorStyles.Right;
			this.pictureBoxUpdateCommonInfo.BackColor = Color.Transparent;
			this.pictureBoxUpdateCommonInfo.BackgroundImage = Resources.sua_mon;
			this.pictureBoxUpdateCommonInfo.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBoxUpdateCommonInfo.Location = new Point(233, 4);
			this.pictureBoxUpdateCommonInfo.Name = "pictureBox1";
			this.pictureBoxUpdateCommonInfo.Size = new Size(33, 27);
			this.pictureBoxUpdateCommonInfo.TabIndex = 4;
			this.pictureBoxUpdateCommonInfo.TabStop = false;
			this.pictureBoxUpdateCommonInfo.Click += this.TimeOrder_Click;
			// 
			// flowLayoutPanelOrderItem
			// 
			this.flowLayoutPanelOrderItem.AutoSize = true;
			this.flowLayoutPanelOrderItem.BackColor = Color.White;
			this.flowLayoutPanelOrderItem.Controls.Add(this.labelEmpty);
			this.flowLayoutPanelOrderItem.Dock = DockStyle.Fill;
			this.flowLayoutPanelOrderItem.FlowDirection = FlowDirection.TopDown;
			this.flowLayoutPanelOrderItem.Location = new Point(3, 104);
			this.flowLayoutPanelOrderItem.Name = "flowLayoutPanelOrderItem";
			this.flowLayoutPanelOrderItem.Size = new Size(283, 13);
			this.flowLayoutPanelOrderItem.TabIndex = 2;
			this.flowLayoutPanelOrderItem.WrapContents = false;
			// 
			// labelEmpty
			// 
			this.labelEmpty.Location = new Point(3, 0);
			this.labelEmpty.Name = "labelEmpty";
			this.labelEmpty.Size = new Size(280, 13);
			this.labelEmpty.TabIndex = 0;
			this.labelEmpty.Text = "null";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.button_Yes1);
			this.panel3.Controls.Add(this.buttonNewFoods);
			this.panel3.Location = new Point(42, 29);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(100, 52);
			this.panel3.TabIndex = 19;
			// 
			// button_Yes1
			// 
			this.button_Yes1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button_Yes1.AutoEllipsis = true;
			this.button_Yes1.BackColor = Color.Green;
			this.button_Yes1.FlatAppearance.BorderColor = Color.DimGray;
			this.button_Yes1.FlatAppearance.BorderSize = 0;
			this.button_Yes1.FlatStyle = FlatStyle.System;
			this.button_Yes1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.button_Yes1.ForeColor = Color.White;
			this.button_Yes1.Location = new Point(144, 2);
			this.button_Yes1.Name = "button11";
			this.button_Yes1.Size = new Size(237, 50);
			this.button_Yes1.TabIndex = 8;
			this.button_Yes1.UseVisualStyleBackColor = false;
			this.button_Yes1.Click += this.ButtonBill_Click;
			// 
			// buttonNewFoods
			// 
			this.buttonNewFoods.AutoEllipsis = true;
			this.buttonNewFoods.BackColor = Color.Green;
			this.buttonNewFoods.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonNewFoods.FlatAppearance.BorderSize = 0;
			this.buttonNewFoods.FlatStyle = FlatStyle.System;
			this.buttonNewFoods.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonNewFoods.ForeColor = Color.White;
			this.buttonNewFoods.Location = new Point(27, 0);
			this.buttonNewFoods.Name = "buttonMonMoi";
			this.buttonNewFoods.Size = new Size(27, 54);
			this.buttonNewFoods.TabIndex = 1;
			this.buttonNewFoods.Text = "Menu";
			this.buttonNewFoods.UseVisualStyleBackColor = false;
			this.buttonNewFoods.Visible = false;
			this.buttonNewFoods.Click += this.NewFoods_Click;
			// 
			// buttonMergeOrder
			// 
			this.buttonMergeOrder.BackColor = Color.Green;
			this.buttonMergeOrder.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonMergeOrder.FlatAppearance.BorderSize = 0;
			this.buttonMergeOrder.FlatStyle = FlatStyle.System;
			this.buttonMergeOrder.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonMergeOrder.ForeColor = SystemColors.ButtonFace;
			this.buttonMergeOrder.Location = new Point(170, 33);
			this.buttonMergeOrder.Name = "btnDat_huy";
			this.buttonMergeOrder.Size = new Size(271, 54);
			this.buttonMergeOrder.TabIndex = 7;
			this.buttonMergeOrder.Text = "Đặt chỗ";
			this.buttonMergeOrder.UseVisualStyleBackColor = false;
			this.buttonMergeOrder.Visible = false;
			this.buttonMergeOrder.Click += this.ButtonReserveToggle_Click;
			// 
			// buttonDoneFood
			// 
			this.buttonDoneFood.BackColor = Color.Lime;
			this.buttonDoneFood.FlatAppearance.BorderSize = 0;
			this.buttonDoneFood.FlatStyle = FlatStyle.Flat;
			this.buttonDoneFood.ForeColor = Color.Lime;
			this.buttonDoneFood.Location = new Point(42, 29);
			this.buttonDoneFood.Name = "buttonXong";
			this.buttonDoneFood.Size = new Size(10, 52);
			this.buttonDoneFood.TabIndex = 4;
			this.buttonDoneFood.Text = "Báo xong";
			this.buttonDoneFood.UseVisualStyleBackColor = false;
			this.buttonDoneFood.Visible = false;
			this.buttonDoneFood.Click += this.CapNhatBtn_Click;
			// 
			// buttonMerge
			// 
			this.buttonMerge.BackColor = Color.Black;
			this.buttonMerge.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonMerge.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonMerge.FlatAppearance.BorderSize = 0;
			this.buttonMerge.FlatStyle = FlatStyle.Flat;
			this.buttonMerge.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.buttonMerge.ForeColor = Color.Black;
			this.buttonMerge.Location = new Point(42, 29);
			this.buttonMerge.Name = "btnGhep";
			this.buttonMerge.Size = new Size(10, 52);
			this.buttonMerge.TabIndex = 4;
			this.buttonMerge.Text = "Ghep";
			this.buttonMerge.TextAlign = ContentAlignment.BottomCenter;
			this.buttonMerge.UseVisualStyleBackColor = false;
			this.buttonMerge.Click += this.SelectTableForAction_Click;
			// 
			// buttonJoin
			// 
			this.buttonJoin.BackColor = Color.Black;
			this.buttonJoin.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonJoin.FlatAppearance.BorderColor = Color.DimGray;
			this.buttonJoin.FlatAppearance.BorderSize = 0;
			this.buttonJoin.FlatStyle = FlatStyle.Flat;
			this.buttonJoin.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.buttonJoin.ForeColor = Color.Black;
			this.buttonJoin.Location = new Point(42, 29);
			this.buttonJoin.Name = "btnNhap";
			this.buttonJoin.Size = new Size(10, 52);
			this.buttonJoin.TabIndex = 3;
			this.buttonJoin.Text = "Nhap";
			this.buttonJoin.TextAlign = ContentAlignment.BottomCenter;
			this.buttonJoin.UseVisualStyleBackColor = false;
			this.buttonJoin.Click += this.EmptyAction_Click;
			// 
			// splitContainerHistory
			// 
			this.splitContainerHistory.BackColor = SystemColors.ActiveCaption;
			this.splitContainerHistory.Dock = DockStyle.Fill;
			this.splitContainerHistory.Location = new Point(0, 0);
			this.splitContainerHistory.Margin = new Padding(0);
			this.splitContainerHistory.Name = "panelHistory";
			this.splitContainerHistory.Orientation = Orientation.Horizontal;
			this.splitContainerHistory.Panel1.BackColor = SystemColors.ActiveCaption;
			this.splitContainerHistory.Panel1.Controls.Add(this.listViewPays);
			this.splitContainerHistory.Panel2.BackColor = SystemColors.ActiveCaption;
			this.splitContainerHistory.Panel2.Controls.Add(this.listViewLogs);
			this.splitContainerHistory.Size = new Size(715, 553);
			this.splitContainerHistory.SplitterDistance = 382;
			this.splitContainerHistory.TabIndex = 10;
			// 
			// listViewPays
			// 
			this.listViewPays.BorderStyle = BorderStyle.None;
			this.listViewPays.Columns.AddRange(new ColumnHeader[]
			{
				this.tTime,
				this.tTime1,
				this.tStaffK,
				this.tITMoney,
				this.tDeliveryMonney,
				this.tSOPrice,
				this.tDiscount,
				this.tVAT,
				this.tVTmoney,
				this.tIdBill,
				this.tState,
				this.tAccBill,
				this.tItems_Note
			});
			this.listViewPays.ContextMenuStrip = this.contextMenuStripPay;
			this.listViewPays.Dock = DockStyle.Fill;
			this.listViewPays.ForeColor = SystemColors.MenuText;
			this.listViewPays.FullRowSelect = true;
			this.listViewPays.GridLines = true;
			this.listViewPays.Location = new Point(0, 0);
			this.listViewPays.Margin = new Padding(0);
			this.listViewPays.Name = "listViewPays";
			this.listViewPays.Size = new Size(715, 382);
			this.listViewPays.TabIndex = 1;
			this.listViewPays.UseCompatibleStateImageBehavior = false;
			this.listViewPays.View = View.Details;
			this.listViewPays.Click += this.MenuList_SelectedIndexChanged;
			this.listViewPays.DoubleClick += this.listViewPay_DoubleClick;
			// 
			// tTime
			// 
			this.tTime.Text = "Hóa đơn";
			this.tTime.Width = 56;
			// 
			// tTime1
			// 
			this.tTime1.DisplayIndex = 2;
			this.tTime1.Text = "Thời gian";
			this.tTime1.Width = 70;
			// 
			// tStaffK
			// 
			this.tStaffK.DisplayIndex = 3;
			this.tStaffK.Text = "Nhân viên";
			this.tStaffK.Width = 80;
			// 
			// tITMoney
			// 
			this.tITMoney.DisplayIndex = 4;
			this.tITMoney.Text = "Tiền món";
			this.tITMoney.TextAlign = HorizontalAlignment.Right;
			this.tITMoney.Width = 70;
			// 
			// tDeliveryMonney
			// 
			this.tDeliveryMonney.DisplayIndex = 5;
			this.tDeliveryMonney.Text = "Tiền giờ";
			this.tDeliveryMonney.TextAlign = HorizontalAlignment.Right;
			this.tDeliveryMonney.Width = 70;
			// 
			// tSOPrice
			// 
			this.tSOPrice.DisplayIndex = 6;
			this.tSOPrice.Text = "Phụ thu";
			this.tSOPrice.TextAlign = HorizontalAlignment.Center;
			// 
			// tDiscount
			// 
			this.tDiscount.DisplayIndex = 7;
			this.tDiscount.Text = "Giảm giá";
			this.tDiscount.TextAlign = HorizontalAlignment.Center;
			// 
			// tVAT
			// 
			this.tVAT.DisplayIndex = 8;
			this.tVAT.Text = "VAT";
			this.tVAT.TextAlign = HorizontalAlignment.Center;
			this.tVAT.Width = 40;
			// 
			// tVTmoney
			// 
			this.tVTmoney.DisplayIndex = 9;
			this.tVTmoney.Text = "Thành tiền";
			this.tVTmoney.TextAlign = HorizontalAlignment.Right;
			this.tVTmoney.Width = 75;
			// 
			// tIdBill
			// 
			this.tIdBill.DisplayIndex = 10;
			this.tIdBill.Text = "Kiểu thanh toán";
			this.tIdBill.Width = 90;
			// 
			// tState
			// 
			this.tState.DisplayIndex = 11;
			this.tState.Text = "Khu vực";
			this.tState.Width = 80;
			// 
			// tAccBill
			// 
			this.tAccBill.DisplayIndex = 1;
			this.tAccBill.Text = "Điểm bán";
			this.tAccBill.TextAlign = HorizontalAlignment.Center;
			this.tAccBill.Width = 58;
			// 
			// tItems_Note
			// 
			this.tItems_Note.Text = "Các món - Ghi chú";
			this.tItems_Note.Width = 0;
			// 
			// contextMenuStripPay
			// 
			this.contextMenuStripPay.Enabled = false;
			this.contextMenuStripPay.Items.AddRange(new ToolStripItem[]
			{
				this.printBillsToolStripMenuItem,
				this.computedChangeMoneyToolStripMenuItem,
				this.toolStripSeparator18,
				this.reTableOrderAddSplItemToolStripMenuItem,
				this.toolStripSeparator7,
				this.updatePayToolStripMenuItem,
				this.deletePayToolStripMenuItem,
				this.toolStripSeparator6,
				this.sumByStaffToolStripMenuItem
			});
			this.contextMenuStripPay.Name = "contextMenuStripPay";
			this.contextMenuStripPay.Size = new Size(184, 154);
			this.contextMenuStripPay.Opening += this.contextMenuStripPay_Opening;
			// 
			// printBillsToolStripMenuItem
			// 
			this.printBillsToolStripMenuItem.Enabled = false;
			this.printBillsToolStripMenuItem.Name = "inLạiHóaĐơnToolStripMenuItem";
			this.printBillsToolStripMenuItem.Size = new Size(183, 22);
			this.printBillsToolStripMenuItem.Text = "In lại hóa đơn";
			// 
			// computedChangeMoneyToolStripMenuItem
			// 
			this.computedChangeMoneyToolStripMenuItem.Enabled = false;
			this.computedChangeMoneyToolStripMenuItem.Name = "tínhLạiTiềnThốiToolStripMenuItem";
			this.computedChangeMoneyToolStripMenuItem.Size = new Size(183, 22);
			this.computedChangeMoneyToolStripMenuItem.Text = "Tính lại tiền thối";
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator6";
			this.toolStripSeparator18.Size = new Size(180, 6);
			// 
			// reTableOrderAddSplItemToolStripMenuItem
			// 
			this.reTableOrderAddSplItemToolStripMenuItem.Enabled = false;
			this.reTableOrderAddSplItemToolStripMenuItem.Name = "hoànTácThanhToánToolStripMenuItem";
			this.reTableOrderAddSplItemToolStripMenuItem.Size = new Size(183, 22);
			this.reTableOrderAddSplItemToolStripMenuItem.Text = "Hoàn tác thanh toán";
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator1";
			this.toolStripSeparator7.Size = new Size(180, 6);
			// 
			// updatePayToolStripMenuItem
			// 
			this.updatePayToolStripMenuItem.Enabled = false;
			this.updatePayToolStripMenuItem.Name = "sửaHóaĐơnToolStripMenuItem";
			this.updatePayToolStripMenuItem.Size = new Size(183, 22);
			this.updatePayToolStripMenuItem.Text = "Sửa hóa đơn";
			// 
			// deletePayToolStripMenuItem
			// 
			this.deletePayToolStripMenuItem.Enabled = false;
			this.deletePayToolStripMenuItem.Name = "xóaHóaĐơnToolStripMenuItem";
			this.deletePayToolStripMenuItem.Size = new Size(183, 22);
			this.deletePayToolStripMenuItem.Text = "Xóa hóa đơn";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator7";
			this.toolStripSeparator6.Size = new Size(180, 6);
			// 
			// sumByStaffToolStripMenuItem
			// 
			this.sumByStaffToolStripMenuItem.Enabled = false;
			this.sumByStaffToolStripMenuItem.Name = "tổngHợpToolStripMenuItem";
			this.sumByStaffToolStripMenuItem.Size = new Size(183, 22);
			this.sumByStaffToolStripMenuItem.Text = "Tổng hợp";
			// 
			// listViewLogs
			// 
			this.listViewLogs.BorderStyle = BorderStyle.None;
			this.listViewLogs.Columns.AddRange(new ColumnHeader[]
			{
				this.logCreated,
				this.logAction,
				this.logMenu,
				this.logStaff
			});
			this.listViewLogs.Dock = DockStyle.Fill;
			this.listViewLogs.FullRowSelect = true;
			this.listViewLogs.GridLines = true;
			this.listViewLogs.Location = new Point(0, 0);
			this.listViewLogs.Margin = new Padding(0);
			this.listViewLogs.Name = "listViewLogs";
			this.listViewLogs.Size = new Size(715, 167);
			this.listViewLogs.TabIndex = 0;
			this.listViewLogs.UseCompatibleStateImageBehavior = false;
			this.listViewLogs.View = View.Details;
			// 
			// logCreated
			// 
			this.logCreated.Text = "Thời điểm";
			this.logCreated.Width = 70;
			// 
			// logAction
			// 
			this.logAction.Text = "Hoạt động";
			this.logAction.Width = 80;
			// 
			// logMenu
			// 
			this.logMenu.Text = "Chi tiết";
			this.logMenu.Width = 500;
			// 
			// logStaff
			// 
			this.logStaff.Text = "Thực hiện";
			this.logStaff.Width = 90;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += this.timer1_Tick;
			// 
			// labelResInfo
			// 
			this.labelResInfo.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.labelResInfo.BackColor = Color.Transparent;
			this.labelResInfo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.labelResInfo.ForeColor = Color.Gold;
			this.labelResInfo.Location = new Point(505, 9);
			this.labelResInfo.Name = "labelResInfo";
			this.labelResInfo.Size = new Size(253, 35);
			this.labelResInfo.TabIndex = 14;
			this.labelResInfo.Text = "Name - Address";
			this.labelResInfo.TextAlign = ContentAlignment.MiddleLeft;
			this.labelResInfo.UseMnemonic = false;
			// 
			// printDocumentTemp
			// 
			this.printDocumentTemp.DocumentName = "chebien";
			this.printDocumentTemp.PrintPage += this.drawTestPageBack;
			// 
			// labelReports_Last
			// 
			this.labelReports_Last.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.labelReports_Last.BackColor = Color.Transparent;
			this.labelReports_Last.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.labelReports_Last.ForeColor = Color.Gray;
			this.labelReports_Last.Location = new Point(674, 7);
			this.labelReports_Last.Name = "lbReportTime";
			this.labelReports_Last.Size = new Size(226, 32);
			this.labelReports_Last.TabIndex = 15;
			this.labelReports_Last.Text = "Báo cáo lần cuối : 0";
			this.labelReports_Last.TextAlign = ContentAlignment.MiddleRight;
			this.labelReports_Last.UseMnemonic = false;
			this.labelReports_Last.Click += this.lbReportTime_Click;
			// 
			// panelMenu
			// 
			this.panelMenu.Controls.Add(this.tabControlMain);
			this.panelMenu.Controls.Add(this.panelMenuCategory);
			this.panelMenu.Dock = DockStyle.Fill;
			this.panelMenu.Location = new Point(0, 0);
			this.panelMenu.Name = "panelMenu";
			this.panelMenu.Size = new Size(715, 553);
			this.panelMenu.TabIndex = 15;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Appearance = TabAppearance.Buttons;
			this.tabControlMain.Controls.Add(this.tabPage8);
			this.tabControlMain.Dock = DockStyle.Fill;
			this.tabControlMain.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.tabControlMain.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.tabControlMain.ItemSize = new Size(0, 1);
			this.tabControlMain.Location = new Point(0, 0);
			this.tabControlMain.Margin = new Padding(0);
			this.tabControlMain.Name = "tabControl3";
			this.tabControlMain.Padding = new Point(0, 0);
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new Size(618, 553);
			this.tabControlMain.SizeMode = TabSizeMode.Fixed;
			this.tabControlMain.TabIndex = databaseVersion;
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.panelMenuContent);
			this.tabPage8.Controls.Add(this.panelMenuHeader);
			this.tabPage8.Location = new Point(4, 5);
			this.tabPage8.Margin = new Padding(0);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new Size(610, 544);
			this.tabPage8.TabIndex = 0;
			this.tabPage8.Text = "tabPage8";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// panelMenuHeader
			// 
			this.panelMenuHeader.BackColor = Color.Transparent;
			this.panelMenuHeader.BackgroundImageLayout = ImageLayout.Stretch;
			this.panelMenuHeader.Controls.Add(this.panel);
			this.panelMenuHeader.Controls.Add(this.buttonCloseMenu);
			this.panelMenuHeader.Dock = DockStyle.Top;
			this.panelMenuHeader.Location = new Point(0, 0);
			this.panelMenuHeader.Margin = new Padding(0);
			this.panelMenuHeader.Name = "panelMenuHeader";
			this.panelMenuHeader.Size = new Size(610, 30);
			this.panelMenuHeader.TabIndex = 2;
			// 
			// panel
			// 
			this.panel.BackgroundImageLayout = ImageLayout.Stretch;
			this.panel.Controls.Add(this.panel5);
			this.panel.Controls.Add(this.panel6);
			this.panel.Controls.Add(this.panel7);
			this.panel.Dock = DockStyle.Fill;
			this.panel.Location = new Point(0, 0);
			this.panel.Margin = new Padding(0);
			this.panel.Name = "panel";
			this.panel.Size = new Size(610, 30);
			this.panel.TabIndex = 3;
			// 
			// panel5
			// 
			this.panel5.BackgroundImage = Resources.bb2d2c;
			this.panel5.BackgroundImageLayout = ImageLayout.Stretch;
			this.panel5.Dock = DockStyle.Left;
			this.panel5.Location = new Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(12, 30);
			this.panel5.TabIndex = 2;
			// 
			// panel6
			// 
			this.panel6.BackgroundImage = Resources.bb2d2a;
			this.panel6.BackgroundImageLayout = ImageLayout.Stretch;
			this.panel6.Dock = DockStyle.Right;
			this.panel6.Location = new Point(598, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new Size(12, 30);
			this.panel6.TabIndex = 3;
			// 
			// panel7
			// 
			this.panel7.BackgroundImage = Resources.bb2d2b;
			this.panel7.BackgroundImageLayout = ImageLayout.Stretch;
			this.panel7.Controls.Add(this.checkBoxBarcode);
			this.panel7.Controls.Add(this.textBoxFind);
			this.panel7.Controls.Add(this.labelCategory);
			this.panel7.Controls.Add(this.checkBoxFastOrder_Scan);
			this.panel7.Dock = DockStyle.Fill;
			this.panel7.Location = new Point(0, 0);
			this.panel7.Margin = new Padding(0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new Size(610, 30);
			this.panel7.TabIndex = 4;
			// 
			// checkBoxBarcode
			// 
			this.checkBoxBarcode.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.checkBoxBarcode.AutoSize = true;
			this.checkBoxBarcode.BackColor = Color.Transparent;
			this.checkBoxBarcode.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.checkBoxBarcode.ForeColor = Color.White;
			this.checkBoxBarcode.Location = new Point(114, 4);
			this.checkBoxBarcode.Name = "check_mavach";
			this.checkBoxBarcode.Size = new Size(81, 22);
			this.checkBoxBarcode.TabIndex = 28;
			this.checkBoxBarcode.Text = "Đọc MV";
			this.checkBoxBarcode.UseVisualStyleBackColor = false;
			this.checkBoxBarcode.CheckedChanged += this.check_mavach_CheckedChanged;
			// 
			// textBoxFind
			// 
			this.textBoxFind.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.textBoxFind.BackColor = Color.White;
			this.textBoxFind.BorderStyle = BorderStyle.None;
			this.textBoxFind.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textBoxFind.Location = new Point(404, 3);
			this.textBoxFind.Multiline = true;
			this.textBoxFind.Name = "textBoxFind";
			this.textBoxFind.Size = new Size(188, 24);
			this.textBoxFind.TabIndex = 0;
			this.textBoxFind.TextChanged += this.textBoxFind_TextChanged;
			this.textBoxFind.KeyUp += this.textBoxFind_EnterKeyUp;
			// 
			// labelCategory
			// 
			this.labelCategory.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.labelCategory.AutoSize = true;
			this.labelCategory.BackColor = Color.Transparent;
			this.labelCategory.Cursor = Cursors.Hand;
			this.labelCategory.FlatStyle = FlatStyle.Flat;
			this.labelCategory.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.labelCategory.ForeColor = Color.White;
			this.labelCategory.Location = new Point(26, 2);
			this.labelCategory.Name = "labelCategory";
			this.labelCategory.Padding = new Padding(4, 0, 0, 0);
			this.labelCategory.Size = new Size(67, 24);
			this.labelCategory.TabIndex = 2;
			this.labelCategory.Text = "Menu";
			this.labelCategory.TextAlign = ContentAlignment.BottomLeft;
			this.labelCategory.UseMnemonic = false;
			this.labelCategory.Click += this.EmptyHandler1;
			// 
			// checkBoxFastOrder_Scan
			// 
			this.checkBoxFastOrder_Scan.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.checkBoxFastOrder_Scan.AutoSize = true;
			this.checkBoxFastOrder_Scan.BackColor = Color.Transparent;
			this.checkBoxFastOrder_Scan.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.checkBoxFastOrder_Scan.ForeColor = Color.White;
			this.checkBoxFastOrder_Scan.Location = new Point(201, 5);
			this.checkBoxFastOrder_Scan.Name = "checkBoxFastOrder";
			this.checkBoxFastOrder_Scan.Size = new Size(197, 22);
			this.checkBoxFastOrder_Scan.TabIndex = 27;
			this.checkBoxFastOrder_Scan.Text = "Gọi món nhanh (+ 1 ) Tìm";
			this.checkBoxFastOrder_Scan.UseVisualStyleBackColor = false;
			this.checkBoxFastOrder_Scan.CheckedChanged += this.checkBoxFastOrder_CheckedChanged;
			// 
			// buttonCloseMenu
			// 
			this.buttonCloseMenu.Anchor = AnchorStyles.Right;
			this.buttonCloseMenu.BackColor = Color.Red;
			this.buttonCloseMenu.FlatAppearance.BorderSize = 0;
			this.buttonCloseMenu.FlatStyle = FlatStyle.Flat;
			this.buttonCloseMenu.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.buttonCloseMenu.ForeColor = Color.White;
			this.buttonCloseMenu.Location = new Point(-517, -310);
			this.buttonCloseMenu.Name = "buttonCloseMenu";
			this.buttonCloseMenu.Size = new Size(19, databaseVersion);
			this.buttonCloseMenu.TabIndex = 2;
			this.buttonCloseMenu.Text = "X";
			this.buttonCloseMenu.UseVisualStyleBackColor = false;
			this.buttonCloseMenu.Click += this.buttonCloseMenu_Click;
			// 
			// tabControl1
			// 
			this.tabControl1.Appearance = TabAppearance.Buttons;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.tabControl1.ItemSize = new Size(0, 1);
			this.tabControl1.Location = new Point(295, 46);
			this.tabControl1.Margin = new Padding(0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = new Point(0, 0);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(723, 562);
			this.tabControl1.SizeMode = TabSizeMode.Fixed;
			this.tabControl1.TabIndex = 20;
			this.tabControl1.SelectedIndexChanged += this.tabControl1_SelectedIndexChanged;
			this.tabControl1.TabIndexChanged += this.EmptyHandler2;
			this.tabControl1.KeyUp += this.textBoxFind_KeyUp;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = Color.Transparent;
			this.tabPage1.Controls.Add(this.tabControl2);
			this.tabPage1.Controls.Add(this.panel4);
			this.tabPage1.Controls.Add(this.PanelAreaTable);
			this.tabPage1.Location = new Point(4, 5);
			this.tabPage1.Margin = new Padding(0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new Size(715, 553);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "bàn";
			this.tabPage1.Click += this.EmptyHandler3;
			// 
			// tabControl2
			// 
			this.tabControl2.Appearance = TabAppearance.Buttons;
			this.tabControl2.Controls.Add(this.tabPage7);
			this.tabControl2.Dock = DockStyle.Fill;
			this.tabControl2.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.tabControl2.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.tabControl2.ItemSize = new Size(0, 1);
			this.tabControl2.Location = new Point(0, 0);
			this.tabControl2.Margin = new Padding(0);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.Padding = new Point(0, 0);
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new Size(618, 553);
			this.tabControl2.SizeMode = TabSizeMode.Fixed;
			this.tabControl2.TabIndex = 20;
			// 
			// tabPage7
			// 
			this.tabPage7.BackColor = SystemColors.ActiveCaption;
			this.tabPage7.ForeColor = Color.Yellow;
			this.tabPage7.Location = new Point(4, 5);
			this.tabPage7.Margin = new Padding(0);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new Size(610, 544);
			this.tabPage7.TabIndex = 1;
			this.tabPage7.Text = ".3";
			this.tabPage7.Click += this.EmptyHandler4;
			// 
			// panel4
			// 
			this.panel4.BackColor = Color.Transparent;
			this.panel4.Dock = DockStyle.Right;
			this.panel4.ForeColor = SystemColors.ActiveCaptionText;
			this.panel4.Location = new Point(618, 0);
			this.panel4.Name = "panel4";
			this.panel4.Padding = new Padding(3, 4, 0, 3);
			this.panel4.Size = new Size(97, 553);
			this.panel4.TabIndex = databaseVersion;
			this.panel4.Paint += this.Panel_Paint;
			// 
			// PanelAreaTable
			// 
			this.PanelAreaTable.AutoScroll = true;
			this.PanelAreaTable.AutoSize = true;
			this.PanelAreaTable.BackColor = Color.PaleTurquoise;
			this.PanelAreaTable.Dock = DockStyle.Fill;
			this.PanelAreaTable.Location = new Point(0, 0);
			this.PanelAreaTable.Margin = new Padding(0);
			this.PanelAreaTable.MinimumSize = new Size(100, 0);
			this.PanelAreaTable.Name = "PanelAreaTable";
			this.PanelAreaTable.Size = new Size(715, 553);
			this.PanelAreaTable.TabIndex = 7;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = Color.Transparent;
			this.tabPage2.Controls.Add(this.panelMenu);
			this.tabPage2.Location = new Point(4, 5);
			this.tabPage2.Margin = new Padding(0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new Size(715, 553);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "menu";
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = Color.Transparent;
			this.tabPage3.Controls.Add(this.splitContainerHistory);
			this.tabPage3.Location = new Point(4, 5);
			this.tabPage3.Margin = new Padding(0);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new Size(715, 553);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "his";
			// 
			// tabPage4
			// 
			this.tabPage4.Location = new Point(4, 5);
			this.tabPage4.Margin = new Padding(0);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new Size(715, 553);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "tabPage4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.panel3);
			this.tabPage5.Controls.Add(this.buttonDoneFood);
			this.tabPage5.Controls.Add(this.buttonMergeOrder);
			this.tabPage5.Controls.Add(this.buttonMerge);
			this.tabPage5.Controls.Add(this.buttonJoin);
			this.tabPage5.Location = new Point(4, 5);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new Padding(3);
			this.tabPage5.Size = new Size(715, 553);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "tabPage5";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// buttonOpenDrawer
			// 
			this.buttonOpenDrawer.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.buttonOpenDrawer.BackColor = Color.DimGray;
			this.buttonOpenDrawer.FlatAppearance.BorderSize = 3;
			this.buttonOpenDrawer.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonOpenDrawer.ForeColor = Color.White;
			this.buttonOpenDrawer.Location = new Point(917, 3);
			this.buttonOpenDrawer.Name = "btn_moket";
			this.buttonOpenDrawer.Size = new Size(99, 41);
			this.buttonOpenDrawer.TabIndex = 24;
			this.buttonOpenDrawer.Text = "Mở két";
			this.buttonOpenDrawer.UseVisualStyleBackColor = false;
			this.buttonOpenDrawer.Click += this.hỗTrợHủyBillKhỏiDầnhDầnhThanhToánToolStripMenuItem_Click;
			// 
			// panel8
			// 
			this.panel8.BackColor = Color.DimGray;
			this.panel8.Controls.Add(this.labelResInfo);
			this.panel8.Controls.Add(this.menuStripMain);
			this.panel8.Controls.Add(this.buttonOpenDrawer);
			this.panel8.Controls.Add(this.labelReports_Last);
			this.panel8.Dock = DockStyle.Top;
			this.panel8.Location = new Point(0, 0);
			this.panel8.Name = "panel8";
			this.panel8.Padding = new Padding(2);
			this.panel8.Size = new Size(1018, 46);
			this.panel8.TabIndex = 25;
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.buttonPrintTicket);
			this.panel9.Controls.Add(this.buttonCustomer);
			this.panel9.Controls.Add(this.buttonTempBill);
			this.panel9.Controls.Add(this.buttonCancelTable);
			this.panel9.Controls.Add(this.buttonAction);
			this.panel9.Controls.Add(this.buttonSplit);
			this.panel9.Controls.Add(this.buttonCheckBill);
			this.panel9.Controls.Add(this.buttonMove);
			this.panel9.Controls.Add(this.buttonPrintKitchen);
			this.panel9.Dock = DockStyle.Bottom;
			this.panel9.Location = new Point(295, 674);
			this.panel9.Name = "panel9";
			this.panel9.Size = new Size(723, 66);
			this.panel9.TabIndex = 26;
			this.panel9.Visible = false;
			// 
			// buttonPrintTicket
			// 
			this.buttonPrintTicket.Anchor = AnchorStyles.Left;
			this.buttonPrintTicket.BackgroundImage = Resources.inphieu;
			this.buttonPrintTicket.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPrintTicket.Enabled = false;
			this.buttonPrintTicket.FlatAppearance.BorderSize = 0;
			this.buttonPrintTicket.FlatStyle = FlatStyle.Flat;
			this.buttonPrintTicket.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonPrintTicket.ForeColor = Color.White;
			this.buttonPrintTicket.Location = new Point(93, 0);
			this.buttonPrintTicket.Name = "btnInphieu";
			this.buttonPrintTicket.Size = new Size(88, 62);
			this.buttonPrintTicket.TabIndex = 31;
			this.buttonPrintTicket.Text = "IN PHIẾU";
			this.buttonPrintTicket.TextAlign = ContentAlignment.BottomCenter;
			this.buttonPrintTicket.UseVisualStyleBackColor = false;
			this.buttonPrintTicket.Click += this.buttonPrintTicket_Click;
			// 
			// buttonCustomer
			// 
			this.buttonCustomer.Anchor = AnchorStyles.Left;
			this.buttonCustomer.BackgroundImage = Resources.khachhang;
			this.buttonCustomer.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonCustomer.Enabled = false;
			this.buttonCustomer.FlatAppearance.BorderSize = 0;
			this.buttonCustomer.FlatStyle = FlatStyle.Flat;
			this.buttonCustomer.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonCustomer.ForeColor = Color.White;
			this.buttonCustomer.Location = new Point(543, 0);
			this.buttonCustomer.Name = "btnkhach";
			this.buttonCustomer.Size = new Size(88, 62);
			this.buttonCustomer.TabIndex = 30;
			this.buttonCustomer.Text = "KHÁCH";
			this.buttonCustomer.TextAlign = ContentAlignment.BottomCenter;
			this.buttonCustomer.UseVisualStyleBackColor = false;
			this.buttonCustomer.Click += this.TimeOrder_Click;
			// 
			// buttonTempBill
			// 
			this.buttonTempBill.Anchor = AnchorStyles.Left;
			this.buttonTempBill.BackgroundImage = Resources.tamtinh;
			this.buttonTempBill.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonTempBill.FlatAppearance.BorderSize = 0;
			this.buttonTempBill.FlatStyle = FlatStyle.Flat;
			this.buttonTempBill.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonTempBill.ForeColor = Color.White;
			this.buttonTempBill.Location = new Point(183, 0);
			this.buttonTempBill.Name = "btn_closeMenu";
			this.buttonTempBill.Size = new Size(88, 62);
			this.buttonTempBill.TabIndex = 28;
			this.buttonTempBill.Text = "TẠM TÍNH";
			this.buttonTempBill.TextAlign = ContentAlignment.BottomCenter;
			this.buttonTempBill.UseVisualStyleBackColor = false;
			this.buttonTempBill.Click += this.PrePrintBtn_Click;
			// 
			// buttonCancelTable
			// 
			this.buttonCancelTable.Anchor = AnchorStyles.Left;
			this.buttonCancelTable.BackgroundImage = Resources.huy;
			this.buttonCancelTable.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonCancelTable.Enabled = false;
			this.buttonCancelTable.FlatAppearance.BorderSize = 0;
			this.buttonCancelTable.FlatStyle = FlatStyle.Flat;
			this.buttonCancelTable.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonCancelTable.ForeColor = Color.White;
			this.buttonCancelTable.Location = new Point(453, 0);
			this.buttonCancelTable.Name = "btnHuyban";
			this.buttonCancelTable.Size = new Size(88, 62);
			this.buttonCancelTable.TabIndex = 12;
			this.buttonCancelTable.Text = "HỦY";
			this.buttonCancelTable.TextAlign = ContentAlignment.BottomCenter;
			this.buttonCancelTable.UseVisualStyleBackColor = false;
			this.buttonCancelTable.Click += this.OrderTableBtn_Click;
			// 
			// buttonAction
			// 
			this.buttonAction.Anchor = AnchorStyles.Left;
			this.buttonAction.BackgroundImage = Resources.thanhtoan;
			this.buttonAction.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonAction.Enabled = false;
			this.buttonAction.FlatAppearance.BorderSize = 0;
			this.buttonAction.FlatStyle = FlatStyle.Flat;
			this.buttonAction.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonAction.ForeColor = Color.White;
			this.buttonAction.Location = new Point(3, 0);
			this.buttonAction.Name = "buttonHanhDong";
			this.buttonAction.Size = new Size(88, 62);
			this.buttonAction.TabIndex = 0;
			this.buttonAction.Text = "THANH TOÁN";
			this.buttonAction.TextAlign = ContentAlignment.BottomCenter;
			this.buttonAction.UseVisualStyleBackColor = false;
			this.buttonAction.EnabledChanged += this.SuaPhieuBtn_EnabledChanged;
			this.buttonAction.Click += this.buttonAction_Click;
			// 
			// buttonSplit
			// 
			this.buttonSplit.Anchor = AnchorStyles.Left;
			this.buttonSplit.BackgroundImage = Resources.tach;
			this.buttonSplit.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonSplit.Enabled = false;
			this.buttonSplit.FlatAppearance.BorderColor = Color.White;
			this.buttonSplit.FlatAppearance.BorderSize = 0;
			this.buttonSplit.FlatStyle = FlatStyle.Flat;
			this.buttonSplit.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonSplit.ForeColor = SystemColors.ButtonFace;
			this.buttonSplit.Location = new Point(363, 0);
			this.buttonSplit.Name = "btnTach";
			this.buttonSplit.Size = new Size(88, 62);
			this.buttonSplit.TabIndex = 5;
			this.buttonSplit.Text = "TÁCH";
			this.buttonSplit.TextAlign = ContentAlignment.BottomCenter;
			this.buttonSplit.UseVisualStyleBackColor = false;
			this.buttonSplit.Click += this.buttonSplit_Click;
			// 
			// buttonCheckBill
			// 
			this.buttonCheckBill.Anchor = AnchorStyles.Left;
			this.buttonCheckBill.AutoEllipsis = true;
			this.buttonCheckBill.BackgroundImage = Resources.kiembill;
			this.buttonCheckBill.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonCheckBill.Enabled = false;
			this.buttonCheckBill.FlatAppearance.BorderSize = 0;
			this.buttonCheckBill.FlatStyle = FlatStyle.Flat;
			this.buttonCheckBill.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonCheckBill.ForeColor = Color.White;
			this.buttonCheckBill.Location = new Point(633, 0);
			this.buttonCheckBill.Name = "btnKiemBill";
			this.buttonCheckBill.Size = new Size(88, 62);
			this.buttonCheckBill.TabIndex = 6;
			this.buttonCheckBill.Text = "KIỂM BILL";
			this.buttonCheckBill.TextAlign = ContentAlignment.BottomCenter;
			this.buttonCheckBill.UseVisualStyleBackColor = false;
			this.buttonCheckBill.Click += this.buttonCheckBill_Click;
			// 
			// buttonMove
			// 
			this.buttonMove.Anchor = AnchorStyles.Left;
			this.buttonMove.BackgroundImage = Resources.chuyenban;
			this.buttonMove.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonMove.Enabled = false;
			this.buttonMove.FlatAppearance.BorderColor = Color.White;
			this.buttonMove.FlatAppearance.BorderSize = 0;
			this.buttonMove.FlatStyle = FlatStyle.Flat;
			this.buttonMove.Font = new Font("Microsoft Sans Serif", 8f);
			this.buttonMove.ForeColor = SystemColors.ButtonFace;
			this.buttonMove.Location = new Point(273, 0);
			this.buttonMove.Name = "btnChuyen";
			this.buttonMove.Size = new Size(88, 62);
			this.buttonMove.TabIndex = 2;
			this.buttonMove.Text = "CHUYỂN/GỘP";
			this.buttonMove.TextAlign = ContentAlignment.BottomCenter;
			this.buttonMove.UseVisualStyleBackColor = false;
			this.buttonMove.Click += this.TransferOrder_Click;
			// 
			// buttonPrintKitchen
			// 
			this.buttonPrintKitchen.Anchor = AnchorStyles.Left;
			this.buttonPrintKitchen.BackgroundImage = Resources.inphieu;
			this.buttonPrintKitchen.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonPrintKitchen.Enabled = false;
			this.buttonPrintKitchen.FlatAppearance.BorderSize = 0;
			this.buttonPrintKitchen.FlatStyle = FlatStyle.Flat;
			this.buttonPrintKitchen.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonPrintKitchen.ForeColor = Color.White;
			this.buttonPrintKitchen.Location = new Point(664, 33);
			this.buttonPrintKitchen.Name = "btnInbep";
			this.buttonPrintKitchen.Size = new Size(19, 14);
			this.buttonPrintKitchen.TabIndex = 29;
			this.buttonPrintKitchen.Text = "In bếp";
			this.buttonPrintKitchen.TextAlign = ContentAlignment.BottomCenter;
			this.buttonPrintKitchen.UseVisualStyleBackColor = false;
			this.buttonPrintKitchen.EnabledChanged += this.ChuyenBanPhieuBtn_EnabledChanged;
			this.buttonPrintKitchen.Click += this.buttonPrintKitchen_Click;
			// 
			// panel_history_action
			// 
			this.panel_history_action.BackColor = Color.Transparent;
			this.panel_history_action.Controls.Add(this.button_closeHis);
			this.panel_history_action.Controls.Add(this.buttonbill_ChiSummary);
			this.panel_history_action.Controls.Add(this.buttonbill_Edit);
			this.panel_history_action.Controls.Add(this.buttonbill_Remove);
			this.panel_history_action.Controls.Add(this.buttonbill_Undo);
			this.panel_history_action.Controls.Add(this.buttonbill_Reprint);
			this.panel_history_action.Controls.Add(this.buttonbill_View);
			this.panel_history_action.Dock = DockStyle.Bottom;
			this.panel_history_action.Location = new Point(295, 608);
			this.panel_history_action.Margin = new Padding(0);
			this.panel_history_action.Name = "panel_history_action";
			this.panel_history_action.Size = new Size(723, 66);
			this.panel_history_action.TabIndex = 31;
			this.panel_history_action.Visible = false;
			// 
			// button_closeHis
			// 
			this.button_closeHis.Anchor = AnchorStyles.Left;
			this.button_closeHis.BackgroundImage = Resources.bb2d3;
			this.button_closeHis.BackgroundImageLayout = ImageLayout.Stretch;
			this.button_closeHis.FlatAppearance.BorderSize = 0;
			this.button_closeHis.FlatStyle = FlatStyle.Flat;
			this.button_closeHis.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.button_closeHis.ForeColor = Color.White;
			this.button_closeHis.Location = new Point(453, 0);
			this.button_closeHis.Name = "btn_closeHis";
			this.button_closeHis.Size = new Size(88, 62);
			this.button_closeHis.TabIndex = 31;
			this.button_closeHis.Text = "QUAY VỀ";
			this.button_closeHis.UseVisualStyleBackColor = false;
			this.button_closeHis.Click += this.BackBtn_Click;
			// 
			// buttonbill_ChiSummary
			// 
			this.buttonbill_ChiSummary.Anchor = AnchorStyles.Left;
			this.buttonbill_ChiSummary.BackgroundImage = Resources.bb2d3;
			this.buttonbill_ChiSummary.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonbill_ChiSummary.FlatAppearance.BorderSize = 0;
			this.buttonbill_ChiSummary.FlatStyle = FlatStyle.Flat;
			this.buttonbill_ChiSummary.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonbill_ChiSummary.ForeColor = Color.White;
			this.buttonbill_ChiSummary.Location = new Point(543, 0);
			this.buttonbill_ChiSummary.Name = "btn_tonghop";
			this.buttonbill_ChiSummary.Size = new Size(88, 62);
			this.buttonbill_ChiSummary.TabIndex = 30;
			this.buttonbill_ChiSummary.Text = "TỔNG HỢP";
			this.buttonbill_ChiSummary.UseVisualStyleBackColor = false;
			this.buttonbill_ChiSummary.Visible = false;
			this.buttonbill_ChiSummary.Click += this.button_bill_list_Click;
			// 
			// buttonbill_Edit
			// 
			this.buttonbill_Edit.Anchor = AnchorStyles.Left;
			this.buttonbill_Edit.BackgroundImage = Resources.bb2d3;
			this.buttonbill_Edit.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonbill_Edit.FlatAppearance.BorderSize = 0;
			this.buttonbill_Edit.FlatStyle = FlatStyle.Flat;
			this.buttonbill_Edit.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonbill_Edit.ForeColor = Color.White;
			this.buttonbill_Edit.Location = new Point(93, 0);
			this.buttonbill_Edit.Name = "button_billSua";
			this.buttonbill_Edit.Size = new Size(88, 62);
			this.buttonbill_Edit.TabIndex = 6;
			this.buttonbill_Edit.Text = "SỬA";
			this.buttonbill_Edit.UseVisualStyleBackColor = false;
			this.buttonbill_Edit.Click += this.bookTableToolStripMenuItem_Click;
			// 
			// buttonbill_Remove
			// 
			this.buttonbill_Remove.Anchor = AnchorStyles.Left;
			this.buttonbill_Remove.BackgroundImage = Resources.bb2d3;
			this.buttonbill_Remove.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonbill_Remove.FlatAppearance.BorderSize = 0;
			this.buttonbill_Remove.FlatStyle = FlatStyle.Flat;
			this.buttonbill_Remove.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonbill_Remove.ForeColor = Color.White;
			this.buttonbill_Remove.ImageIndex = 1;
			this.buttonbill_Remove.Location = new Point(3, 0);
			this.buttonbill_Remove.Name = "button_billXoa";
			this.buttonbill_Remove.Size = new Size(88, 62);
			this.buttonbill_Remove.TabIndex = 7;
			this.buttonbill_Remove.Text = "XÓA BILL";
			this.buttonbill_Remove.UseVisualStyleBackColor = false;
			this.buttonbill_Remove.Click += this.cancelBillToolStripMenuItem_Click;
			// 
			// buttonbill_Undo
			// 
			this.buttonbill_Undo.Anchor = AnchorStyles.Left;
			this.buttonbill_Undo.BackgroundImage = Resources.bb2d3;
			this.buttonbill_Undo.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonbill_Undo.FlatAppearance.BorderSize = 0;
			this.buttonbill_Undo.FlatStyle = FlatStyle.Flat;
			this.buttonbill_Undo.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonbill_Undo.ForeColor = Color.White;
			this.buttonbill_Undo.Location = new Point(363, 0);
			this.buttonbill_Undo.Name = "button_billUndo";
			this.buttonbill_Undo.Size = new Size(88, 62);
			this.buttonbill_Undo.TabIndex = 10;
			this.buttonbill_Undo.Text = "HOÀN TÁC";
			this.buttonbill_Undo.UseVisualStyleBackColor = false;
			this.buttonbill_Undo.Click += this.hỗTrợMởLạiBillToolStripMenuItem_Click;
			// 
			// buttonbill_Reprint
			// 
			this.buttonbill_Reprint.Anchor = AnchorStyles.Left;
			this.buttonbill_Reprint.BackgroundImage = Resources.bb2d3;
			this.buttonbill_Reprint.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonbill_Reprint.FlatAppearance.BorderSize = 0;
			this.buttonbill_Reprint.FlatStyle = FlatStyle.Flat;
			this.buttonbill_Reprint.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonbill_Reprint.ForeColor = Color.White;
			this.buttonbill_Reprint.Location = new Point(183, 0);
			this.buttonbill_Reprint.Name = "button_billPrint";
			this.buttonbill_Reprint.Size = new Size(88, 62);
			this.buttonbill_Reprint.TabIndex = 8;
			this.buttonbill_Reprint.Text = "IN LẠI";
			this.buttonbill_Reprint.UseVisualStyleBackColor = false;
			this.buttonbill_Reprint.Click += this.daReprintToolStripMenuItem_Click;
			// 
			// buttonbill_View
			// 
			this.buttonbill_View.Anchor = AnchorStyles.Left;
			this.buttonbill_View.BackgroundImage = Resources.bb2d3;
			this.buttonbill_View.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonbill_View.FlatAppearance.BorderSize = 0;
			this.buttonbill_View.FlatStyle = FlatStyle.Flat;
			this.buttonbill_View.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonbill_View.ForeColor = Color.White;
			this.buttonbill_View.Location = new Point(273, 0);
			this.buttonbill_View.Name = "button_billView";
			this.buttonbill_View.Size = new Size(88, 62);
			this.buttonbill_View.TabIndex = 9;
			this.buttonbill_View.Text = "XEM";
			this.buttonbill_View.UseVisualStyleBackColor = false;
			this.buttonbill_View.Click += this.showBillDetail_Click;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "check dang nhap.png");
			this.imageList1.Images.SetKeyName(1, "kinh lup.png");
			this.imageList1.Images.SetKeyName(2, "mui ten.png");
			this.imageList1.Images.SetKeyName(3, "nut bao cao.png");
			this.imageList1.Images.SetKeyName(4, "nut chuyen gop.png");
			this.imageList1.Images.SetKeyName(5, "nut he thong.png");
			this.imageList1.Images.SetKeyName(6, "nut in phieu.png");
			this.imageList1.Images.SetKeyName(7, "nut khach hang.png");
			this.imageList1.Images.SetKeyName(8, "nut kiem ban.png");
			this.imageList1.Images.SetKeyName(9, "nut quan ly.png");
			this.imageList1.Images.SetKeyName(10, "nut tach ban.png");
			this.imageList1.Images.SetKeyName(11, "nut tam tinh.png");
			this.imageList1.Images.SetKeyName(12, "nut tro giup.png");
			// 
			// FormMain
			// 
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new Size(1018, 740);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel_history_action);
			this.Controls.Add(this.panel9);
			this.Controls.Add(this.panelBill);
			this.Controls.Add(this.panel8);
			this.Controls.Add(this.statusStrip);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MainMenuStrip = this.menuStripMain;
			this.Name = "FormMain";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Lordevio V302T";
			this.WindowState = FormWindowState.Maximized;
			this.FormClosing += this.FormMain_FormClosing;
			this.FormClosed += this.MainForm_FormClosed;
			this.Load += this.MainForm_Load;
			this.KeyDown += this.FormMain_KeyDown;
			this.KeyUp += this.MainForm_KeyUp;
			this.Resize += this.MainForm_Resize;
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.panelMenuContent.ResumeLayout(false);
			this.panelMenuCategory.ResumeLayout(false);
			this.panelBill.ResumeLayout(false);
			this.panelBill.PerformLayout();
			this.tableLayoutPanelBillMain.ResumeLayout(false);
			this.tableLayoutPanelBillMain.PerformLayout();
			this.panelHeader.ResumeLayout(false);
			this.panelFooter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRewardPoint)).EndInit();
			this.panelCommonInfo.ResumeLayout(false);
			this.panelCommonInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpdateCommonInfo)).EndInit();
			this.flowLayoutPanelOrderItem.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.splitContainerHistory.Panel1.ResumeLayout(false);
			this.splitContainerHistory.Panel2.ResumeLayout(false);
			this.splitContainerHistory.ResumeLayout(false);
			this.contextMenuStripPay.ResumeLayout(false);
			this.panelMenu.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPage8.ResumeLayout(false);
			this.panelMenuHeader.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabControl2.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel_history_action.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private MenuStrip menuStripMain;
		private ToolStripMenuItem reportToolStripMenuItem;
		private ToolStripMenuItem reportTodayToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemReports_ReportBill;
		private ToolStripMenuItem toolStripMenuItemReports_ReportRevenueByTime;
		private ToolStripMenuItem toolStripMenuItemReports_ReportSaleStats;
		private ToolStripMenuItem toolStripMenuItemReports_ReportImportStats;
		private ToolStripMenuItem toolStripMenuItemReports_ReportStockInventory;
		private ToolStripMenuItem toolStripMenuItemReports_ReportPayMoney;
		private ToolStripMenuItem toolStripMenuItemReports_ReportCustomer;
		private ToolStripMenuItem addtionReportToolStripMenuItem;
		private ToolStripMenuItem managementToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemManagement_UserManagement;
		private ToolStripMenuItem toolStripMenuItemManagement_CustomersManagement;
		private ToolStripMenuItem toolStripMenuItemManagement_SuppliersManagement;
		private ToolStripSeparator toolStripSeparator22;
		private ToolStripMenuItem toolStripMenuItemManagement_WarehouseManagement;
		private ToolStripMenuItem toolStripMenuItemManagement_CashBook;
		private ToolStripMenuItem toolStripMenuItemManagement_InvoicesManagement;
		private ToolStripMenuItem toolStripMenuItemManagement_ImportsManagement;
		private ToolStripMenuItem toolStripMenuItemManagement_BookDaily;
		private ToolStripMenuItem settingsToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemSettings_SetGroupTable;
		private ToolStripSeparator toolStripSeparator23;
		private ToolStripMenuItem toolStripMenuItemSettings_SetMenu;
		private ToolStripMenuItem toolStripMenuItemSettings_SetProduct;
		private ToolStripMenuItem toolStripMenuItemSettings_SetQuantity;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem toolStripMenuItemSettings_SetPrice;
		private ToolStripMenuItem toolStripMenuItemSettings_SetOptions;
		private ToolStripMenuItem systemToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemSystem_Login;
		private ToolStripMenuItem toolStripMenuItemSystem_LogoutCashoutPay;
		private ToolStripMenuItem toolStripMenuItemSystem_UserSwitchPassword;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem toolStripMenuItemSystem_MoneyPayCustomer;
		private ToolStripMenuItem toolStripMenuItemSystem_BoxOpen;
		private ToolStripMenuItem toolStripMenuItemSystem_PrinterSetting;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem toolStripMenuItemSystem_MaintenanceData;
		private ToolStripMenuItem toolStripMenuItemSystem_AuthorizationUse;
		private ToolStripMenuItem toolStripMenuItemSystem_HistoryActivity;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem toolStripMenuItemSystem_Close;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemHelper_SoftwareActivation;
		private ToolStripMenuItem toolStripMenuItemHelper_NetworkActivation;
		private ToolStripMenuItem toolStripMenuItemHelper_ActivateToReportByEmail;
		private ToolStripMenuItem toolStripMenuItemHelper_ActivatedSendingSMS;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripMenuItem toolStripMenuItemHelper_UserInfo;
		private ToolStripMenuItem toolStripMenuItemHelper_Information;
		private ToolStripMenuItem naToolStripMenuItem;
		private ToolStripMenuItem hdeallToolStripMenuItem;
		private ToolStripMenuItem showAfterHideAllToolStripMenuItem;
		private ToolStripMenuItem showHisToolStripMenuItem;
		private ToolStripMenuItem showMenuWhenMniClickToolStripMenuItem;
		private ToolStripStatusLabel toolStripStatusLabelIP;
		private ToolStripStatusLabel label_trangthai_ketnoi_dienthoai;
		private ToolStripStatusLabel toolStripStatusLabelSync;
		private ToolStripStatusLabel toolStripStatusLabelPrinter;
		private ToolStripStatusLabel toolStripStatusLabelUser;
		private ToolStripStatusLabel toolStripStatusLabelClock;
		private ToolStripStatusLabel toolStripStatusLabelWarn;
		private PrintDocument printDocument;
		private Panel panelMenuContent;
		private FlowLayoutPanel flowLayoutPanelMenu;
		private Panel panelMenuCategory;
		private Button buttonPage8;
		private Button buttonPage7;
		private Button buttonPage6;
		private Button buttonPage5;
		private Button buttonPage4;
		private Button buttonPage3;
		private Button buttonPage2;
		private Button buttonPage;
		private Button buttonPage1;
		private Button buttonPage9;
		private Panel panelBill;
		private TableLayoutPanel tableLayoutPanelBillMain;
		private Panel panelHeader;
		private Label labelHeader;
		private Panel panelFooter;
		private PictureBox pictureBoxRewardPoint;
		private Label labelVtRewardPoint_Value;
		private Label labelITMoney;
		private Label labelVTMoney;
		private Label labelSOPrice_Value;
		private Panel panelCommonInfo;
		private Label labelRequest;
		private Label labelRequest_Value;
		private Label labelCustomer;
		private Label labelCustomer_Value;
		private Label labelState;
		private Label labelState_Value;
		private Label labelTime1_Value;
		private PictureBox pictureBoxUpdateCommonInfo;
		private FlowLayoutPanel flowLayoutPanelOrderItem;
		private Label labelEmpty;
		private Button button_Yes1;
		private Button buttonNewFoods;
		private Button buttonMergeOrder;
		private Button buttonDoneFood;
		private Button buttonMerge;
		private Button buttonJoin;
		private SplitContainer splitContainerHistory;
		private ListView listViewPays;
		private ColumnHeader tTime;
		private ColumnHeader tTime1;
		private ColumnHeader tStaffK;
		private ColumnHeader tITMoney;
		private ColumnHeader tDeliveryMonney;
		private ColumnHeader tSOPrice;
		private ColumnHeader tDiscount;
		private ColumnHeader tVAT;
		private ColumnHeader tVTmoney;
		private ColumnHeader tIdBill;
		private ColumnHeader tState;
		private ColumnHeader tAccBill;
		private ColumnHeader tItems_Note;
		private ContextMenuStrip contextMenuStripPay;
		private ToolStripMenuItem printBillsToolStripMenuItem;
		private ToolStripMenuItem computedChangeMoneyToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator18;
		private ToolStripMenuItem reTableOrderAddSplItemToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem updatePayToolStripMenuItem;
		private ToolStripMenuItem deletePayToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem sumByStaffToolStripMenuItem;
		private ListView listViewLogs;
		private ColumnHeader logCreated;
		private ColumnHeader logAction;
		private ColumnHeader logMenu;
		private ColumnHeader logStaff;
		private System.Windows.Forms.Timer timer1;
		private Label labelResInfo;
		private PrintDocument printDocumentTemp;
		private Label labelReports_Last;
		private Panel panelMenu;
		private TabPage tabPage8;
		private Panel panelMenuHeader;
		private Panel panel;
		private CheckBox checkBoxBarcode;
		private Label labelCategory;
		private CheckBox checkBoxFastOrder_Scan;
		private Button buttonCloseMenu;
		private TabControl tabControl1;
		private FlowLayoutPanel PanelAreaTable;
		private Button buttonOpenDrawer;
		private Button buttonPrintTicket;
		private Button buttonCustomer;
		private Button buttonTempBill;
		private Button buttonCancelTable;
		private Button buttonAction;
		private Button buttonSplit;
		private Button buttonCheckBill;
		private Button buttonMove;
		private Button buttonPrintKitchen;
		private Panel panel_history_action;
		private Button button_closeHis;
		private Button buttonbill_ChiSummary;
		private Button buttonbill_Edit;
		private Button buttonbill_Remove;
		private Button buttonbill_Undo;
		private Button buttonbill_Reprint;
		private Button buttonbill_View;
		private ImageList imageList1;
	}
}
