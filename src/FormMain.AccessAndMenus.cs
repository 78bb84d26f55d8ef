using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace talvozo
{
    public partial class FormMain
    {
        // Tag of a menu item → position of its right in UserPrivilege (the columns of FormPrivilege):
        // 1 báo cáo, 2 nhân viên, 3 hệ thống, 4 kho, 5 khách hàng, 6 thu chi.
        private static readonly int[] tagPrivilege = { -1, 2, 5, 8, 3, 6, 4 };

        private int menuPrivilege(object sender)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == null)
                return -1;
            if (item.Tag != null)
                return tagPrivilege[Convert.ToInt32(item.Tag)];
            // The CÀI ĐẶT items have no Tag: they need "Cài đặt kinh doanh".
            return item.OwnerItem == settingsToolStripMenuItem ? 7 : -1;
        }

        private static bool hasPrivilege(int type, int right)
        {
            if (right < 0)
                return true;
            string rights = type >= 0 && type < UserPrivilege.Length ? UserPrivilege[type] ?? "" : "";
            return rights.Length > right && rights[right] == '1';
        }

        /// <summary>
        /// Access is the logged-in user when his type has the right of the menu item; otherwise, and
        /// always while nobody is logged in, a second login (FormLogin(true)) of a user with that
        /// right is asked for.
        /// </summary>
        private bool checkAccess(object sender)
        {
            accessCode = loginCode;
            accessType = loginType;
            accessName = loginName;
            int right = menuPrivilege(sender);
            if (loginCode != -1 && hasPrivilege(accessType, right))
                return true;
            using (var frm = new FormLogin(true))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                if (!hasPrivilege(frm.lgType, right))
                {
                    MessageBox.Show("Người dùng [" + frm.lgName + "] không có quyền sử dụng chức năng này!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                accessCode = frm.lgCode;
                accessType = frm.lgType;
                accessName = frm.lgName;
                return true;
            }
        }

        /// <summary>
        /// Shows a form modally and disposes it at once: a dialog left to the finalizer brings
        /// the program down under Mono (its Dispose then re-lays out the owner on the GC thread).
        /// </summary>
        public static void showForm(Form form)
        {
            using (form)
                form.ShowDialog();
        }

        private void showConnectform(int code, object sender)
        {
            UIAction(code, sender);
        }

        private void UIAction(int code, object sender)
        {
            if (!checkAccess(sender))
                return;
            switch (code)
            {
                case 1:
                    showForm(new FormOption());
                    CreateTableAndArea(BoolUseTabArea);
                    break;
                case 3:
                    showForm(new FormBackupRestore());
                    CreateTableAndArea(BoolUseTabArea);
                    LoadMenuCategorys();
                    showTodayPays(-1);
                    showTodayLogs();
                    break;
                case 6:
                    showForm(new FormSession());
                    break;
                case 8:
                    showForm(new FormManagerMenu());
                    LoadMenuCategorys();
                    break;
                case 10:
                    showForm(new FormPrint());
                    break;
                case 15:
                    showForm(new FormManagerSaleOff());
                    CheckLoadScript();
                    CreateTableAndArea(BoolUseTabArea);
                    break;
            }
        }

        /// <summary>
        /// Opens "Thống kê bán hàng" when the access user may see sale reports. After a second
        /// login (bLogin) a refusal is told to the user.
        /// </summary>
        private bool showSaleReport(bool bLogin)
        {
            if (!hasPrivilege(accessType, 2))
            {
                if (bLogin)
                    MessageBox.Show("Người dùng [" + accessName + "] không có quyền xem báo cáo bán hàng!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            showForm(new FormReportOperation());
            return true;
        }

        /// <summary>
        /// Loads the event script (script.qs in the program folder); null when there is none.
        /// </summary>
        public void CheckLoadScript()
        {
            string file = AppPath + "\\script.qs";
            aScript = File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : null;
        }

        private void toolStripMenuItemReports_ReportBill_Click(object sender, EventArgs e)
        {
            if (checkAccess(sender))
                showForm(new FormReportPay());
        }

        private void toolStripMenuItemReports_ReportRevenueByTime_Click(object sender, EventArgs e)
        {
            if (checkAccess(sender))
                showForm(new FormReportRevenue());
        }

        private void toolStripMenuItemReports_ReportSaleStats_Click(object sender, EventArgs e)
        {
            menuSaleReport();
        }

        private void toolStripMenuItemReports_ReportImportStats_Click(object sender, EventArgs e)
        {
            if (checkAccess(sender))
                showForm(new FormReportStorehave());
        }

        private void toolStripMenuItemReports_ReportStockInventory_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemReports_ReportPayMoney_Click(object sender, EventArgs e)
        {
        }

        private void addtionReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EndLoginSession();
        }

        private void toolStripMenuItemManagement_StaffsManagement_Click(object sender, EventArgs e)
        {
            if (checkAccess(sender))
                showForm(new FormManagerUser());
        }

        private void toolStripMenuItemManagement_WarehouseManagement_Click(object sender, EventArgs e)
        {
            if (!checkAccess(sender))
                return;
            showForm(new FormReportStore());
            checkStoreWarn();
        }

        private void toolStripMenuItemManagement_ImportsManagement_Click(object sender, EventArgs e)
        {
            menuMainScheduleView();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemSettings_SetGroupTable_Click(object sender, EventArgs e)
        {
            if (!checkAccess(sender))
                return;
            showForm(new FormManagerAreaTable());
            CreateTableAndArea(BoolUseTabArea);
        }

        private void toolStripMenuItemSettings_SetProduct_Click(object sender, EventArgs e)
        {
            if (!checkAccess(sender))
                return;
            showForm(new FormManagerStore());
            checkStoreWarn();
        }

        private void toolStripMenuItemSettings_SetOptions_Click(object sender, EventArgs e)
        {
            UIAction(1, sender);
        }

        private void toolStripMenuItemSettings_MouseHover(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemSettings_MouseLeave(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemSystem_AuthorizationUse_Click(object sender, EventArgs e)
        {
            if (checkAccess(sender))
                showForm(new FormPrivilege());
        }
    }
}
