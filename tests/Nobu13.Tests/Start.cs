/*
 * The start without res/: the program's own Main runs in an application domain whose folder holds
 * the program but no res/, and shows an error box, after which the window closes itself.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Nobu13.Tests
{
    /// <summary>
    /// Runs Program.Main in the domain it is made in, answering the first message box with OK;
    /// returns what the box said once Main has returned, or why it did not.
    /// </summary>
    public class StartWithoutRes : MarshalByRefObject
    {
        public string Run(string culture)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            string said = "no box";
            int ticks = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is FrmNobu13) && f.Visible);
                if (box != null)
                {
                    said = box.Text + ": " + Private.Get(box, "msgbox_text");
                    box.DialogResult = DialogResult.OK;
                }
                else if (++ticks == 200)
                {
                    said += ", and the window did not close itself";
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                }
            };
            timer.Start();
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Nobu13.exe"));
            timer.Dispose();
            return said;
        }
    }

    [Collection("game")]
    public class Start
    {
        [Theory]
        [InlineData("en-US", "NHL_7 Games Editor: The directory 'res' can not be found!")]
        [InlineData("zh-CN", "NHL_7 Games Editor: 找不到res文件夹！")]
        public void WithoutRes_AnErrorBoxThenTheWindowClosesItself(string culture, string said)
        {
            string dir = Path.Combine(Path.GetTempPath(), "nobu13-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                    if (f.EndsWith(".dll") || f.EndsWith(".exe")) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
                AppDomain domain = AppDomain.CreateDomain("without res", null, new AppDomainSetup { ApplicationBase = dir });
                var start = (StartWithoutRes)domain.CreateInstanceAndUnwrap(typeof(StartWithoutRes).Assembly.FullName,
                    typeof(StartWithoutRes).FullName);
                string seen = null;
                var t = new Thread(() => seen = start.Run(culture));
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                t.Join();
                Assert.Equal(said, seen);
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
