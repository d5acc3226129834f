/*
 * Drives the login window inside its real message loop to check its layout, input rules, cancel
 * button, dragging, and how closing the main window ends the program. RunLogin gives each test a
 * fresh STA thread that runs the form as Program does. MessageOf reads and closes a message box
 * while it is open, and Raise and PressEnter call protected event methods directly. Tests run one
 * at a time because they share Application state and the cursor.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace client.tests
{
    public class LoginTests
    {
        // Runs the login window as Program does, on a UI thread of its own; step runs once it is shown.
        internal static void RunLogin(Action<login> step)
        {
            Exception error = null;
            var ui = new Thread(() =>
            {
                var form = new login();
                // BeginInvoke defers step until the Shown handlers have returned and the loop is
                // idle.
                form.Shown += (s, e) => form.BeginInvoke(new Action(() =>
                {
                    try { step(form); }
                    catch (Exception x) { error = x; }
                    // Runs even when step throws, so the loop always ends and Join can return.
                    Application.Exit();
                }));
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(60000), "the login window did not end");
            // Rethrows on the test thread and keeps the original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Does act and returns the text of the message box that it shows, closing that box.
        internal static string MessageOf(Action act)
        {
            string text = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            // Ticks on the UI thread while act is blocked inside the message box's own modal loop,
            // which keeps dispatching timer messages.
            timer.Tick += (s, e) =>
            {
                // The box is found by its form type name, and its text is read from a private
                // field, so both names must match the Windows Forms implementation in use.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();
            // If act shows no box, no tick finds one and text stays null.
            act();
            timer.Dispose();
            return text;
        }

        internal static void Raise(Control control, string onEvent, EventArgs e)
        {
            // Calls the protected On method by reflection, which raises the event with the given
            // arguments as real input would.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        internal static void PressEnter(Control control)
        {
            // '\r' is the character that Enter produces in KeyPress.
            Raise(control, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        internal static bool MainWindowOpen()
        {
            return Application.OpenForms.OfType<frmMain>().Any();
        }

        [Fact]
        public void OpensCentredBorderlessWithUserNameFocused()
        {
            RunLogin(form =>
            {
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal("短信通", form.Text);
                Rectangle screen = Screen.FromControl(form).WorkingArea;
                // The centre may be off by one pixel because halving an odd size truncates; for
                // example, 301 / 2 is 150.
                Assert.InRange(form.Left + form.Width / 2 - (screen.Left + screen.Width / 2), -1, 1);
                Assert.InRange(form.Top + form.Height / 2 - (screen.Top + screen.Height / 2), -1, 1);
                Assert.True(form.Controls["kfgldl"].Focused);
            });
        }

        [Fact]
        public void LoginRefusesAnEmptyUserNameOrPassword()
        {
            RunLogin(form =>
            {
                Control user = form.Controls["kfgldl"], password = form.Controls["kfglmm"];
                var button = (Button)form.Controls["buttonX11"];
                password.Text = "secret";
                password.Focus();
                Assert.Equal("用户名不能为空", MessageOf(button.PerformClick));
                Assert.True(user.Focused);
                user.Text = "张三";
                password.Text = "";
                Assert.Equal("密码不能为空", MessageOf(button.PerformClick));
                Assert.True(password.Focused);
                Assert.False(MainWindowOpen());
            });
        }

        [Fact]
        public void EnterInUserNameMovesToPasswordOrRefusesEmpty()
        {
            RunLogin(form =>
            {
                Control user = form.Controls["kfgldl"];
                // Enter on an empty user name is expected to refuse it, as the login button does.
                Assert.Equal("用户名不能为空", MessageOf(() => PressEnter(user)));
                user.Text = "张三";
                PressEnter(user);
                Assert.True(form.Controls["kfglmm"].Focused);
            });
        }

        [Fact]
        public void CancelEndsTheProgram()
        {
            RunLogin(form =>
            {
                ((Button)form.Controls["buttonX1"]).PerformClick();
                // An empty OpenForms means every window was closed, not just this one.
                Assert.Empty(Application.OpenForms);
            });
        }

        [Fact]
        public void DraggingWithTheLeftButtonMovesTheWindow()
        {
            RunLogin(form =>
            {
                var press = new MouseEventArgs(MouseButtons.Left, 1, 50, 50, 0);
                // Every call gets the same event arguments, so any movement has to come from the
                // real cursor position, which is why the cursor itself is moved.
                Cursor.Position = new Point(form.Left + 50, form.Top + 50);
                Raise(form, "OnMouseDown", press);
                Raise(form, "OnMouseMove", press);
                // Start is read after the first move, so any shift that move made does not count.
                Point start = form.Location;
                Cursor.Position = new Point(Cursor.Position.X + 30, Cursor.Position.Y + 20);
                Raise(form, "OnMouseMove", press);
                Assert.Equal(new Point(start.X + 30, start.Y + 20), form.Location);
                Raise(form, "OnMouseUp", press);
                Cursor.Position = new Point(Cursor.Position.X + 30, Cursor.Position.Y + 20);
                Raise(form, "OnMouseMove", press);
                Assert.Equal(new Point(start.X + 30, start.Y + 20), form.Location);
            });
        }

        [Fact]
        public void ClosingTheMainWindowEndsTheProgram()
        {
            RunLogin(form =>
            {
                var main = new frmMain();
                main.Show();
                // Mirrors a successful login: the main window is shown and the login window is
                // hidden, not closed.
                form.Hide();
                main.Close();
                Assert.Empty(Application.OpenForms);
            });
        }
    }
}
