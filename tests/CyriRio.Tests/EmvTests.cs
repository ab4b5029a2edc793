/*
 * Drives the EMV window and its app-data window through their buttons against a scripted reply
 * source, and checks both the command text each button sends and the text each reply is turned
 * into. Each test runs inside Rig.With, sets r.Pcc.Reply before the click that uses it, and reads
 * r.Pcc.Commands afterwards. Fields splits the app-data and public-key commands back into their
 * lettered fields so they can be compared one by one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CyriRio.Tests
{
    public class EmvTests
    {
        /// <summary>
        /// Builds a new EMV window on every call, tied to the rig's main and readers windows, so
        /// tests that click twice keep one instance and send both clicks to the same form.
        /// </summary>
        static FrmEMV Emv(Rig r) => new FrmEMV(1, r.Main, r.Readers);

        /// <summary>
        /// The app-data window gets its own new EMV window as parent, so it shares nothing with an
        /// earlier Emv call.
        /// </summary>
        static FrmEMVAppData AppData(Rig r) => new FrmEMVAppData(1, r.Main, Emv(r));

        /// <summary>Splits tag-length-value fields: a letter, the length in two digits (three for V), the value.</summary>
        static List<string> Fields(string s)
        {
            // An empty string gives an empty list. A length that is not a number makes int.Parse
            // throw, and a length that runs past the end makes Substring throw.
            var fields = new List<string>();
            for (int i = 0; i < s.Length;)
            {
                // Example: "A10A000000003" has the letter A and the two length digits 10, so the
                // field is A=A000000003 and i moves 1 + 2 + 10 = 13 places. A V field reads three
                // length digits instead.
                int digits = s[i] == 'V' ? 3 : 2, length = int.Parse(s.Substring(i + 1, digits));
                fields.Add(s[i] + "=" + s.Substring(i + 1 + digits, length));
                i += 1 + digits + length;
            }
            return fields;
        }

        [Fact]
        public void Get_App_Selected_splits_the_tags_one_by_one_or_shows_NAK() => Rig.With(r =>
        {
            // The four tags together are 18 + 18 + 10 + 8 = 54 characters, which is the EMV length
            // the reply announces.
            string[] tags = { "4F07A0000000031010", "9F0206000000001000", "5F2A020840", "8A023030" };
            // The expected text reads this reply as terminal 01, then the ATR length 08 in two
            // digits and the 8-character ATR 3B6E0000, then the tag length 0054 in four digits and
            // the tags.
            r.Pcc.Reply = Pcc.Ack("01083B6E00000054" + string.Concat(tags));
            var emv = Emv(r);
            Assert.EndsWith("\n\nTerminal ID: 1\nAtrData (8): 3B6E0000\nEMV Tags (54): " + string.Concat(tags) + "\n\nSorted Tags:\n" + string.Join("\n", tags),
                Assert.Single(Ui.Click(emv, "bt_GetAppSelected")));
            // A NAK reply is shown as [NAK] instead of decoded fields.
            r.Pcc.Reply = "\x15";
            Assert.Equal("[NAK]", Assert.Single(Ui.Click(emv, "bt_GetAppSelected")));
            // This is asserted before the third click, so only the two earlier requests are
            // counted.
            Assert.Equal(new[] { "*MAR", "*MAR" }, r.Pcc.Commands);
            r.Pcc.Reply = "\x06";
            // A bare ACK with no data frame cannot be decoded and is reported as an error.
            Assert.StartsWith("Get App Selected Error: ", Assert.Single(Ui.Click(emv, "bt_GetAppSelected")));
        });

        [Fact]
        public void Get_Online_Approval_Request() => Rig.With(r =>
        {
            // Same layout as Get App Selected, with terminal 02, ATR length 04, ATR 3B00, tag
            // length 0016, then 16 characters holding two tags.
            r.Pcc.Reply = Pcc.Ack("02043B0000168A0230309502FFFF");
            Assert.EndsWith("\n\nTerminal ID: 2\nAtrData (4): 3B00\nEMV Tags (16): 8A0230309502FFFF\n\nSorted Tags:\n8A023030\n9502FFFF",
                Assert.Single(Ui.Click(Emv(r), "bt_GetOAR")));
            Assert.Equal(new[] { "*MOR" }, r.Pcc.Commands);
        });

        [Fact]
        public void Get_Transaction_Result_shows_approval_fail_reason_and_PIN_asked() => Rig.With(r =>
        {
            // After terminal 01 come three one-character fields, Y, 2 and 1, read as approval,
            // fail reason and PIN asked. The ATR and tags follow in the same layout as the other
            // EMV replies.
            r.Pcc.Reply = Pcc.Ack("01Y21043B0000088A023030");
            Assert.EndsWith("\n\nTerminal ID: 1\nApproval: Y\nFailReason: 2\nAskedForPIN: 1\nAtrData (4): 3B00\nEMV Tags (8): 8A023030\n\nSorted Tags:\n8A023030",
                Assert.Single(Ui.Click(Emv(r), "bt_GetTransResult")));
            Assert.Equal(new[] { "*MTR" }, r.Pcc.Commands);
            // A reply that stops after the fail reason is too short and yields an error message.
            r.Pcc.Reply = Pcc.Ack("01Y2");
            Assert.StartsWith("Get Transaction Result Error: ", Assert.Single(Ui.Click(Emv(r), "bt_GetTransResult")));
        });

        [Fact]
        public void The_three_Clear_buttons_and_Last_Response_naming_ACK_and_NAK() => Rig.With(r =>
        {
            var emv = Emv(r);
            r.Sends(emv, new[] { "bt_ClearAppSelected", "bt_ClearOAR", "bt_ClearTransResult" }, "*MAC", "*MOC", "*MTC");
            // In this window, Last Response names a plain acknowledgement as [ACK] rather than
            // showing its bytes.
            Assert.Equal("[ACK]", r.Last);
            r.Pcc.Reply = "\x15";
            Ui.Click(emv, "bt_ClearAppSelected");
            Assert.Equal("[NAK]", r.Last);
        });

        [Fact]
        public void Continue_Transaction() => Rig.With(r => r.Sends(Emv(r), new[] { "bt_ContinueTransaction" }, "*MN01"));

        [Fact]
        public void Complete_Transaction_sends_the_default_typed_or_no_tags() => Rig.With(r =>
        {
            var emv = Emv(r);
            // Yes with the input left as it is sends the default tags 8A023030, and the length
            // field 0008 counts their characters.
            Ui.Click(emv, "bt_CompleteTransaction", Ui.Answer(DialogResult.Yes), Ui.Fill());
            // Typed tags are upper-cased before sending, and their 14 characters give the length
            // 0014.
            Ui.Click(emv, "bt_CompleteTransaction", Ui.Answer(DialogResult.Yes), Ui.Fill("txtInput", "9f3704aabbccdd"));
            // No sends no tags, so the length is 0000.
            Ui.Click(emv, "bt_CompleteTransaction", Ui.Answer(DialogResult.No));
            Assert.Equal(new[] { "*MM0100088A023030", "*MM0100149F3704AABBCCDD", "*MM010000" }, r.Pcc.Commands);
        });

        [Fact]
        public void Get_Status_decodes_five_bytes() => Rig.With(r =>
        {
            var emv = Emv(r);
            string[] trues = { "Barcode Que Full", "Card Que Empty", "Key Config Que Empty", "Display Que Full", "Packet In Full", "Packet In Empty",
                "EMV Application Selected Que Full", "EMV Online Approval Request Que Empty", "PIN Entry Que Full", "APDU Que Full", "PIN Block Que Empty" };
            // Five status bytes are turned into the eleven flags listed above, and only the flags
            // that come out true are compared.
            r.Pcc.Reply = Pcc.Ack("aRLdi");
            Assert.Equal(trues, Ui.Trues(Assert.Single(Ui.Click(emv, "btExtStatus"))));
            // This reply is built by hand with ETX and no check character, and it must decode the
            // same as the framed reply above.
            r.Pcc.Reply = "\x06\x02" + "aRLdi\x03";
            Assert.Equal(trues, Ui.Trues(Assert.Single(Ui.Click(emv, "btExtStatus"))));
            Assert.Equal(new[] { "*Y", "*Y" }, r.Pcc.Commands);
            r.Pcc.Reply = Pcc.Ack("aaaaw");
            // Guards the premise that the character at index 8, after the payload and ETX, is NUL,
            // so a zero check character is covered.
            Assert.Equal('\0', r.Pcc.Reply[8]);
            // The shown text starts with the raw five status bytes on their own line.
            Assert.StartsWith("aaaaw\n", Assert.Single(Ui.Click(emv, "btExtStatus")));
            r.Pcc.Reply = Pcc.Ack("aRLd");
            // Four bytes are one short of the five this status needs, so nothing is shown.
            Assert.Empty(Ui.Click(emv, "btExtStatus"));
        });

        /// <summary>
        /// Follows the readers' Secure Prompt layout, with echo e, timeout 044, minimum 01 and
        /// maximum 06.
        /// </summary>
        [Fact]
        public void Prompt_for_PIN() => Rig.With(r => r.Sends(Emv(r), new[] { "bt_PromptPIN" }, "S01Seds0440106"));

        [Fact]
        public void Get_PIN_Entry_reads_hex_lengths_of_PIN_block_and_KSN() => Rig.With(r =>
        {
            // The two lengths are hex: 10 gives 16 PIN-block characters and 14 gives 20 KSN
            // characters. The 1 after the device ID reads as Cancelled: true.
            r.Pcc.Reply = Pcc.Ack("011" + "10" + "0123456789ABCDEF" + "14" + "FFFF9876543210E00001");
            Assert.Equal("\tPIN Entry\nDevice ID: 01\nCancelled: true\nPIN Block (16): 0123456789ABCDEF\nKSN (20): FFFF9876543210E00001\n",
                Assert.Single(Ui.Click(Emv(r), "bt_GetPINEntry")));
            Assert.Equal(new[] { "*PR" }, r.Pcc.Commands);
        });

        [Fact]
        public void Clear_PIN_Entry() => Rig.With(r => r.Sends(Emv(r), new[] { "bt_ClearPINEntry" }, "*PC"));

        [Fact]
        public void App_data_commands_opens_its_window_and_its_Close_button_closes_it() => Rig.With(r =>
        {
            Form appData = null;
            // The handler receives the window the click opens and closes it through that window's
            // own button.
            Ui.Click(Emv(r), "bt_appdatacmds", f => { appData = f; Ui.Press(f, "bt_Close"); });
            Assert.IsType<FrmEMVAppData>(appData);
            // Closing hides the window, and only its visibility is checked.
            Assert.False(appData.Visible);
        });

        [Fact]
        public void Send_App_Data_sends_fields_A_to_N_and_P_and_shows_ACK_or_NAK() => Rig.With(r =>
        {
            var appData = AppData(r);
            Assert.Equal("ACK", Assert.Single(Ui.Click(appData, "bt_SendAppData")));
            r.Pcc.Reply = "\x15";
            Assert.Equal("NAK", Assert.Single(Ui.Click(appData, "bt_SendAppData")));
            string command = r.Pcc.Commands[0];
            Assert.StartsWith("*RA01", command);
            // Fields A to N are followed directly by P, and no O field is sent.
            Assert.Equal(new[] { "A=A000000003", "B=VISA CREDIT", "C=1010", "D=84", "E=D84000A800", "F=0010000000", "G=D84004F800", "H=9F3704",
                "I=9F02065F2A029A039C0195059F3704", "J=01", "K=0", "L=0", "M=99", "N=99", "P=N" }, Fields(command.Substring(5)));
        });

        [Fact]
        public void Send_Public_Key_sends_fields_A_and_Q_to_V_and_shows_ACK_or_NAK() => Rig.With(r =>
        {
            var appData = AppData(r);
            Assert.Equal("ACK", Assert.Single(Ui.Click(appData, "bt_SendPubKey")));
            r.Pcc.Reply = "\x15";
            Assert.Equal("NAK", Assert.Single(Ui.Click(appData, "bt_SendPubKey")));
            string command = r.Pcc.Commands[0];
            Assert.StartsWith("*RB01", command);
            List<string> fields = Fields(command.Substring(5));
            // Only the field letters and their order are compared here, while the long V value is
            // checked by its length.
            Assert.Equal("AQRSTUV", string.Concat(fields.Select(f => f[0])));
            Assert.Equal(new[] { "A=A000000003", "Q=01", "R=03", "S=01", "T=01", "U=D34A6A776011C7E7CE3AEC5F03AD2F8CFC5503CC" }, fields.Take(6));
            // The field is "V=" plus a 256-character value, which needs three length digits.
            Assert.Equal(2 + 256, fields[6].Length);
        });

        [Fact]
        public void App_data_Get_Status_shows_the_counts_and_flags() => Rig.With(r =>
        {
            // This reply reads as 03 and 02 for the two terminal counts, then 1, 0 and 1 for the
            // three flags.
            r.Pcc.Reply = Pcc.Ack("0302101");
            Assert.Equal("Status Response:\n\nTerminals Sending App Data: 3\nTerminals Sending Pub Keys: 2\nIs Loading: true\nIs Saving: false\nDid get new data: true",
                Assert.Single(Ui.Click(AppData(r), "bt_Status")));
            Assert.Equal(new[] { "*RS" }, r.Pcc.Commands);
            // A bare ACK still produces a single message rather than nothing.
            r.Pcc.Reply = "\x06";
            Assert.Single(Ui.Click(AppData(r), "bt_Status"));
        });

        [Fact]
        public void Clear_Public_Keys_and_Clear_App_Data() => Rig.With(r =>
        {
            var appData = AppData(r);
            Assert.Equal("ACK", Assert.Single(Ui.Click(appData, "bt_ClearPubKey")));
            Assert.Equal("ACK", Assert.Single(Ui.Click(appData, "bt_ClearAppData")));
            Assert.Equal(new[] { "*RC", "*RD" }, r.Pcc.Commands);
        });

        [Fact]
        public void Signal_Finish_Save() => Rig.With(r =>
        {
            // Like the other app-data commands, the reply is reported as the word ACK without
            // brackets, unlike the EMV window's [ACK].
            Assert.Equal("ACK", Assert.Single(Ui.Click(AppData(r), "bt_Finish")));
            Assert.Equal(new[] { "*RF" }, r.Pcc.Commands);
        });
    }
}
