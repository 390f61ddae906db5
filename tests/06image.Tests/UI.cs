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

        protected UI()
        {
            form1 = new Form1();
            form1.Show();
            Pump();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close();
            form1.Dispose();
            Pump();
        }

        // メッセージを処理する（条件が成り立つまで、最長 ms ミリ秒）
        protected static void Pump(Func<bool> until = null, int ms = 200)
        {
            Stopwatch sw = Stopwatch.StartNew();
            do Application.DoEvents(); while ((until == null || !until()) && sw.ElapsedMilliseconds < ms);
        }

        // Demo メニューからデモを開く（デモの Shown が画像を作るまで待つ）
        protected T Open<T>(ToolStripMenuItem item) where T : Form
        {
            item.PerformClick();
            Pump(() => form1.imf != null, 5000);
            Pump();
            return Application.OpenForms.OfType<T>().Single();
        }

        // ShowDialog の間に、ダイアログが出たら（ready が成り立ったら）act を一度だけ行うタイマー
        protected static void WhenShown<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null || (ready != null && !ready(dialog))) return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        protected static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        // 名前でボタンを押す
        protected static void Click(Form form, string name)
        {
            object c = Field(form, name);
            if (c is Button) ((Button)c).PerformClick();
            else ((ToolStripItem)c).PerformClick();
            Pump();
        }

        protected static double Rmse(double[] a, double[] b)
        {
            double s = 0;
            for (int i = 0; i < a.Length; i++) s += (a[i] - b[i]) * (a[i] - b[i]);
            return Math.Sqrt(s / a.Length);
        }
    }
}
