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
                catch (TargetInvocationException e) { throw e.InnerException; }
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
}
