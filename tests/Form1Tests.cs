using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using cs21_cs_boxcontrol;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Form1Tests
{
    static Form1 Open()
    {
        Form1 form = new Form1();
        form.Show();
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void WindowStartsWithListsFilled()
    {
        using (Form1 form = Open())
        {
            Assert.Equal("9094", form.tb_port.Text);
            Assert.Equal(Enum.GetNames(typeof(boxcntrl.baudTable)).Select(n => n.Substring(1)),
                form.co_baudrate.Items.Cast<string>());
            Assert.Equal(3, form.co_parity.Items.Count);
            Assert.Equal(2, form.co_databits.Items.Count);
            Assert.Equal(2, form.co_stopbits.Items.Count);
            Assert.Equal(4, form.co_handshake.Items.Count);
        }
    }

    [Fact]
    public void ConnectWithoutIpAsksForIt()
    {
        using (Form1 form = Open())
        {
            form.bt_connect.PerformClick();

            Assert.Equal("IP and Port needed!", form.sb_status.Text);
        }
    }
}
