/*
 * Checks the main window. The program's entry point must show it and its Close button must end the
 * run. Connecting must either succeed or report a refusal. The dispenser number chosen on the main
 * window must reach the commands sent from the readers window it opens. Rig supplies a connected
 * main window and a reply source, while the refused case builds its own window against a port that
 * nothing listens on.
 */
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace CyriRio.Tests
{
    public class MainTests
    {
        [Fact]
        public void Start_opens_the_main_window_and_its_Close_button_ends_the_program()
        {
            Form main = null;
            // Invokes the assembly's entry point directly, and the handler presses Close on the
            // window it shows so the run ends.
            Ui.Run(() => typeof(frmMain).Assembly.EntryPoint.Invoke(null, null), f => { main = f; Ui.Press(f, "bt_Close"); });
            Assert.IsType<frmMain>(main);
        }

        [Fact]
        public void Connect_opens_the_socket_and_a_Readers_command_shows_its_reply()
        {
            using (var rig = new Rig())
            {
                // Once connected, the button reads Connected and is disabled.
                Assert.Equal("Connected", Ui.Get<Button>(rig.Main, "bt_Connect").Text);
                Assert.False(Ui.Get<Button>(rig.Main, "bt_Connect").Enabled);
                rig.Pcc.Reply = Pcc.Ack("Done");
                Ui.Click(rig.Readers, "btClearKeyQue");
                // The frame is STX, the command and ETX, followed by the check character computed
                // over STX through ETX.
                Assert.Equal(new[] { "\x02XC\x03" + Pcc.Check("\x02XC\x03") }, rig.Pcc.Frames);
                Assert.Equal("Done", rig.Last);
            }
        }

        [Fact]
        public void A_refused_connection_shows_its_message()
        {
            // Binding to port 0 picks a free port, and stopping the listener leaves nothing on it,
            // so the connect is refused.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            using (var main = new frmMain())
            {
                Ui.Type(main, "txtPort", port.ToString());
                Assert.Contains("refused", Assert.Single(Ui.Click(main, "bt_Connect")), System.StringComparison.OrdinalIgnoreCase);
                // After a refusal the Connect button is enabled again.
                Assert.True(Ui.Get<Button>(main, "bt_Connect").Enabled);
            }
        }

        [Fact]
        public void Dispenser_Actions_opens_Readers_for_the_number_typed()
        {
            using (var rig = new Rig())
            {
                // Dispenser 7 appears as 07 in the readers command.
                Ui.Get<NumericUpDown>(rig.Main, "nudDispenser").Value = 7;
                // The first handler gets the dispenser window, which opens Readers. The second
                // handler gets that Readers window.
                Ui.Click(rig.Main, "bt_DispenserActions",
                    d => { Ui.Press(d, "bt_Readers"); Ui.Press(d, "bt_Close"); },
                    r => { Assert.IsType<FrmReaders>(r); Ui.Press(r, "bt_SKClear"); Ui.Press(r, "bt_Close"); });
                Assert.Equal(new[] { "*K07C" }, rig.Pcc.Commands);
            }
        }
    }
}
