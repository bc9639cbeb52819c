/*
 * Drives the main window and Options dialog through real clicks, pumping messages until each
 * action ends, then reads the saved session back to check leads, counters, logs, leftover targets
 * and settings. Targets are JSON files in a temp folder reached by file URL. Parallel runs are off
 * because all tests share one session file.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Obsalin.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests : IDisposable
{
	/// <summary>
	/// Open writes this file before the form is built, and Saved reads back what the form wrote.
	/// </summary>
	static readonly string SessionPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BayutJo.json");
	readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
	FrmBayutJo main;

	public FormTests()
	{
		// Gives the form's awaits a WinForms context, so they resume on this thread while
		// PumpUntil pumps.
		SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		Directory.CreateDirectory(folder);
		File.Delete(SessionPath);
	}

	public void Dispose()
	{
		main?.Dispose();
		Directory.Delete(folder, true);
		File.Delete(SessionPath);
	}

	static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

	static AppSession Saved() => JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionPath));

	static void PumpUntil(Func<bool> done)
	{
		var end = DateTime.Now.AddSeconds(20);
		// Runs timers, clicks and continuations; after 20 seconds it stops and the assert fails.
		while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
		Assert.True(done());
	}

	/// <summary>Saves a session, then opens the main window as Program does.</summary>
	void Open(AppSession session)
	{
		File.WriteAllText(SessionPath, JsonConvert.SerializeObject(session));
		main = new FrmBayutJo();
		main.Show();
		Application.DoEvents();
	}

	/// <summary>Clicks Options and runs the step on the dialog once it shows.</summary>
	void WithOptions(Action<Form> step)
	{
		// Clicking Options is expected to block while the dialog is open, so this timer ticks
		// inside that loop, runs the step once and presses OK.
		var timer = new System.Windows.Forms.Timer { Interval = 50 };
		timer.Tick += (sender, e) =>
		{
			var dialog = Application.OpenForms.OfType<FrmBayutJoSetting>().FirstOrDefault();
			if (dialog == null) return;
			timer.Stop();
			step(dialog);
			dialog.AcceptButton.PerformClick();
		};
		timer.Start();
		Find<Button>(main, "BtnOtherOptions").PerformClick();
		timer.Dispose();
	}

	AppSession Targets(bool onlyWithPhone, params string[] profiles)
	{
		var session = new AppSession("BayutJo", "BayutJo", new AppSettings { IsSaveOnlyHasPhone = onlyWithPhone, IntervalDetailMin = 0, IntervalDetailMax = 0 });
		for (int i = 0; i < profiles.Length; i++)
		{
			var file = Path.Combine(folder, i + ".json");
			// A null profile writes no file, so its target's URL points at nothing.
			if (profiles[i] != null) File.WriteAllText(file, profiles[i]);
			session.Targets.Add(new LeadTarget { Url = new Uri(file).AbsoluteUri });
		}
		return session;
	}

	[Fact]
	public void ContinueCollectsLeadsIntoGridAndSavesSession()
	{
		// Only leads with a phone are kept: the first is saved, the empty phone counts as ignored,
		// and the missing file is logged.
		var session = Targets(true, "{\"userData\":{\"id\":7,\"name\":\"Rami\",\"phone\":\"0791234567\"}}", "{\"userData\":{\"id\":8,\"name\":\"Nour\",\"phone\":\"\"}}", null);
		Open(session);
		var proses = Find<Button>(main, "BtnProses");
		Find<Button>(main, "BtnContinue").PerformClick();
		// The button text returns to Start when the run ends.
		PumpUntil(() => proses.Text == "Start");

		var grid = Find<DataGridView>(main, "Result");
		Assert.Equal(1, grid.Rows.Count);
		Assert.Equal("Rami", grid.Rows[0].Cells["Name"].Value);
		Assert.Equal("0791234567", grid.Rows[0].Cells["Phone"].Value);
		var saved = Saved();
		Assert.Equal("Rami", saved.Results.Single().Name);
		Assert.Equal(1, saved.JmlIgnored);
		Assert.Equal(session.Targets[2].Url, saved.Logs.Single().Url);
		// Every target is removed once visited, including the failed one.
		Assert.Empty(saved.Targets);
	}

	[Fact]
	public void StopLeavesUntouchedTargets()
	{
		var profile = "{\"userData\":{\"id\":1,\"name\":\"A\",\"phone\":\"1\"}}";
		Open(Targets(false, profile, profile, profile));
		var proses = Find<Button>(main, "BtnProses");
		Find<Button>(main, "BtnContinue").PerformClick();
		// Pressing the same button mid-run stops it: one lead is saved and the two unvisited
		// targets stay for a later Continue.
		proses.PerformClick();
		PumpUntil(() => proses.Text == "Start");

		var saved = Saved();
		Assert.Single(saved.Results);
		Assert.Equal(2, saved.Targets.Count);
	}

	[Fact]
	public void OptionsKeepEditedSettingsWithPasswordEncrypted()
	{
		Open(new AppSession("BayutJo", "BayutJo", new AppSettings()));
		WithOptions(dialog =>
		{
			Find<TextBox>(dialog, "Username").Text = "rami";
			Find<TextBox>(dialog, "Password").Text = "secret";
			Find<TextBox>(dialog, "IntervalDetailMax").Text = "9";
			Find<CheckBox>(dialog, "IsSaveOnlyHasPhone").Checked = true;
		});

		var config = Saved().Config;
		Assert.Equal("rami", config.Username);
		Assert.Equal(9, config.IntervalDetailMax);
		Assert.True(config.IsSaveOnlyHasPhone);
		// The stored password is RSA ciphertext; the empty key names the same persisted key
		// container, so it decrypts here.
		Assert.NotEqual("secret", config.Password);
		Assert.Equal("secret", config.Password.DecryptRSA(""));
		string shown = null;
		// Reopening shows plain text, so the dialog decrypts the password when it loads.
		WithOptions(dialog => shown = Find<TextBox>(dialog, "Password").Text);
		Assert.Equal("secret", shown);
	}

	[Fact]
	public void OptionsResetAndNonNumericInterval()
	{
		Open(new AppSession("BayutJo", "BayutJo", new AppSettings { IntervalListMin = 8, IntervalListMax = 9 }));
		string min = null, max = null;
		WithOptions(dialog =>
		{
			Find<Button>(dialog, "BtnReset").PerformClick();
			min = Find<TextBox>(dialog, "IntervalListMin").Text;
			max = Find<TextBox>(dialog, "IntervalListMax").Text;
			Find<TextBox>(dialog, "IntervalListMax").Text = "abc";
		});

		Assert.Equal(("1", "5"), (min, max));
		var config = Saved().Config;
		Assert.Equal(1, config.IntervalListMin);
		// Reset set the boxes to 1 and 5, but the unparsable "abc" leaves the stored maximum at
		// its session value of 9.
		Assert.Equal(9, config.IntervalListMax);
	}
}
