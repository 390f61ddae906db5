/*
 * Base class for the GUI tests, running Windows Forms in-process and driving windows by private
 * field name through reflection. It creates and shows one Form1 per test and closes every open
 * form in Dispose. Pump keeps the message loop turning between steps so that handlers, timers and
 * dialog polls can run; Click, Open and SetValue all depend on it. Parallel test runs are turned
 * off for the assembly because tests share process-wide state such as Application.OpenForms and
 * the clipboard.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _06image.Tests
{
    // 利用者と同じ操作で画面を動かすための手助け
    public abstract class UI : IDisposable
    {
        protected readonly Form1 form1;

        /// <summary>
        /// xUnit constructs a new instance for each test, so every test starts with its own Form1.
        /// </summary>
        protected UI()
        {
            form1 = new Form1();
            form1.Show();
            Pump();
        }

        public void Dispose()
        {
            // The forms are copied to a list because closing a form removes it from OpenForms. The
            // list is reversed so the most recently opened forms close first.
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close();
            form1.Dispose();
            Pump();
        }

        // メッセージを処理する（条件が成り立つまで、最長 ms ミリ秒）
        protected static void Pump(Func<bool> until = null, int ms = 200)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // DoEvents always runs at least once. With no condition the loop spins until ms is
            // used up, so a plain Pump() takes 200 ms.
            do Application.DoEvents(); while ((until == null || !until()) && sw.ElapsedMilliseconds < ms);
        }

        // Demo メニューからデモを開く（デモの Shown が画像を作るまで待つ）
        protected T Open<T>(ToolStripMenuItem item) where T : Form
        {
            item.PerformClick();
            Pump(() => form1.imf != null, 5000);
            Pump();
            // Single throws unless exactly one form of type T is open. The wait above gives up
            // after 5 s even if imf is still null.
            return Application.OpenForms.OfType<T>().Single();
        }

        // ShowDialog の間に、ダイアログが出たら（ready が成り立ったら）act を一度だけ行うタイマー
        protected static void WhenShown<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (ready == null || ready(f)));
                if (dialog == null) return;
                // The timer is disposed before act runs, so it cannot fire again while act is
                // working, for example while a dialog button is closing the dialog.
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        // ファイルを開いたときと同じく、n×n の画像を表示画像にする
        protected void SetImage(int n, Func<int, int, double> f)
        {
            form1.n0 = 0;
            form1.nx = form1.ny = n;
            form1.fileLen = n * n * 4;
            form1.imf = new double[n * n];
            for (int j = 0; j < n; j++)
                for (int i = 0; i < n; i++) form1.imf[j * n + i] = f(i - n / 2, j - n / 2);
            // The reset handler is called with a null sender and null args, as the menu would run
            // it.
            form1.menuItemEReset_Click(null, null);
        }

        // 16×16 の円板の画像を表示して、Demo メニューの項目 item からデモを開く
        protected Form OpenDemo(string item)
        {
            SetImage(16, (x, y) => Disks(x, y, 16));
            ((ToolStripMenuItem)Field(form1, item)).PerformClick();
            Pump();
            // Single throws unless exactly one window other than form1 is open.
            return Application.OpenForms.Cast<Form>().Single(f => f != form1);
        }

        // OpenDemo で開き、投影数を 16 にする
        protected Form Demo(string item)
        {
            Form demo = OpenDemo(item);
            ((NumericUpDown)Field(demo, "numericUpDownProjection")).Value = 16;
            return demo;
        }

        // 円板二つの模型
        protected static double Disks(int x, int y, int n)
        {
            // Integer arithmetic gives a large centred disk with squared radius below 9n²/64, plus
            // a small disk with squared radius below n²/64 centred at (n/8, 0). The disks overlap,
            // so overlapping pixels get 2. For n=16 the bounds are 36 and 4.
            return (x * x + y * y < n * n * 9 / 64 ? 1 : 0) + ((x - n / 8) * (x - n / 8) + y * y < n * n / 64 ? 1 : 0);
        }

        // ノイズの追加を押し、雑音の画面が出たら、ガウス雑音を既定の強さで加える
        protected static void AddGaussNoise(Form demo)
        {
            // The poll is set up before the click because the click blocks while the dialog is
            // open. ready waits until the dialog's aave field is nonzero.
            WhenShown<Form390addnoise>(d => ((Button)Field(d, "buttonOKGauss")).PerformClick(), d => (double)Field(d, "aave") != 0);
            Click(demo, "toolStripAddNoise");
        }

        protected static object Field(object o, string name)
        {
            // Looks up public or non-public instance fields by name. An unknown name makes
            // GetField return null, and then GetValue throws.
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        // 名前でボタン（や絵）を押す
        protected static void Click(Form form, string name)
        {
            object c = Field(form, name);
            // Buttons use PerformClick, and other controls such as picture boxes have their
            // protected OnClick invoked by reflection. Anything else must be a ToolStripItem, or
            // the cast throws.
            if (c is Button) ((Button)c).PerformClick();
            else if (c is Control) typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
            else ((ToolStripItem)c).PerformClick();
            Pump();
        }

        protected static double Rmse(double[] a, double[] b)
        {
            double s = 0;
            for (int i = 0; i < a.Length; i++) s += (a[i] - b[i]) * (a[i] - b[i]);
            // An empty a gives 0/0, which is NaN. b must be at least as long as a.
            return Math.Sqrt(s / a.Length);
        }
    }
}
