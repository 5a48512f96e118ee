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
                Form1 form = App.Open("8352");
                GlobalSettings.Comm_Port = "ASRL1::INSTR";
                App.Meter("conf1:volt:ac 2");
                App.Meter("rate f");

                form.Connect();
                form.Call("timer1_Tick", null, EventArgs.Empty);

                Assert.True(GlobalSettings.ConnectFlag);
                Assert.Equal(Form1.M_8352, GlobalSettings.MachineID);
                Assert.Equal("Connect", form.Get<ToolStripStatusLabel>("toolStripStatusLabel3").Text);
                Assert.Equal("AC V", form.Get<ComboBox>("FuncCbox1").Text);
                Assert.Equal("2V", form.Get<ComboBox>("RangeCbox1").Text);
                Assert.Equal("320/s", form.Get<ComboBox>("SpeedCbox1").Text);
                form.Close();
            });
            Assert.Empty(Dialogs.Messages);
        }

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
    }
}
