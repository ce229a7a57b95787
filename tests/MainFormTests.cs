using System.Drawing;
using System.Windows.Forms;
using SystemTools;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void Start_shows_the_device_values_in_the_portrait_layout()
    {
        sound_control.media_volume = 3;
        sound_control.phone_volume = 2;
        back_light.brightness = 7;
        back_light.lightdetection = 0;
        using (var form = Device.Start(htc: true))
        {
            Assert.Equal(new Size(480, 588), form.ClientSize);
            Assert.Equal("Multimedia volume:3", Device.Get<Label>(form, "label_mlt").Text);
            Assert.Equal("Phone volume:2", Device.Get<Label>(form, "label_sphone").Text);
            Assert.Equal("Backlight on battery:7", Device.Get<Label>(form, "label_bat").Text);
            Assert.Contains("SetWindowsHookEx(20,", Device.Log);
        }
    }
}
