using System;
using System.Drawing;
using System.Windows.Forms;
using BigControls;
using FastSettings;
using Microsoft.Win32;
using SystemTools;
using Xunit;

public class MainFormTests : IDisposable
{
    main_form form;

    main_form Start(bool htc)
    {
        // htc decides whether HTCUtil is available to the form.
        return form = Device.Start(htc);
    }

    public void Dispose()
    {
        if (form != null && !form.IsDisposed) form.Close();
    }

    T Get<T>(string name)
    {
        return Device.Get<T>(form, name);
    }

    void Tap(string name)
    {
        Device.Tap(Get<Control>(name), 5, 5);
    }

    /// <summary>Taps a slider in the middle of the cell of value v.</summary>
    void TapValue(string name, int v)
    {
        var slider = Get<big_trackbar>(name);
        // This is the cell width the trackbar computes. Tapping the middle of a cell keeps clear
        // of rounding at its edges.
        int cell = (slider.Width - 2 * (slider.BoundaryWidth + slider.OffsetPx)) / (slider.MaxValue - slider.MinValue + 1);
        Device.Tap(slider, slider.BoundaryWidth + slider.OffsetPx + (2 * v + 1) * cell / 2, slider.Height / 2);
    }

    void Resize(int width, int height)
    {
        form.Size = new Size(width, height);
        form.Refresh();
    }

    [Fact]
    public void Start_shows_the_device_values_in_the_portrait_layout()
    {
        sound_control.media_volume = 3;
        sound_control.phone_volume = 2;
        back_light.brightness = 7;
        back_light.lightdetection = 0;
        Start(htc: true);
        Assert.Equal(new Size(480, 588), form.ClientSize);
        Assert.Equal("Multimedia volume:3", Get<Label>("label_mlt").Text);
        Assert.Equal("Phone volume:2", Get<Label>("label_sphone").Text);
        Assert.Equal("Backlight on battery:7", Get<Label>("label_bat").Text);
        // The form installs a keyboard hook at start.
        Assert.Contains("SetWindowsHookEx(20,", Device.Log);
    }

    [Fact]
    public void Multimedia_slider_sets_the_device_volume_and_releases_mute_only_on_a_change()
    {
        sound_control.media_volume = 5;
        Start(htc: true);
        Tap("mute_bt");
        Device.ClearLog();
        // Tapping the current value is not a change, so there is no native call and mute stays
        // pushed.
        TapValue("trackbar_mlt", 5);
        Assert.DoesNotContain("waveOutSetVolume", Device.Log);
        Assert.DoesNotContain("SndSetSound", Device.Log);
        Assert.True(Get<image_button>("mute_bt").BPushed);

        TapValue("trackbar_mlt", 2);
        Assert.Equal(2, sound_control.media_volume);
        Assert.Equal("Multimedia volume:2", Get<Label>("label_mlt").Text);
        Assert.False(Get<image_button>("mute_bt").BPushed);
        // A real change releases mute and switches from no sound back to normal mode.
        Assert.Contains("SndSetSound(0, on, 1), was none", Device.Log);
    }

    [Fact]
    public void Phone_slider_sets_the_ring_volume_and_releases_vibrate()
    {
        sound_control.phone_volume = 1;
        Start(htc: true);
        Tap("vibrate_bt");
        TapValue("trackbar_sphone", 4);
        // The ring volume is stored as an integer registry value.
        Assert.Equal(4, Registry.GetValue(@"HKEY_CURRENT_USER\ControlPanel\SoundCategories\Ring", "InitVol", null));
        Assert.Equal("Phone volume:4", Get<Label>("label_sphone").Text);
        Assert.False(Get<image_button>("vibrate_bt").BPushed);
    }

    [Fact]
    public void Backlight_slider_sets_the_brightness_only_on_a_change()
    {
        back_light.brightness = 6;
        back_light.lightdetection = 0;
        Start(htc: true);
        Device.ClearLog();
        // Tapping the current brightness must not call the native setter.
        TapValue("trackbar_bat", 6);
        Assert.DoesNotContain("HTCUtilSetOnBatteryBrightnessLevel", Device.Log);
        TapValue("trackbar_bat", 8);
        Assert.Equal(8, back_light.brightness);
        Assert.Equal("Backlight on battery:8", Get<Label>("label_bat").Text);
    }

    [Fact]
    public void Auto_switches_light_detection_and_the_manual_controls()
    {
        back_light.lightdetection = 0;
        back_light.brightness = 3;
        Start(htc: true);
        Tap("bkl_auto");
        Assert.Equal(1, back_light.lightdetection);
        Assert.False(Get<Label>("label_bat").Enabled || form.trackbar_bat.Enabled || Get<PictureBox>("bkl_bat_pb").Enabled);

        // The brightness is changed outside the form; turning Auto off reloads it into the slider.
        back_light.brightness = 9;
        Tap("bkl_auto");
        Assert.Equal(0, back_light.lightdetection);
        Assert.True(Get<Label>("label_bat").Enabled && form.trackbar_bat.Enabled && Get<PictureBox>("bkl_bat_pb").Enabled);
        Assert.Equal(9, form.trackbar_bat.Value);

        // At start, a stored light detection of 1 shows Auto pushed and the manual controls
        // disabled.
        form.Close();
        back_light.lightdetection = 1;
        Start(htc: true);
        Assert.True(Get<image_button>("bkl_auto").BPushed);
        Assert.False(form.trackbar_bat.Enabled);
    }

    [Fact]
    public void Vibrate_and_mute_set_the_sound_mode_and_exclude_each_other()
    {
        Start(htc: true);
        Tap("vibrate_bt");
        Assert.Contains("SndSetSound(0, vibrate", Device.Log);
        Tap("mute_bt");
        Assert.Contains("SndSetSound(0, none", Device.Log);
        Assert.False(Get<image_button>("vibrate_bt").BPushed);
        Tap("vibrate_bt");
        Assert.False(Get<image_button>("mute_bt").BPushed);
        Device.ClearLog();
        // Tapping a pushed vibrate button returns to normal mode.
        Tap("vibrate_bt");
        Assert.Contains("SndSetSound(0, on, 1), was vibrate", Device.Log);
    }

    [Fact]
    public void Hardware_keys_step_the_multimedia_volume_on_key_up_only()
    {
        sound_control.media_volume = 4;
        Start(htc: true);
        // Key 117 steps the volume up and key 118 steps it down; key 65 leaves it unchanged. The
        // form's window is found by its title.
        Device.Press(117);
        Assert.Equal(5, sound_control.media_volume);
        Assert.Contains("FindWindow(NULL, \"FastSettings\")", Device.Log);
        // The volume is already at 5, so it stays there.
        Device.Press(117);
        Assert.Equal(5, Get<big_trackbar>("trackbar_mlt").Value);
        Device.Press(118);
        Device.Press(65);
        Assert.Equal(4, sound_control.media_volume);
        Assert.Equal("Multimedia volume:4", Get<Label>("label_mlt").Text);
    }

    [Fact]
    public void Exit_minimizes_through_ShowWindow_and_is_released()
    {
        Start(htc: true);
        Tap("exit_bt");
        // Exit only minimizes the form, so it is not disposed.
        Assert.Contains(string.Format("ShowWindow(0x{0:x}, 6)", form.Handle.ToInt64()), Device.Log);
        Assert.False(Get<image_button>("exit_bt").BPushed);
        Assert.False(form.IsDisposed);
    }

    [Fact]
    public void Rotation_lays_out_landscape_and_portrait_on_the_next_paint()
    {
        sound_control.media_volume = 1;
        sound_control.phone_volume = 2;
        back_light.brightness = 3;
        back_light.lightdetection = 0;
        Start(htc: true);
        // Icon height follows the portrait height: 60 px at 588 and 70 px at 800.
        Assert.Equal(60, Get<PictureBox>("sound_mlt_pb").Height);
        // Layout happens on the next paint, so Resize refreshes the form.
        Resize(640, 480);
        // The landscape layout shortens the label texts.
        Assert.Equal("Multimedia:1", Get<Label>("label_mlt").Text);
        Assert.Equal("Phone:2", Get<Label>("label_sphone").Text);
        Assert.Equal("Backlight:3", Get<Label>("label_bat").Text);
        // In landscape, mute sits at half the width plus 188 at 640 px and plus 274 at 800 px.
        Assert.Equal(320 + 188, Get<Control>("mute_bt").Left);
        Resize(480, 800);
        Assert.Equal("Multimedia volume:1", Get<Label>("label_mlt").Text);
        Assert.Equal(70, Get<PictureBox>("sound_mlt_pb").Height);
        Resize(800, 480);
        Assert.Equal(400 + 274, Get<Control>("mute_bt").Left);
    }

    [Fact]
    public void Close_releases_the_keyboard_hook()
    {
        sound_control.media_volume = 2;
        Start(htc: true);
        form.Close();
        Assert.Contains("UnhookWindowsHookEx", Device.Log);
        // Once the form is closed, no hook receives the key, so the volume stays at 2.
        Device.Press(117);
        Assert.Contains("no hook installed", Device.Log);
        Assert.Equal(2, sound_control.media_volume);
    }

    [Fact]
    public void Without_HTCUtil_both_layouts_hide_the_backlight_and_move_exit_up()
    {
        Start(htc: false);
        Control exit = Get<Control>("exit_bt");
        foreach (string name in new[] { "trackbar_bat", "label_bat", "bkl_bat_pb", "bkl_auto" })
            Assert.False(Get<Control>(name).Visible);
        // Without the backlight row, exit moves up to 5 px under mute. In landscape it sits above
        // mute.
        Assert.Equal(Get<Control>("mute_bt").Bottom + 5, exit.Top);
        Resize(800, 480);
        foreach (string name in new[] { "trackbar_bat", "label_bat", "bkl_bat_pb", "bkl_auto" })
            Assert.False(Get<Control>(name).Visible);
        Assert.True(exit.Bottom < Get<Control>("mute_bt").Top);
        Assert.DoesNotContain("HTCUtil", Device.Log);
    }
}
