/*
 * Base for the demo test classes, which reset the static f_shepp flag of ClassMakePhantom through
 * reflection when each test instance is built and again after it is disposed. Run drives one
 * automatic run of a demo and returns only when the run is over.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace _06image.Tests
{
    // デモのテスト用の手助け：毎回、起動直後と同じ Shepp 画像から始める
    public abstract class DemoUI : UI, IDisposable
    {
        protected DemoUI() { FreshPhantom(); }

        void IDisposable.Dispose()
        {
            Dispose();
            // The reset follows the base Dispose, so whatever runs next finds the flag back at
            // true.
            FreshPhantom();
        }

        // ClassMakePhantom は呼ばれるたびに二つの被検体を交互に作る（static）：起動直後の状態に戻す
        static void FreshPhantom()
        {
            typeof(Form1).Assembly.GetType("_06image.ClassMakePhantom")
                .GetField("f_shepp", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
        }

        protected static void Set(Form demo, string name, decimal value)
        {
            ((NumericUpDown)Field(demo, name)).Value = value;
        }

        // 繰り返し回数を設定して「実行」を押し、終わるまで待つ
        protected static void Run(Form demo, int iterations)
        {
            Set(demo, "numericUpDownIteration", iterations);
            Click(demo, "buttonAuto");
            // The null-conditional lookup gives null on forms without a backgroundWorker1, and the
            // wait then depends only on the button.
            BackgroundWorker worker = demo.GetType().GetField("backgroundWorker1", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(demo) as BackgroundWorker;
            Button auto = (Button)Field(demo, "buttonAuto");
            Pump(() => auto.Enabled && (worker == null || !worker.IsBusy), 120000);
            Pump();
        }
    }
}
