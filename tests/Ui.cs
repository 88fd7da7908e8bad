using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Reaches the forms' controls and handlers as the running program does: by walking the
/// control tree, by calling the handlers that the designer wires, and by answering the windows
/// they open.
/// </summary>
internal static class Ui
{
    public static IEnumerable<Control> AllControls(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control grandChild in AllControls(child))
            {
                yield return grandChild;
            }
        }
    }

    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    public static void SetField(object owner, string name, object value)
    {
        owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
    }

    public static object Call(object owner, string name, params object[] args)
    {
        MethodInfo method = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        try
        {
            return method.Invoke(owner, args);
        }
        catch (TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            throw;
        }
    }

    /// <summary>
    /// Acts as the user on each open form of type T (that matches) once it shows, until disposed:
    /// at the tick after the one it is first seen at, when it is on screen (Mono waits forever to
    /// take a window off the screen that is not yet on it).
    /// </summary>
    public static System.Windows.Forms.Timer Answer<T>(Action<T> user, Func<T, bool> match = null) where T : Form
    {
        HashSet<Form> seen = new HashSet<Form>();
        HashSet<Form> answered = new HashSet<Form>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (T form in Application.OpenForms.OfType<T>().Where(f => f.Visible && (match == null || match(f)) && !seen.Add(f) && answered.Add(f)).ToList())
            {
                user(form);
            }
        };
        timer.Start();
        return timer;
    }

    /// <summary>
    /// Closes each message box as a user does once it is on screen, keeping its text in shown when given.
    /// </summary>
    public static System.Windows.Forms.Timer AnswerMessageBoxes(List<string> shown = null)
    {
        return Answer<Form>(box =>
        {
            shown?.Add(Field<string>(box, "msgbox_text"));
            box.BeginInvoke(new MethodInvoker(box.Close));
        }, f => f.GetType().Name == "MessageBoxForm");
    }
}
