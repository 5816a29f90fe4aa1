using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalleNo.Tests
{
    /// <summary>Reaches Main_Form's private members, as the form's own code uses them.</summary>
    static class FormAccess
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(this object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        public static object Call(this object o, string name, params object[] args)
        {
            try { return o.GetType().GetMethod(name, Any).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>A new form as its constructor and LoadForms leave it (Load itself is not raised).</summary>
        public static Main_Form Loaded()
        {
            var form = new Main_Form();
            form.Call("LoadForms");
            return form;
        }

        public static RadioButton Radio(this Main_Form f, string name) => f.Get<RadioButton>(name);

        /// <summary>Mono's own visible flag of a control, which does not depend on the form being shown.</summary>
        public static bool Shown(Control c) => (bool)typeof(Control).GetProperty("VisibleInternal", Any).GetValue(c);

        /// <summary>Runs an action that may open message boxes; answers each with its default button and returns their texts.</summary>
        public static string Boxes(Action action)
        {
            string texts = "";
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    var text = open.GetType().GetField("msgbox_text", Any);
                    if (text == null) continue;
                    texts += text.GetValue(open) + "\n";
                    open.DialogResult = DialogResult.OK;
                    break;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
            return texts;
        }
    }
}
