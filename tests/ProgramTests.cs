/*
 * Tests the program's exit codes by calling its non-public static Main through reflection. The
 * license test depends on the wizard running a message loop: an Application.Idle handler records
 * the first open form's title and then closes that form, which lets Application.Run return.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ProgramTests {

    /// <summary>
    /// Runs the program's own Main as it is started, with the given arguments.
    /// </summary>
    private static int Main(params string[] args) {
        MethodInfo main = Assembly.Load("SetITHitWebDAVServerLicense")
            .GetType("SetITHitWebDAVServerLicense.Program")
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
        return (int)main.Invoke(null, new object[] { args });
    }

    [Fact]
    public void LicenseOpensTheWizardAndExitsZeroWhenItIsClosed() {
        string title = null;
        EventHandler closeWizard = null;
        closeWizard = (sender, e) => {
            // Detaches itself first so the handler runs once, not on every later idle event.
            Application.Idle -= closeWizard;
            title = Application.OpenForms[0].Text;
            Application.OpenForms[0].Close();
        };
        Application.Idle += closeWizard;
        Assert.Equal(0, Main("license"));
        Assert.Equal("License Registration", title);
    }

    [Fact]
    public void CommandLineIsChecked() {
        Assert.Equal(1, Main());
        Assert.Equal(0, Main("other"));
    }
}
