using System;
using System.Reflection;
using System.Windows.Forms;

/// <summary>Drives the program's forms as a user would: fields and handlers reached by reflection.</summary>
internal static class FormDriver
{
    private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    internal static T Field<T>(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, All);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    internal static object Call(object owner, string name, params object[] args)
    {
        for (Type t = owner as Type ?? owner.GetType(); t != null; t = t.BaseType)
        {
            MethodInfo m = t.GetMethod(name, All, null, Array.ConvertAll(args, a => a == null ? typeof(object) : a.GetType()), null) ?? t.GetMethod(name, All);
            if (m != null)
            {
                try { return m.Invoke(owner is Type ? null : owner, args); }
                catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            }
        }
        throw new MissingMethodException((owner as Type ?? owner.GetType()).Name, name);
    }

    /// <summary>Clicks a handler: calls it with the sender and empty event arguments.</summary>
    internal static void Click(object form, string handler)
    {
        Call(form, handler, form, EventArgs.Empty);
    }

    /// <summary>Runs the action once the modal form is shown, from inside its ShowDialog.</summary>
    internal static void WhenShown(Form form, Action<Form> action)
    {
        form.Shown += (s, e) => action(form);
    }

    /// <summary>Acts on the first visible form that matches, once it is shown (a modal dialog the code under test opens), then closes it if still open.</summary>
    internal static void OnModal(Func<Form, bool> match, Action<Form> act)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                if (!f.Visible || !match(f)) continue;
                timer.Stop();
                act(f);
                if (f.Visible) f.Close();
                return;
            }
        };
        timer.Start();
    }
}
