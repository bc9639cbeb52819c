using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmBayutJo
    {
        UIComboBox Category, SaveToList;
        UITextBox LimitResults;
        UISymbolButton BtnAddList, BtnRefreshList, BtnProses, BtnContinue, BtnOtherOptions, BtnActions, BtnExportToExcel;
        UIProcessBar Progres;
        UILabel Waiting;
        WebView2 Browser;
        LeadGrid Result;
        Timer TimerWaiting, timerSaveSetting, timerSaveToDb;

        void InitializeComponent()
        {
            Category = new UIComboBox { Name = "Category", Location = new Point(8, 8), Size = new Size(140, 24) };
            LimitResults = new UITextBox { Name = "LimitResults", Location = new Point(154, 8), Size = new Size(50, 24) };
            SaveToList = new UIComboBox { Name = "SaveToList", Location = new Point(210, 8), Size = new Size(140, 24) };
            BtnAddList = new UISymbolButton { Name = "BtnAddList", Location = new Point(356, 6), Size = new Size(80, 28), Text = "Add list" };
            BtnRefreshList = new UISymbolButton { Name = "BtnRefreshList", Location = new Point(442, 6), Size = new Size(80, 28), Text = "Refresh" };
            BtnProses = new UISymbolButton { Name = "BtnProses", Location = new Point(528, 6), Size = new Size(80, 28) };
            BtnContinue = new UISymbolButton { Name = "BtnContinue", Location = new Point(614, 6), Size = new Size(80, 28), Text = "Continue" };
            BtnOtherOptions = new UISymbolButton { Name = "BtnOtherOptions", Location = new Point(700, 6), Size = new Size(80, 28), Text = "Options" };
            BtnActions = new UISymbolButton { Name = "BtnActions", Location = new Point(786, 6), Size = new Size(80, 28), Text = "Actions" };
            BtnExportToExcel = new UISymbolButton { Name = "BtnExportToExcel", Location = new Point(872, 6), Size = new Size(120, 28), Text = "Export to Excel" };
            Progres = new UIProcessBar { Name = "Progres", Location = new Point(8, 40), Size = new Size(984, 16) };
            Waiting = new UILabel { Name = "Waiting", Location = new Point(8, 40), Size = new Size(200, 16), Text = "Please wait..." };
            Browser = new WebView2 { Name = "Browser", Location = new Point(8, 62), Size = new Size(488, 570) };
            Result = new LeadGrid { Name = "Result", Location = new Point(504, 62), Size = new Size(488, 570) };
            TimerWaiting = new Timer { Interval = 1000 };
            timerSaveSetting = new Timer { Interval = 60000 };
            timerSaveToDb = new Timer { Interval = 60000 };
            BtnProses.Click += BtnProses_Click;
            BtnContinue.Click += (sender, e) => RestoreStoppedState();
            BtnOtherOptions.Click += BtnOtherOptions_Click;
            TimerWaiting.Tick += (sender, e) => HideWaitingIndicator();
            timerSaveSetting.Tick += (sender, e) => SaveSession(false);
            ClientSize = new Size(1000, 640);
            Text = "BayutJo";
            Controls.AddRange(new Control[] { Category, LimitResults, SaveToList, BtnAddList, BtnRefreshList, BtnProses, BtnContinue, BtnOtherOptions, BtnActions, BtnExportToExcel, Waiting, Progres, Browser, Result });
            Load += FrmBayutJo_Load;
        }
    }
}
