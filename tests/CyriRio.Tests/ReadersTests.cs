/*
 * Clicks each button of the readers window and checks the command text it sends, and for queries
 * how the reply is decoded into the shown text. Replies are scripted through r.Pcc.Reply before
 * each click, and commands are read back from r.Pcc.Commands, with r.Pcc.Frames holding the exact
 * bytes sent. The last tests pin down the framing rules: a reply must end in ETX, and any check
 * character after it must match. A reply that breaks either rule is treated as empty.
 */
using System.Windows.Forms;
using Xunit;

namespace CyriRio.Tests
{
    public class ReadersTests
    {
        [Fact]
        public void Soft_Key_Data_sends_four_keys() => Rig.With(r =>
            r.Sends(r.Readers, new[] { "bt_SKData" }, "*K01S3Test3", "*K01S4Test4", "*K01S7Test7", "*K01S8Test8"));

        [Fact]
        public void Soft_Key_Clear_Enable_and_Disable() => Rig.With(r =>
            r.Sends(r.Readers, new[] { "bt_SKClear", "bt_SKEnable", "bt_SKDisable" }, "*K01C", "*K01E", "*K01D"));

        [Fact]
        public void Get_Reader_Status_decodes_three_bytes() => Rig.With(r =>
        {
            // Three status bytes give six flags. The plain status command is Y, without the
            // asterisk that the extended command uses.
            r.Pcc.Reply = Pcc.Ack("aRL");
            string shown = Assert.Single(Ui.Click(r.Readers, "br_rstatus"));
            Assert.Equal(new[] { "Barcode Que Full", "Card Que Empty", "Key Config Que Empty", "Dispaly Que Full", "Packet In Full", "Packet In Empty" }, Ui.Trues(shown));
            Assert.Equal(new[] { "Y" }, r.Pcc.Commands);
        });

        [Fact]
        public void Ext_Reader_Status_decodes_four_bytes() => Rig.With(r =>
        {
            // A fourth byte adds the two EMV queue flags.
            r.Pcc.Reply = Pcc.Ack("aRLd");
            string shown = Assert.Single(Ui.Click(r.Readers, "bt_ExtReaderStatus"));
            Assert.Equal(new[] { "Barcode Que Full", "Card Que Empty", "Key Config Que Empty", "Dispaly Que Full", "Packet In Full", "Packet In Empty",
                "EMV Application Selected Que Full", "EMV Online Approval Request Que Empty" }, Ui.Trues(shown));
            Assert.Equal(new[] { "*Y" }, r.Pcc.Commands);
        });

        [Fact]
        public void A_short_status_reply_shows_nothing() => Rig.With(r =>
        {
            // Each status needs its full byte count, so two bytes for the three-byte status and
            // three bytes for the four-byte one show nothing.
            r.Pcc.Reply = Pcc.Ack("aR");
            Assert.Empty(Ui.Click(r.Readers, "br_rstatus"));
            r.Pcc.Reply = Pcc.Ack("aRL");
            Assert.Empty(Ui.Click(r.Readers, "bt_ExtReaderStatus"));
        });

        [Fact]
        public void Get_Barcode_Data_shows_its_length_and_data_or_NAK() => Rig.With(r =>
        {
            r.Pcc.Reply = Pcc.Ack("0123456789");
            // The length shown is the count of reply characters, 10 here.
            Assert.Equal("Len: 10\n0123456789", Assert.Single(Ui.Click(r.Readers, "bt_BarcodeData")));
            r.Pcc.Reply = "\x15";
            Assert.Equal("[NAK]", Assert.Single(Ui.Click(r.Readers, "bt_BarcodeData")));
            Assert.Equal(new[] { "*LR", "*LR" }, r.Pcc.Commands);
        });

        [Fact]
        public void Clear_Top_Barcode_Enable_and_Disable_Barcode() => Rig.With(r =>
            r.Sends(r.Readers, new[] { "bt_BarcodeClear", "bt_BarcodeEnable", "bt_BarcodeDisable" }, "*LC", "*LE01", "*LD01"));

        [Fact]
        public void Secure_Prompt_sends_the_dialog_fields() => Rig.With(r =>
        {
            // Timeout 30 is padded to three digits and min 4 to two, giving S01S, echo n, ds, 030,
            // 04 and 12.
            Ui.Click(r.Readers, "bt_SecurePrompt", Ui.Fill("txtTimeout", "30", "txtEcho", "n", "txtMin", "4", "txtMax", "12"));
            Assert.Equal(new[] { "S01Snds0300412" }, r.Pcc.Commands);
        });

        /// <summary>
        /// Each row breaks one rule: a non-numeric timeout, a timeout over 999, a min or max over
        /// 99, or a min of 13 above a max of 12.
        /// </summary>
        [Theory]
        [InlineData("3x", "4", "12", "Error - Please only enter numbers.")]
        [InlineData("1000", "4", "12", "Error - Please enter a number between 0-999.")]
        [InlineData("30", "100", "12", "Error - Please enter a number between 0-99.")]
        [InlineData("30", "4", "100", "Error - Please enter a number between 0-99.")]
        [InlineData("30", "13", "12", "Error - Max len must be larger than min len.")]
        public void Secure_Prompt_input_errors_are_shown_and_nothing_is_sent(string timeout, string min, string max, string error) => Rig.With(r =>
        {
            Assert.Equal(error, Assert.Single(Ui.Click(r.Readers, "bt_SecurePrompt", Ui.Fill("txtTimeout", timeout, "txtMin", min, "txtMax", max))));
            // A rejected input sends no frame at all.
            Assert.Empty(r.Pcc.Frames);
        });

        [Fact]
        public void Get_Key_Que_shows_reader_and_key() => Rig.With(r =>
        {
            // The reply is reader 01, then the key entry up to the NUL.
            r.Pcc.Reply = Pcc.Ack("011234\0");
            Assert.Equal("Reader: 01\nKey Entry: 1234", Assert.Single(Ui.Click(r.Readers, "btGetKeyQue")));
            Assert.Equal(new[] { "XR" }, r.Pcc.Commands);
            r.Pcc.Reply = "\x06";
            // A bare ACK still shows one message.
            Assert.Single(Ui.Click(r.Readers, "btGetKeyQue"));
        });

        [Fact]
        public void Key_and_Card_Que_answered_NAK_are_empty() => Rig.With(r =>
        {
            // A NAK reply is reported in words as an empty queue.
            r.Pcc.Reply = "\x15";
            Assert.Equal("No Key Entry in Queue", Assert.Single(Ui.Click(r.Readers, "btGetKeyQue")));
            Assert.Equal("No Card Entry in Queue", Assert.Single(Ui.Click(r.Readers, "btGetCardQue")));
        });

        [Fact]
        public void Clear_Key_Que() => Rig.With(r => r.Sends(r.Readers, new[] { "btClearKeyQue" }, "XC"));

        [Fact]
        public void Get_Card_Que_splits_three_tracks() => Rig.With(r =>
        {
            // The reply is reader 02, then three tracks, each ending in NUL.
            r.Pcc.Reply = Pcc.Ack("02%B4111^X?\0;4111=25?\0T3\0");
            Assert.Equal("Reader: 02\nTrack1: %B4111^X?\nTrack2: ;4111=25?\nTrack3: T3", Assert.Single(Ui.Click(r.Readers, "btGetCardQue")));
            Assert.Equal(new[] { "WR" }, r.Pcc.Commands);
            r.Pcc.Reply = "\x06";
            Assert.Single(Ui.Click(r.Readers, "btGetCardQue"));
        });

        [Fact]
        public void Clear_Card_Que() => Rig.With(r => r.Sends(r.Readers, new[] { "btClearCardQue" }, "WC"));

        [Fact]
        public void Key_Config_sends_the_typed_layout() => Rig.With(r =>
        {
            // Yes opens an input box, and the typed layout is sent after Z01 unchanged.
            Ui.Click(r.Readers, "btKeyConfig", Ui.Answer(DialogResult.Yes), Ui.Fill("txtInput", "123A456B"));
            Assert.Equal(new[] { "Z01123A456B" }, r.Pcc.Commands);
        });

        [Fact]
        public void Key_Config_No_sends_the_built_in_layout_and_cancelling_sends_nothing() => Rig.With(r =>
        {
            // Cancelling the question, cancelling the input box, or cancelling the display box
            // sends nothing.
            Ui.Click(r.Readers, "btKeyConfig", Ui.Answer(DialogResult.Cancel));
            Ui.Click(r.Readers, "btKeyConfig", Ui.Answer(DialogResult.Yes), f => Ui.Press(f, "bt_Cancel"));
            Ui.Click(r.Readers, "btDisplay", f => Ui.Press(f, "bt_Cancel"));
            Assert.Empty(r.Pcc.Frames);
            // No sends the layout built into the window.
            Ui.Click(r.Readers, "btKeyConfig", Ui.Answer(DialogResult.No));
            Assert.Equal(new[] { "Z01123@R456A@789NYL0EHCe" }, r.Pcc.Commands);
        });

        [Fact]
        public void Receipt_Header_Footer_and_Print() => Rig.With(r =>
        {
            // Fifteen numbered lines framed by newlines, appended after each receipt title.
            string receipt = "\nLine 1\nLine 2\nLine 3\nLine 4\nLine 5\nLine 6\nLine 7\nLine 8\nLine 9\nLine 10\nLine 11\nLine 12\nLine 13\nLine 14\nLine 15\n";
            // Headers are padded with three newlines on each side. Footers get three newlines
            // before and six after.
            r.Sends(r.Readers, new[] { "btHeader1", "btHeader2", "btFooter1", "btFooter2", "btPrint1", "btPrint2" },
                "U01H\n\n\nPrint Header 1\n\n\n", "U01H\n\n\nPrint Header 2\n\n\n", "U01F\n\n\nPrint Footer 1\n\n\n\n\n\n", "U01F\n\n\nPrint Footer 2\n\n\n\n\n\n",
                "U01RTelroLia Test Receipt 1" + receipt, "U01RTelroLia Test Receipt 2" + receipt);
        });

        [Fact]
        public void Display_sends_the_typed_text() => Rig.With(r =>
        {
            // The display text is sent after T01 with a trailing NUL.
            Ui.Click(r.Readers, "btDisplay", Ui.Fill("txtInput", "PLEASE PAY"));
            Assert.Equal(new[] { "T01PLEASE PAY\0" }, r.Pcc.Commands);
        });

        [Fact]
        public void Enable_and_Disable_Chip_Reader_show_the_raw_reply() => Rig.With(r =>
        {
            r.Pcc.Reply = Pcc.Ack("OK");
            Ui.Click(r.Readers, "btEnableChipR");
            // Chip-reader buttons show the raw reply with control characters named in brackets,
            // including the check character after [03].
            Assert.Equal("[ACK] [02] OK[03] " + Pcc.Check("\x02OK\x03"), r.Last);
            r.Pcc.Reply = "\x15";
            Ui.Click(r.Readers, "btDisableChipR");
            // A NAK alone shows as [NAK] followed by a space.
            Assert.Equal("[NAK] ", r.Last);
            Assert.Equal(new[] { "*N01E", "*N01D" }, r.Pcc.Commands);
        });

        [Fact]
        public void EMV_opens_the_EMV_window_and_its_Close_button_closes_it() => Rig.With(r =>
        {
            Form emv = null;
            Ui.Click(r.Readers, "bt_EMV", f => { emv = f; Ui.Press(f, "btClose"); });
            Assert.IsType<FrmEMV>(emv);
            Assert.False(emv.Visible);
        });

        [Fact]
        public void The_frame_carries_its_check_character_and_a_reply_with_a_wrong_one_is_empty() => Rig.With(r =>
        {
            // Flips the low bit of the character at index 6, the check character after ACK, STX,
            // three bytes and ETX, so the check no longer matches.
            r.Pcc.Reply = Pcc.Ack("aRL").Remove(6) + (char)(Pcc.Ack("aRL")[6] ^ 1);
            Assert.Empty(Ui.Click(r.Readers, "br_rstatus"));
            // A rejected reply leaves the last response empty.
            Assert.Equal("", r.Last);
            // The request frame is exact: STX, Y, ETX and its check character.
            Assert.Equal(new[] { "\x02Y\x03\x22" }, r.Pcc.Frames);
            r.Pcc.Reply = Pcc.Ack("Hellv");
            // This reply's check character is NUL, and the reply is still accepted.
            Assert.Equal('\0', r.Pcc.Reply[8]);
            Ui.Click(r.Readers, "btClearKeyQue");
            Assert.Equal("Hellv", r.Last);
        });

        [Fact]
        public void A_reply_ending_in_ETX_needs_no_check_character_and_one_without_ETX_is_empty() => Rig.With(r =>
        {
            // A reply that ends at ETX with nothing after it is accepted without a check.
            r.Pcc.Reply = "\x06\x02Hello\x03";
            Ui.Click(r.Readers, "btClearKeyQue");
            Assert.Equal("Hello", r.Last);
            // Without ETX the reply is rejected, even though a correct check character follows.
            r.Pcc.Reply = "\x06\x02Hell" + Pcc.Check("\x02Hell");
            Ui.Click(r.Readers, "btClearKeyQue");
            Assert.Equal("", r.Last);
        });
    }
}
