using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NewDiagTool;
using Xunit;
using static ProfileFormTests;

public class SetupFormTests
{
    /// <summary>Answers the file dialog or message box that shows a button named so, as a user does.</summary>
    /// <remarks>Only modal dialogs are asked: a window that an earlier test closed may still be listed while its thread, which would answer the question, has ended.</remarks>
    internal static void Answer(string button, string file = null)
    {
        Button b = null;
        Until(() => (b = Application.OpenForms.Cast<Form>().ToArray().Where(f => f.Modal).Select(f =>
            Ask(f, () => f.Visible ? f.Controls.OfType<Button>().FirstOrDefault(c => c.Text == button && c.Visible) : null)).FirstOrDefault(c => c != null)) != null, button);
        Form dialog = b.FindForm();
        dialog.Invoke(new MethodInvoker(() =>
        {
            if (file != null)
                dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text.Length == 0).Text = file;
            b.PerformClick();
        }));
        Until(() => Gone(dialog), button + " closed");
    }

    /// <summary>What the form answers on its own thread, or null once it is disposed or gives no answer.</summary>
    static T Ask<T>(Form f, Func<T> question) where T : class
    {
        try
        {
            return f.IsDisposed ? null : On(f, question);
        }
        catch (Exception e) when (e is InvalidOperationException || e is TimeoutException)
        {
            return null;
        }
    }

    /// <summary>A dialog is gone once its window is, whether or not Mono has disposed it yet, or once it gives no answer.</summary>
    internal static bool Gone(Form f) => Ask(f, () => f.Visible ? f : null) == null;

    [Fact]
    public void ImportedSettingsStandAfterTheFormCloses()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
        Registry registry = new Registry();
        registry.set_registry(Registry._reg_show_offline_printer, 1);
        SetupForm form = Open(() => new SetupForm(English(), ref registry));
        Button export = (Button)Field(form, "Button_Export"), import = (Button)Field(form, "Button_Import");
        form.BeginInvoke(new MethodInvoker(export.PerformClick));
        Answer("Save", file);
        Answer("OK");

        form.Invoke(new MethodInvoker(() => ((ComboBox)Field(form, "Combo_show_offline")).SelectedIndex = 0));
        form.BeginInvoke(new MethodInvoker(import.PerformClick));
        Answer("Open", file);
        Answer("Yes");
        Answer("OK");
        Until(() => form.IsDisposed, "Setup closed");
        Assert.Equal("1", registry.get_registry(Registry._reg_show_offline_printer));
        File.Delete(file);
    }
}
