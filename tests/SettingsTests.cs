/*
 * Drives the settings form for a session without a user. Each test opens the form non-modally,
 * reads or sets its private controls through reflection, clicks its buttons and checks what lands
 * in the session's AppSettings. The form reads Cfg on load and writes it on OK, while the checkbox
 * and the phone initials write it at once. Console.Error and App.TranslateForms are shared by the
 * whole process, so the assembly turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test starts from a fresh
        /// session with default settings.
        /// </summary>
        private readonly AppSession session = new AppSession("tonaton", "Tonaton.com", new AppSettings());

        private FrmTonatonComSetting Open()
        {
            var form = new FrmTonatonComSetting(session);
            // Show, unlike ShowDialog, returns at once and still raises Load, which fills the
            // controls from the session.
            form.Show();
            return form;
        }

        /// <summary>
        /// The controls are private designer fields, so they are found by field name. A wrong name
        /// makes GetField return null, and the call then throws.
        /// </summary>
        private static T Get<T>(Form form, string name) =>
            (T)typeof(FrmTonatonComSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static string Text(Form form, string name) => Get<Control>(form, name).Text;

        private static void Type(Form form, string name, string text) => Get<Control>(form, name).Text = text;

        [Fact]
        public void OpensShowingTheSessionsSettingsAndTranslatedLabels()
        {
            session.Cfg.Username = "alice";
            // Stored the way the form expects, encrypted with the program's own key, so that the
            // form can show it decrypted.
            session.Cfg.Password = "s3cret".EncryptRSA("");
            session.Cfg.PhoneFormat = "<+233 占占 占占占 占占占占";
            session.Cfg.IntervalDetailMax = 12;
            session.Cfg.IsSaveOnlyHasPhone = true;
            using (var form = Open())
            {
                Assert.Equal("alice", Text(form, "Username"));
                Assert.Equal("s3cret", Text(form, "Password"));
                Assert.Equal(1, Get<ComboBox>(form, "PhoneFormat").SelectedIndex);
                Assert.Equal("12", Text(form, "IntervalDetailMax"));
                Assert.True(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal("Options", form.Text);
                Assert.Equal("Username", Text(form, "LblUsername"));
                Assert.Contains(form, App.TranslateForms);
            }
        }

        [Fact]
        public void OkSavesEveryFieldWithDefaultsForZeroAndThePasswordEncrypted()
        {
            using (var form = Open())
            {
                Type(form, "Username", "bob");
                Type(form, "Password", "pw");
                Get<ComboBox>(form, "PhoneFormat").SelectedIndex = 1;
                Type(form, "FilterPhoneInitial", "24");
                Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
                // These zeros must come back as the defaults 6, 9, 3, 5 and 5, while the nonzero
                // 12 is kept.
                foreach (var name in new[] { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin" })
                    Type(form, name, "0");
                Type(form, "IntervalDetailMax", "12");
                // The trailing separator is expected to be dropped on save.
                Type(form, "FilterUrls", "a.com|b.com|");
                // Ticking the box already wrote true to Cfg. Clearing it here checks that OK
                // itself saves the checkbox.
                session.Cfg.IsSaveOnlyHasPhone = false;
                form.AcceptButton.PerformClick();
            }
            var cfg = session.Cfg;
            Assert.Equal("bob", cfg.Username);
            Assert.NotEqual("pw", cfg.Password);
            Assert.Equal("pw", cfg.Password.DecryptRSA(""));
            Assert.Equal("<+233 占占 占占占 占占占占", cfg.PhoneFormat);
            Assert.Equal("24", cfg.FilterPhoneInitial);
            Assert.True(cfg.IsSaveOnlyHasPhone);
            Assert.Equal(new[] { 6, 9, 3, 5, 5, 12 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax,
                cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
            Assert.Equal("a.com|b.com", cfg.FilterUrls);
            Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
        }

        [Fact]
        public void OkReportsANonNumberStaysOpenAndLeavesTheLoginUnsaved()
        {
            // App.Debug writes to Console.Error, so the error stream is swapped out to capture the
            // message. It is restored in finally even if an assertion fails.
            var error = new StringWriter();
            var standardError = Console.Error;
            Console.SetError(error);
            try
            {
                using (var form = Open())
                {
                    Type(form, "Username", "bob");
                    Type(form, "IntervalListMin", "x");
                    Type(form, "FilterUrls", "a.com");
                    form.AcceptButton.PerformClick();
                    // A DialogResult of None is how the OK handler keeps the dialog open.
                    Assert.Equal(DialogResult.None, form.DialogResult);
                }
            }
            finally
            {
                Console.SetError(standardError);
            }
            Assert.Contains("Can't save settings: 3 ", error.ToString());
            // Neither the login nor the URLs are saved, so one bad number blocks the whole save,
            // not only the intervals.
            Assert.Equal("", session.Cfg.Username);
            Assert.Equal("", session.Cfg.FilterUrls);
        }

        [Fact]
        public void ResetDefaultShowsTheDefaults()
        {
            session.Cfg = new AppSettings { Username = "alice", PhoneFormat = "<+233 占占 占占占 占占占占", IntervalListMin = 1, FilterUrls = "a.com" };
            using (var form = Open())
            {
                Get<Button>(form, "BtnReset").PerformClick();
                Assert.Equal("", Text(form, "Username"));
                Assert.Equal(0, Get<ComboBox>(form, "PhoneFormat").SelectedIndex);
                Assert.Equal("6", Text(form, "IntervalListMin"));
                Assert.Equal("", Text(form, "FilterUrls"));
            }
        }

        [Fact]
        public void PhoneFormatAndInitialsShowAPreview()
        {
            using (var form = Open())
            {
                Type(form, "FilterPhoneInitial", "24, 54");
                // Spaces are dropped and each initial gets the format's prefix, the text between
                // '<' and the first 占. So 24 becomes 024 under the first format and +233 24 under
                // the second.
                Assert.Equal("024占占,,054占占,,,, " + CT.Current.PhoneInitial, Text(form, "FilterPhoneInitialInfo"));
                Get<ComboBox>(form, "PhoneFormat").SelectedIndex = 1;
                Assert.StartsWith("+233 24占占,,+233 54占占,,,, ", Text(form, "FilterPhoneInitialInfo"));
                Assert.Equal("24,54", Text(form, "FilterPhoneInitial"));
                // The initials are cleaned and saved to the session while typing, without OK.
                Assert.Equal("24,54", session.Cfg.FilterPhoneInitial);
            }
        }

        [Fact]
        public void SaveOnlyWithPhoneUpdatesTheSettingsAtOnce()
        {
            using (var form = Open())
            {
                Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
                Assert.True(session.Cfg.IsSaveOnlyHasPhone);
            }
        }

        [Fact]
        public void SessionStartsWithItsStartingValuesAndSetDataSwapsItsLists()
        {
            // Page, ScrollKe, TargetLimit and JmlInsert, in that order.
            Assert.Equal(new[] { 1, 1, 10, 0 }, new[] { session.Page, session.ScrollKe, session.TargetLimit, session.JmlInsert });
            Assert.Empty(session.ListIds);
            Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
            session.ListIds.Add("1");
            var started = session.LastUpdate;
            var results = new List<Lead> { new Lead() };
            var logs = new List<Log>();
            // SetData takes the lists themselves, not copies, and leaves ListIds alone.
            session.SetData(results, logs);
            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.Single(session.ListIds);
            Assert.True(session.LastUpdate >= started);
        }

        [Fact]
        public void StringRulesTheFormRestsOn()
        {
            // Right and Left return the whole text when it is shorter, and GetBetween returns ""
            // when either the start or the end is missing.
            Assert.Equal("", "".Right(1));
            Assert.Equal("a", "a|".Left(1));
            Assert.Equal("+233 ", "<+233 占占".GetBetween("<", "占"));
            Assert.Equal("", "0占占".GetBetween("<", "占") + "<0".GetBetween("<", "占"));
            // StringSplitOptions.None keeps the empty entry between two commas.
            Assert.Equal(new[] { "24", "", "54" }, "24,,54".Split(",", StringSplitOptions.None));
        }
    }
}
