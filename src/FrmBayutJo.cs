using Microsoft.Web.WebView2.Core;
using Sunny.UI;
using System;

namespace Obsalin
{
    public partial class FrmBayutJo : FrmWithCallBack
    {
        #region #### method for UI ####

        void RestoreStoppedState()
        {
            BtnContinue.Visible = false;

            if (Session.LastProcess == "")
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;

                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;

                Progres.Visible = true;

                BtnExportToExcel.Visible = false;

                Session.IsProcessing = true;
                Session.IsStopScroll = true;

                BtnProses.Text = TranslationText.Current.Stop;
                BtnProses.Enabled = true;

                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;

                GetDetail();
            }
        }

        void HideWaitingIndicator()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }


        void InitializeFilterUrls()
        {
            if (!string.IsNullOrEmpty(Session.Config.FilterUrls))
            {
                var xxx = Session.Config.FilterUrls.Split(new[] { "||" }, StringSplitOptions.None);
                Browser.InitFilterUrl(xxx, CoreWebView2WebResourceContext.All);
            }
        }

        void ApplyReadyState()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;

            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;

            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;

            BtnProses.Text = TranslationText.Current.Start;
            BtnProses.Enabled = true;

            Progres.Visible = false;

            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        void IncrementProgress()
        {
            Progres.Value = Progres.Value + 1;
        }

        #endregion
    }
}
