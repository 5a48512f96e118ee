/*
 * Drives the main form against a meter whose state the tests can set and query through App.Meter.
 * Each test opens the form for a model string, optionally presets the meter, connects, then works
 * panel controls or calls private handlers by name. It then checks panel text, the meter's own
 * replies and GlobalSettings. Every form step runs inside Ui.Run. Dialogs.Messages is asserted
 * only after that call returns, so each message check covers the whole run in the order the
 * messages were shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DMM_Viewer3.Tests
{
    public class MeterLinkTests
    {
        [Fact]
        public void ConnectReadsTheMeterSettingsIntoThePanel()
        {
            Ui.Run(() =>
            {
                // The meter is preset before Connect so that connecting has settings to read back:
                // conf1:volt:ac 2 and rate f must appear in the panel as AC V, 2V and 320/s.
                Form1 form = App.Open("8352");
                App.Meter("conf1:volt:ac 2");
                App.Meter("rate f");

                form.Connect();
                // timer1_Tick is called by hand, ahead of the assertions, so whatever the tick
                // updates is already in place when they run.
                form.Call("timer1_Tick", null, EventArgs.Empty);

                Assert.True(GlobalSettings.ConnectFlag);
                // Opening with "8352" must make the connect step record Form1.M_8352 as the
                // machine.
                Assert.Equal(Form1.M_8352, GlobalSettings.MachineID);
                Assert.Equal("Connect", form.Get<ToolStripStatusLabel>("toolStripStatusLabel3").Text);
                Assert.Equal("AC V", form.Get<ComboBox>("FuncCbox1").Text);
                Assert.Equal("2V", form.Get<ComboBox>("RangeCbox1").Text);
                Assert.Equal("320/s", form.Get<ComboBox>("SpeedCbox1").Text);
                form.Close();
            });
            // A successful connect must show no dialog at all.
            Assert.Empty(Dialogs.Messages);
        }

        /// <summary>
        /// One case is a known model on a resource that nobody answers, the other an unknown model
        /// on a serial resource. Both must leave ConnectFlag false, the status label on DisConnect
        /// and exactly one message.
        /// </summary>
        [Theory]
        [InlineData("8351", "USB0::NOBODY::INSTR")]
        [InlineData("1234", "ASRL1::INSTR")]
        public void ConnectFailsWithoutAnAnsweringKnownMeter(string model, string resource)
        {
            Ui.Run(() =>
            {
                Form1 form = App.Open(model);
                form.Connect(resource);
                form.Call("timer1_Tick", null, EventArgs.Empty);

                Assert.False(GlobalSettings.ConnectFlag);
                Assert.Equal("DisConnect", form.Get<ToolStripStatusLabel>("toolStripStatusLabel3").Text);
                form.Close();
            });
            Assert.Single(Dialogs.Messages);
        }

        [Fact]
        public void ApplySendsThePanelAndReadsItBack()
        {
            Ui.Run(() =>
            {
                // No model is passed, so the form opens with the default meter.
                Form1 form = App.Open();
                form.Connect();
                // Nothing changed: nothing is sent, so the read-back does not reset the interval
                form.Get<NumericUpDown>("numericUpDown7").Value = 0.5m;
                form.Get<Button>("button1").PerformClick();
                Assert.Equal(0.5m, form.Get<NumericUpDown>("numericUpDown7").Value);

                form.Select("FuncCbox1", "DC I");
                form.Select("RangeCbox1", "100mA");
                form.Select("SpeedCbox1", "40/s");
                form.Select("FuncCbox2", "DC V");
                form.Get<CheckBox>("FilterChk").Checked = true;
                form.Select("FilterCbox", "Moving Avg");
                form.Get<NumericUpDown>("FilterNumUpDown").Value = 20;
                form.Get<Button>("button1").PerformClick();

                // Select maps the queries in order, so each expected reply pairs with the query at
                // the same position. rang1:auto? answering 0 with rang1? at 0.1 shows the 100mA
                // pick was sent as a fixed range, and filt:coun? answers 20 from FilterNumUpDown.
                Assert.Equal(new[] { "CURR:DC", "0", "0.1", "M", "VOLT:DC", "1", "MOV", "20" },
                    new[] { "func1?", "rang1:auto?", "rang1?", "rate?", "func2?", "filt:stat?", "filt:type?", "filt:coun?" }.Select(App.Meter));
                Assert.Equal("100mA", form.Get<ComboBox>("RangeCbox1").Text);
                Assert.Equal("DC V", form.Get<ComboBox>("FuncCbox2").Text);
                Assert.Equal("Moving Avg", form.Get<ComboBox>("FilterCbox").Text);

                // Rel by hand beside the Compare math function
                form.Select("FuncCbox2", "Off");
                form.Select("MathFuncCbox", "Compare");
                form.Type("MathHiText", "5");
                form.Type("MathLoText", "-2");
                form.Get<CheckBox>("RelChk1").Checked = true;
                form.Get<CheckBox>("RelAutoChk1").Checked = false;
                form.Type("RelText1", "0.5");
                form.Get<Button>("button1").PerformClick();

                // calc:func? reports REL and COMP together. The limits return in the meter's
                // exponent form, low -2 before upper 5, and the 0.5 reference returns as
                // 5.00000E-01, which RelText1 must also show after the read-back.
                Assert.Equal(new[] { "REL,COMP", "-2.000000E+00", "5.000000E+00", "5.00000E-01" },
                    new[] { "calc:func?", "calc:lim:low?", "calc:lim:upp?", "calc:rel:ref?" }.Select(App.Meter));
                Assert.Equal("Compare", form.Get<ComboBox>("MathFuncCbox").Text);
                Assert.True(form.Get<CheckBox>("RelChk1").Checked);
                Assert.Equal("5.00000E-01", form.Get<TextBox>("RelText1").Text);

                // Rel off beside Compare, then the math function off beside Rel
                form.Get<CheckBox>("RelChk1").Checked = false;
                form.Get<Button>("button1").PerformClick();
                // Meter reply and panel state are compared as one tuple: clearing Rel leaves only
                // COMP on the meter and the checkbox stays off after read-back.
                Assert.Equal(("COMP", "Compare", false), (App.Meter("calc:func?"), form.Get<ComboBox>("MathFuncCbox").Text, form.Get<CheckBox>("RelChk1").Checked));
                // Rel is turned back on first, so turning the math function off is checked with
                // Rel still active; the meter must then report REL,OFF.
                form.Get<CheckBox>("RelChk1").Checked = true;
                form.Get<Button>("button1").PerformClick();
                form.Select("MathFuncCbox", "Off");
                form.Get<Button>("button1").PerformClick();
                Assert.Equal(("REL,OFF", "Off", true), (App.Meter("calc:func?"), form.Get<ComboBox>("MathFuncCbox").Text, form.Get<CheckBox>("RelChk1").Checked));
                form.Close();
            });
            Assert.Empty(Dialogs.Messages);
        }

        [Fact]
        public void PanelRefusesWhatTheMeterOrTheMathCannotDo()
        {
            Ui.Run(() =>
            {
                // Model 8341 is expected to refuse Temperature. The combo box must fall back to
                // whatever function it showed before.
                Form1 form = App.Open("8341");
                form.Connect();
                string func = form.Get<ComboBox>("FuncCbox1").Text;
                form.Select("FuncCbox1", "Temperature");
                Assert.Equal(func, form.Get<ComboBox>("FuncCbox1").Text);

                form.Select("FuncCbox1", "DC I");
                // dB is refused while the function is DC I, and the math box returns to Off.
                form.Select("MathFuncCbox", "dB");
                Assert.Equal("Off", form.Get<ComboBox>("MathFuncCbox").Text);

                form.Select("FuncCbox1", "DC V");
                form.Select("MathFuncCbox", "Compare");
                form.Type("MathHiText", "1");
                string low = form.Get<TextBox>("MathLoText").Text;
                // A low limit of 3 above the high limit of 1 is rejected and the old text
                // restored; non-numeric text is rejected the same way.
                form.Type("MathLoText", "3");
                Assert.Equal(low, form.Get<TextBox>("MathLoText").Text);
                form.Type("MathLoText", "abc");
                Assert.Equal(low, form.Get<TextBox>("MathLoText").Text);
                form.Close();
            });
            // One message for each refusal, in the order the refusals happened.
            Assert.Equal(new[] { " The machine isn't support this function. ", " Only be used in DCV or ACV. ",
                "LowScale must be less than HighScale", "Unable to convert" }, Dialogs.Messages);
        }

        [Fact]
        public void LoadParameterSendsASavFile()
        {
            string folder = App.NewFolder();
            string good = Path.Combine(folder, "good.sav");
            string bad = Path.Combine(folder, "bad.sav");
            // good.sav holds the header line and these 30 values. bad.sav drops the first value,
            // leaving 29 values, and loading it must fail.
            string[] values = { "2", "0", "2", "2", "0", "0", "0", "0", "1", "0", "0", "0", "False", "False", "+0.00000E+00",
                "False", "False", "+0.00000E+00", "0", "4", "0", "+0.000000E+00", "+0.000000E+00", "+0.000000E+00",
                "+0.000000E+00", "+0.000000E+00", "+0.000000E+00", "False", "0", "10" };
            File.WriteAllLines(good, new[] { "DMM_Viewer3 parameter" }.Concat(values));
            File.WriteAllLines(bad, new[] { "DMM_Viewer3 parameter" }.Concat(values.Skip(1)));

            Ui.Run(() =>
            {
                Form1 form = App.Open();
                // Loading before Connect must stop at " Please connect. " without asking for a
                // file.
                form.Get<ToolStripMenuItem>("loadToolStripMenuItem").PerformClick();
                form.Connect();
                Dialogs.ExpectFile(good);
                form.Get<ToolStripMenuItem>("loadToolStripMenuItem").PerformClick();

                Assert.Equal("AC V", form.Get<ComboBox>("FuncCbox1").Text);
                Assert.Equal("1V", form.Get<ComboBox>("RangeCbox1").Text);
                // After the load, the meter itself must hold the loaded function, range and rate,
                // not just the panel.
                Assert.Equal(new[] { "VOLT:AC", "1", "F" }, new[] { "func1?", "rang1?", "rate?" }.Select(App.Meter));

                Dialogs.ExpectFile(bad);
                // The short file must end in "Load Parameter Failure." with no further checks on
                // the panel.
                form.Get<ToolStripMenuItem>("loadToolStripMenuItem").PerformClick();
                form.Close();
            });
            Assert.Equal(new[] { " Please connect. ", "Load Parameter Ok.", "Load Parameter Failure." }, Dialogs.Messages);
        }

        [Theory]
        [InlineData("8341", "Moving Avg")]
        [InlineData("9041", "Simple")]
        public void ParameterReadSkipsTheSlotsAModelLacks(string model, string filterType)
        {
            Ui.Run(() =>
            {
                Form1 form = App.Open(model);
                // The meter is set to a simple filter and a dBm reference of 600 before
                // connecting.
                App.Meter("filt:type simp");
                App.Meter("calc:dbm:ref 600");
                App.Meter("calc:func dbm");
                form.Connect();

                // Although the meter was told simp, 8341 must still show Moving Avg, while 9041
                // shows Simple. The math function and dBm reference read back on both models.
                Assert.Equal(filterType, form.Get<ComboBox>("FilterCbox").Text);
                Assert.Equal("dBm", form.Get<ComboBox>("MathFuncCbox").Text);
                Assert.Equal("600", form.Get<ComboBox>("MathdBCbox").Text);
                form.Close();
            });
            Assert.Empty(Dialogs.Messages);
        }

        [Fact]
        public void FindFuncKnowsEveryFunctionByNameAndByMeterKeyword()
        {
            Ui.Run(() =>
            {
                Form1 form = App.Open();
                string[] names = form.Get<string[]>("FuncString");
                Assert.Equal(12, names.Length);
                for (int func = 1; func <= names.Length; func++)
                {
                    // FindFunc must return the 1-based index both for the display name and for
                    // FuncCmdString(func) with its first five characters dropped and upper-cased.
                    Assert.Equal(func, form.Call("FindFunc", names[func - 1]));
                    Assert.Equal(func, form.Call("FindFunc", ((string)form.Call("FuncCmdString", func)).Substring(5).ToUpper()));
                }
                // Names outside the list, such as Off and None, map to 0.
                Assert.Equal(0, form.Call("FindFunc", "Off"));
                Assert.Equal(0, form.Call("FindFunc", "None"));
                form.Close();
            });
        }
    }
}
