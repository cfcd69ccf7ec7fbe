using System;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Reaches the windows' own controls and handlers, as a user's clicks would.</summary>
    public static class Ui
    {
        const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T get<T>(object o, string field) { return (T)o.GetType().GetField(field, all).GetValue(o); }

        public static void type(object form, string field, string text) { get<Control>(form, field).Text = text; }

        public static void click(object o, string handler, EventArgs e = null)
        {
            o.GetType().GetMethod(handler, all).Invoke(o, new object[] { o, e ?? EventArgs.Empty });
        }

        /// <summary>Acts on the next dialog of that class once it is shown.</summary>
        public static void onDialog(string className, Action<Form> act)
        {
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == className && f.Visible) { t.Stop(); act(f); return; }
            };
            t.Start();
        }
    }
}
