/*
 * Checks boxcntrl on a 30-byte record: bytes 1 to 30 come back from getBytes unchanged, and
 * baud_fifo 0xE3 (low five bits 00011, code 3) reads as b9600.
 */
using Xunit;
using cs21_cs_boxcontrol;

public class BoxcntrlTests
{
    [Fact]
    public void RecordComesBackUnchanged()
    {
        byte[] data = new byte[30];
        for (int i = 0; i < 30; i++)
        {
            data[i] = (byte)(i + 1);
        }

        Assert.Equal(data, new boxcntrl(data).getBytes());
    }

    [Fact]
    public void GetBaudKeepsLowFiveBits()
    {
        boxcntrl record = new boxcntrl(new byte[30]);
        record.baud_fifo = 0xE3;

        Assert.Equal(boxcntrl.baudTable.b9600, record.getBaud());
    }
}
