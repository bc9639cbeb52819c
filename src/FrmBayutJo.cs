/*
 * Keeps one scraping session for this form, stored as indented JSON in the application folder, and
 * loads it back at startup so earlier leads and pending targets carry over. Start runs GetDetail,
 * which downloads each pending target's JSON user record, adds it to Result as a lead, and removes
 * the target even when the request fails. ApplyReadyState ends every run and also runs at load: it
 * unlocks the controls, clears the run flags and saves the session, so progress on disk is current
 * whenever the form is idle.
 */
using Microsoft.Web.WebView2.Core;
using Obsalin.Shared;
using Sunny.UI;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmBayutJo : FrmWithCallBack
    {
        /// <summary>
        /// Holds the targets, results, logs, counters and config; the run loop and the UI both read
        /// its IsProcessing flag.
        /// </summary>
        AppSession Session;

        public FrmBayutJo()
        {
            InitializeComponent();
            // The file name comes from the code "BayutJo", and SaveSession builds the same path
            // from Session.Code, so both must match for a saved session to reload.
            var file = SessionFile("BayutJo");
            Session = File.Exists(file)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(file))
                : new AppSession("BayutJo", Text, new AppSettings());
            // Stored leads are copied into the grid before SetData is called with the grid's
            // Datas.
            foreach (var lead in Session.Results) Result.Add(lead);
            Session.SetData(Result.Datas, Session.Logs);
        }

        static string SessionFile(string code) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, code + ".json");

        void SaveSession(bool showMessage)
        {
            File.WriteAllText(SessionFile(Session.Code), JsonConvert.SerializeObject(Session, Formatting.Indented));
            if (showMessage) MessageBox.Show("Session saved.", Text);
        }

        async void FrmBayutJo_Load(object sender, EventArgs e)
        {
            Waiting.Visible = true;
            TimerWaiting.Start();
            ApplyReadyState();
            BtnContinue.Visible = Session.Targets.Count > 0;
            // Filter URLs are set up only after the WebView2 core finishes loading.
            await Browser.EnsureCoreWebView2Async();
            InitializeFilterUrls();
        }

        void BtnProses_Click(object sender, EventArgs e)
        {
            // Clearing the flag doesn't cancel the current request; the loop exits at its next
            // check, after the current download and delay.
            if (Session.IsProcessing) Session.IsProcessing = false;
            else RestoreStoppedState();
        }

        void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmBayutJoSetting(Session))
                if (frm.ShowDialog(this) == DialogResult.OK) SaveSession(false);
        }

        /// <summary>Reads each target's profile into a lead, one at a time, until none is left or the run is stopped.</summary>
        async void GetDetail()
        {
            Progres.Value = 0;
            Progres.Maximum = Session.Targets.Count;
            var random = new Random();
            while (Session.IsProcessing && Session.Targets.Count > 0)
            {
                var target = Session.Targets[0];
                try
                {
                    string json;
                    using (var client = new WebClient { Encoding = Encoding.UTF8 })
                        json = await client.DownloadStringTaskAsync(target.Url);
                    var user = JsonConvert.DeserializeObject<OlxUser>(json).UserData;
                    // A null or unparsable body throws here and is logged by the catch below.
                    if (Session.Config.IsSaveOnlyHasPhone && string.IsNullOrEmpty(user.phone))
                        Session.JmlIgnored++;
                    else
                    {
                        Result.Add(new Lead { Id = user.id, Name = user.name, Phone = user.phone });
                        Session.JmlInsert++;
                    }
                }
                catch (Exception ex)
                {
                    Session.Logs.Add(new Log { Time = DateTime.Now, Url = target.Url, Message = ex.Message });
                }
                // The target is removed whether it succeeded or failed, so a failing URL is never
                // retried.
                Session.Targets.Remove(target);
                IncrementProgress();
                // Random.Next excludes its upper bound, hence +1: with a minimum of 2 and a
                // maximum of 5 the wait is 2 to 5 whole seconds. The wait also runs after the last
                // target.
                await Task.Delay(random.Next(Session.Config.IntervalDetailMin, Session.Config.IntervalDetailMax + 1) * 1000);
            }
            ApplyReadyState();
        }

        #region #### method for UI ####

        void RestoreStoppedState()
        {
            BtnContinue.Visible = false;

            // When LastProcess is not empty, the click only hides the Continue button and nothing
            // starts.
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
                // Empty entries are kept: "a||b" gives two URLs, and "a||" gives "a" and an empty
                // string.
                var urls = Session.Config.FilterUrls.Split(new[] { "||" }, StringSplitOptions.None);
                Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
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

            // Export is offered only when at least one lead exists.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            // The time is stored as UTC and is saved together with the rest of the session on the
            // next line.
            Session.LastUpdate = DateTime.UtcNow;
            SaveSession(false);
        }

        void IncrementProgress()
        {
            // Progres.Maximum is the target count when the run starts, and each target increments
            // this once.
            Progres.Value = Progres.Value + 1;
        }

        #endregion
    }
}
