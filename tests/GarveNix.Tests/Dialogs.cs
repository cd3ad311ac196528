using System;
using System.Linq;
using System.Windows.Forms;

namespace GarveNix.Tests;

/// <summary>
/// Answers the dialogs a call shows, as a user would, from a Windows Forms timer.
/// </summary>
internal static class Dialogs
{
    /// <summary>Runs the call, answering each form it opens; gives how many were answered.</summary>
    public static int Answer(Action call, Action<Form> answer = null)
    {
        var answered = 0;
        using var timer = new Timer { Interval = 100 };
        timer.Tick += (_, _) =>
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                answered++;
                (answer ?? (dialog => dialog.Close()))(form);
            }
        };
        timer.Start();
        call();
        return answered;
    }
}
