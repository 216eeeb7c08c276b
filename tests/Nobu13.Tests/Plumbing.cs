/*
 * What every test shares: the stand-in game process (started for the tests, killed after, read and
 * written through /proc/PID/mem), one thread that runs every form, a driver for the modal dialogs
 * a click opens, and the main window.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Nobu13.Mode;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nobu13.Tests
{
    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<Game> { }

    /// <summary>
    /// The one stand-in game the editor attaches to by name; a test that writes restarts it, so
    /// the next starts from the game's own values.
    /// </summary>
    public class Game : IDisposable
    {
        // Where the stand-in lays out each table.
        public const int Player = 0x20100024, ArmyGroup = 0x20250000, BeachHead = 0x20280000,
            BeachHeadName = 0x202A0000, Nation = 0x202B0000, Building = 0x202C0000,
            Skill = 0x202D0000, Technique = 0x202E0000, ArmsOfServices = 0x202F0000;

        static Process proc;

        public static int Pid { get { return proc.Id; } }

        static Game() { AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop(); }

        public Game() { Start(); }

        public void Dispose() { Stop(); }

        public static void Start()
        {
            if (proc != null) return;
            var psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standin_game"))
            { UseShellExecute = false, RedirectStandardOutput = true };
            proc = Process.Start(psi);
            // It prints its pid once its tables are laid out.
            Assert.StartsWith("standin_game pid", proc.StandardOutput.ReadLine());
        }

        public static void Stop()
        {
            if (proc == null) return;
            proc.Kill();
            proc.WaitForExit();
            proc = null;
        }

        public static void Restart() { Stop(); Start(); }

        public static byte[] Bytes(int address, int count)
        {
            using (var f = new FileStream("/proc/" + Pid + "/mem", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var b = new byte[count];
                f.Seek((uint)address, SeekOrigin.Begin);
                Assert.Equal(count, f.Read(b, 0, count));
                return b;
            }
        }

        public static int Int(int address) { return BitConverter.ToInt32(Bytes(address, 4), 0); }

        public static void Poke(int address, int value)
        {
            using (var f = new FileStream("/proc/" + Pid + "/mem", FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                f.Seek((uint)address, SeekOrigin.Begin);
                f.Write(BitConverter.GetBytes(value), 0, 4);
            }
        }

        /// <summary>
        /// A code page 932 text field as the game holds it, without its zero padding.
        /// </summary>
        public static string Text(int address, int width)
        {
            return System.Text.Encoding.GetEncoding(932).GetString(Bytes(address, width)).TrimEnd('\0');
        }
    }

    public static class Private
    {
        /// <summary>
        /// A field of o, declared by its class or a base class, private or not.
        /// </summary>
        public static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }
    }

    /// <summary>
    /// Runs every form on one thread, as a user's session does.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            var t = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Run(Action a)
        {
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { a(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                done.Set();
            });
            done.Wait();
            if (error != null) error.Throw();
        }

        /// <summary>
        /// Runs open (on the form thread), handing each modal form that shows while it runs to the
        /// next handler, which must close it; fails unless every handler got its form. A form
        /// with no handler, or one left open for 5 s, is cancelled and fails the test.
        /// </summary>
        public static void Modal(Action open, params Action<Form>[] handlers)
        {
            Run(() =>
            {
                var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                int next = 0, ticks = 0;
                Form last = null;
                Exception error = null;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    if (last != null && last.Visible && ++ticks == 100)
                    {
                        error = error ?? new Exception(last.GetType().Name + " stayed open");
                        last.DialogResult = DialogResult.Cancel;
                    }
                    Form f = Application.OpenForms.Cast<Form>()
                        .FirstOrDefault(x => !seen.Contains(x) && x.Visible && x.Modal);
                    if (f == null) return;
                    seen.Add(f);
                    last = f;
                    ticks = 0;
                    try
                    {
                        if (next == handlers.Length) throw new Exception("unexpected " + f.GetType().Name + ": " + f.Text);
                        handlers[next++](f);
                    }
                    catch (Exception ex) { error = error ?? ex; f.DialogResult = DialogResult.Cancel; }
                };
                timer.Start();
                try { open(); } finally { timer.Dispose(); }
                if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
                Assert.Equal(handlers.Length, next);
            });
        }

        /// <summary>
        /// Answers a message box with OK and hands its caption and text to seen.
        /// </summary>
        public static Action<Form> Box(Action<string, string> seen)
        {
            return f =>
            {
                seen(f.Text, (string)Private.Get(f, "msgbox_text"));
                f.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// Types path into a save dialog and clicks its save button.
        /// </summary>
        public static Action<Form> Save(string path)
        {
            return f =>
            {
                object dialog = Private.Get(f, "owner");
                ((ComboBox)Private.Get(dialog, "fileNameComboBox")).Text = path;
                ((Button)Private.Get(dialog, "openSaveButton")).PerformClick();
            };
        }

        /// <summary>
        /// Flips FrmCheck's first check box (常规), then confirms.
        /// </summary>
        public static readonly Action<Form> Check = f =>
        {
            CheckBox c = ((CheckBox[])Private.Get(f, "chkSpecial"))[0];
            c.Checked = !c.Checked;
            ((Button)Private.Get(f, "btnConfirm")).PerformClick();
        };

        /// <summary>
        /// Makes the edits in a FrmPgd's grid as a user does, label by label (e.g. "00 统率"), then
        /// confirms. A value may be a Func turning the shown value into the new one.
        /// </summary>
        public static Action<Form> Grid(params object[] labelsAndValues)
        {
            return f =>
            {
                var pgd = (PropertyGrid)Private.Get(f, "pgd");
                for (int i = 0; i < labelsAndValues.Length; i += 2)
                {
                    GridItem item = Items(pgd).First(g => g.Label == (string)labelsAndValues[i]);
                    var turn = labelsAndValues[i + 1] as Func<object, object>;
                    Set(pgd, item, turn == null ? labelsAndValues[i + 1] : turn(item.Value));
                }
                ((Button)Private.Get(f, "btnConfirm")).PerformClick();
            };
        }

        /// <summary>
        /// With change, gives every value in a FrmPgd's grid another one (a number one more, the
        /// next choice, another name, another linked record) and confirms; without, just closes
        /// it. Either way notes by label what the grid shows (a link by its id).
        /// </summary>
        public static Action<Form> GridAll(Dictionary<string, string> shown, bool change)
        {
            return f =>
            {
                var pgd = (PropertyGrid)Private.Get(f, "pgd");
                foreach (GridItem item in Items(pgd).Where(g => !g.PropertyDescriptor.IsReadOnly))
                {
                    if (change) Set(pgd, item, Other(item.Value));
                    object v = item.PropertyDescriptor.GetValue(pgd.SelectedObject);
                    var s = v as string;
                    shown[item.Label] = s != null && s.Contains("\t") ? s.Substring(0, s.IndexOf('\t')) : v.ToString();
                }
                if (change) ((Button)Private.Get(f, "btnConfirm")).PerformClick();
                else f.Close();
            };
        }

        static object Other(object v)
        {
            var s = v as string;
            if (s != null && s.Contains("\t")) return (s.StartsWith("0\t") ? 1 : 0) + "\t";
            if (s != null) return s == "新城" ? "古城" : "新城";
            if (!(v is Enum)) return (int)v + 1;
            Array all = Enum.GetValues(v.GetType());
            return all.GetValue((Array.IndexOf(all, v) + 1) % all.Length);
        }

        static IEnumerable<GridItem> Items(PropertyGrid pgd)
        {
            GridItem root = pgd.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            var all = new List<GridItem>();
            var open = new Stack<GridItem>(new[] { root });
            while (open.Count > 0)
                foreach (GridItem g in open.Pop().GridItems)
                {
                    if (g.GridItemType == GridItemType.Property) all.Add(g);
                    open.Push(g);
                }
            return all;
        }

        /// <summary>
        /// Sets a value through the grid's item and raises PropertyValueChanged, as the grid does.
        /// </summary>
        static void Set(PropertyGrid pgd, GridItem item, object value)
        {
            object old = item.Value;
            item.PropertyDescriptor.SetValue(pgd.SelectedObject, value);
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(pgd, new object[] { new PropertyValueChangedEventArgs(item, old) });
        }
    }

    /// <summary>
    /// One edit a user makes on each kind of record, what the list then shows, and where the game
    /// keeps the field it changes; or (Marked) the values a multi-row edit marks.
    /// </summary>
    public class Kind
    {
        public string Name, Data, Edit, Column, Marked;
        public Action<Form> Dialog;
        public Func<string, string> Shows;
        public Func<IList> List;
        public int Table, Stride, Offset, Size;

        public override string ToString() { return Name; }

        static object[] K(string name, string data, string edit, Action<Form> dialog, string column,
            Func<string, string> shows, Func<IList> list, int table, int stride, int offset, int size)
        {
            return new object[] { new Kind { Name = name, Data = data, Edit = edit, Dialog = dialog, Column = column,
                Shows = shows, List = list, Table = table, Stride = stride, Offset = offset, Size = size } };
        }

        public static IEnumerable<object[]> All()
        {
            yield return K("武将", "tsmPlayerData", "tsmPlayerEdit", Ui.Grid("00 统率", 150), "Command",
                _ => "150", () => StaticMode.PlayerList, Game.Player, 504, 108, 4);
            yield return K("势力", "tsmNationData", "tsmNationEdit", Ui.Grid("04 旗帜", 177), "Flag",
                _ => "177", () => StaticMode.NationList, Game.Nation, 400, 0xC8, 4);
            yield return K("军团", "tsmArmyGroupData", "tsmArmyGroupEdit", Ui.Grid("01 军团长", "9\t"), "Host",
                _ => StaticMode.PlayerList[9].FullName, () => StaticMode.ArmyGroupList, Game.ArmyGroup, 152, 12, 4);
            yield return K("据点", "tsmBeachHeadData", "tsmBeachHeadEdit", Ui.Grid("01 兵力", 54321), "Soldier",
                _ => "54321", () => StaticMode.BeachHeadList, Game.BeachHead, 352, 4, 4);
            yield return K("据点名称", "tsmBeachHeadData", "tsmBeachHeadNameEdit", Ui.Grid("01 名称", "新城"), "Name",
                _ => "新城", () => StaticMode.BeachHeadNameList, Game.BeachHeadName, 48, 4, 10);
            yield return K("设施", "tsmBuildingData", "tsmBuildingEdit", Ui.Grid("04 最大耐久", 20000), "MaxDurability",
                _ => "20000", () => StaticMode.BuildingList, Game.Building, 152, 84, 4);
            yield return K("战法", "tsmSkillData", "tsmSkillEdit", Ui.Grid("06 威力", 200), "Power",
                _ => "200", () => StaticMode.SkillList, Game.Skill, 144, 120, 4);
            yield return K("战法效果", "tsmSkillData", "tsmSkillEdit1", Ui.Check, "Special0",
                b => b == "是" ? "否" : "是", () => StaticMode.SkillList, Game.Skill, 144, 128, 1);
            yield return K("技术", "tsmTechniqueData", "tsmTechniqueEdit", Ui.Grid("08 费用", 20000), "Cost",
                _ => "20000", () => StaticMode.TechniqueList, Game.Technique, 228, 96, 4);
            yield return K("兵种", "tsmArmsOfServicesData", "tsmArmsOfServicesEdit", Ui.Grid("05 射程", 200), "Range",
                _ => "200", () => StaticMode.ArmsOfServicesList, Game.ArmsOfServices, 132, 80, 4);
        }
    }

    public static class Record
    {
        /// <summary>
        /// A record's plain values by property name, array elements as Name[i]; links to other
        /// records are left out (their addresses are in).
        /// </summary>
        public static Dictionary<string, object> Values(object record)
        {
            var d = new Dictionary<string, object>();
            foreach (PropertyInfo p in record.GetType().GetProperties())
            {
                Type t = p.PropertyType.IsArray ? p.PropertyType.GetElementType() : p.PropertyType;
                if (!t.IsValueType && t != typeof(string)) continue;
                object v = p.GetValue(record);
                var a = v as Array;
                if (a == null) d[p.Name] = v;
                else for (int i = 0; i < a.Length; i++) d[p.Name + "[" + i + "]"] = a.GetValue(i);
            }
            return d;
        }
    }

    /// <summary>
    /// The main window, shown, with the menu items and the list a user works with.
    /// </summary>
    public class Editor : IDisposable
    {
        public FrmNobu13 Form;

        public Editor() { Ui.Modal(() => { Form = new FrmNobu13(); Form.Show(); }); }

        public virtual void Dispose() { Ui.Run(() => Form.Dispose()); }

        public ListView List { get { return Form.lvwLeft; } }

        public ToolStripMenuItem Item(string name) { return (ToolStripMenuItem)Private.Get(Form, name); }

        /// <summary>
        /// Clicks a menu item that shows no dialog.
        /// </summary>
        public void Click(string name) { Ui.Modal(() => Item(name).PerformClick()); }

        /// <summary>
        /// Reads the game and asserts the editor attached to the game the tests started.
        /// </summary>
        public void Read()
        {
            Click("tsmReadMemory");
            Assert.Equal(Game.Pid, StaticMode.Memory.Handle);
        }

        /// <summary>
        /// Selects exactly the rows with these ids (first column), in list order.
        /// </summary>
        public void Select(params int[] ids)
        {
            Ui.Run(() =>
            {
                foreach (ListViewItem i in List.Items) i.Selected = ids.Contains(int.Parse(i.Text));
            });
        }

        public string Cell(int row, string column)
        {
            string s = null;
            Ui.Run(() => s = List.Items[row].SubItems[List.Columns[column].Index].Text);
            return s;
        }
    }

    /// <summary>
    /// A main window that has read the game.
    /// </summary>
    public class ReadEditor : Editor
    {
        public ReadEditor() { Read(); }
    }

    /// <summary>
    /// A main window that has read a game of its own, for tests that write into the game; the
    /// game is started afresh for the tests after them.
    /// </summary>
    public class FreshGame : Editor
    {
        public FreshGame() : this(null) { }

        /// <summary>
        /// change runs on the new game before the read.
        /// </summary>
        protected FreshGame(Action change)
        {
            Game.Restart();
            change?.Invoke();
            Read();
        }

        public override void Dispose()
        {
            base.Dispose();
            Game.Restart();
        }
    }
}
