using System;
using System.Drawing;
using System.Windows.Forms;
using BigControls;
using Xunit;

public class BigControlsTests : IDisposable
{
    readonly Form form = new Form { BackColor = Color.White };

    T OnForm<T>(T control) where T : Control
    {
        form.Controls.Add(control);
        form.Show();
        return control;
    }

    public void Dispose()
    {
        form.Close();
    }

    static Bitmap Paint(Control c)
    {
        var bmp = new Bitmap(c.Width, c.Height);
        c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
        return bmp;
    }

    [Fact]
    public void Trackbar_tap_and_drag_pick_the_value_from_x_over_equal_cells_and_hover_does_not()
    {
        // 100 px wide with a 5 px boundary and OffsetPx 1: 88 usable px, 8 px cells for 0..10.
        var trackbar = OnForm(new big_trackbar());
        int changes = 0;
        trackbar.ValueChanged += delegate { changes++; };
        // x 46: (46 - 6) / 8 = 5.
        Device.Tap(trackbar, 46, 25);
        Assert.Equal(5, trackbar.Value);
        // Only that the event fired is checked, not how often.
        Assert.NotEqual(0, changes);
        // x 90: (90 - 6) / 8 = 10.5, rounded down to 10.
        Device.Tap(trackbar, 90, 25);
        Assert.Equal(10, trackbar.Value);
        // x 2 lies in the boundary, left of the first cell, and is clamped to 0.
        Device.Tap(trackbar, 2, 25);
        Assert.Equal(0, trackbar.Value);

        changes = 0;
        // WM_MOUSEMOVE with no button held is a hover and must leave the value alone. With wParam
        // 1, a held left button, it drags: (60 - 6) / 8 = 6.
        Device.Send(trackbar, 0x200, 0, 60, 25);
        Assert.Equal(0, trackbar.Value);
        Assert.Equal(0, changes);
        Device.Send(trackbar, 0x200, 1, 60, 25);
        Assert.Equal(6, trackbar.Value);
    }

    [Fact]
    public void Trackbar_clamps_the_value_and_raises_ValueChanged_on_every_assignment()
    {
        var trackbar = OnForm(new big_trackbar());
        int changes = 0;
        trackbar.ValueChanged += delegate { changes++; };
        trackbar.Value = 20;
        Assert.Equal(10, trackbar.Value);
        trackbar.Value = -3;
        Assert.Equal(0, trackbar.Value);
        // Assigning the value already held still raises the event, so the count reaches three.
        trackbar.Value = 0;
        Assert.Equal(3, changes);
    }

    [Fact]
    public void Trackbar_keeps_two_positions_and_pulls_the_value_into_a_new_range()
    {
        var trackbar = OnForm(new big_trackbar());
        trackbar.Value = 8;
        // Lowering MaxValue below Value pulls Value down with it.
        trackbar.MaxValue = 4;
        Assert.Equal(4, trackbar.Value);
        // The bar keeps at least two positions, so a maximum of 0 becomes 1, and Value follows it.
        trackbar.MaxValue = 0;
        Assert.Equal(1, trackbar.MaxValue);
        Assert.Equal(1, trackbar.Value);
        // With the maximum at 1, a minimum of 3 would leave fewer than two positions, so it stays
        // 0.
        trackbar.MinValue = 3;
        Assert.Equal(0, trackbar.MinValue);
        trackbar.MaxValue = 10;
        // Raising MinValue above Value, here 1, pulls Value up to it.
        trackbar.MinValue = 6;
        Assert.Equal(6, trackbar.Value);
    }

    [Fact]
    public void Trackbar_halves_leftover_pixels_into_OffsetPx_and_paints_at_the_programs_sizes()
    {
        var trackbar = OnForm(new big_trackbar());
        // 105 - 2 * 5 = 95 px; 11 cells of 8 take 88, and half of the 7 left over is 3.
        trackbar.Size = new Size(105, 50);
        Assert.Equal(3, trackbar.OffsetPx);

        trackbar.MaxValue = 5;
        trackbar.Value = 0;
        foreach (var size in new[] { new Size(474, 64), new Size(460, 70), new Size(300, 100), new Size(780, 100) })
        {
            trackbar.Size = size;
            trackbar.ThumbHeight = size.Height - 10;
            Bitmap bmp = Paint(trackbar);
            Assert.Equal(trackbar.BoundaryColor.ToArgb(), bmp.GetPixel(1, size.Height / 2).ToArgb());
            // Even at value 0, the thumb covers the first pixels of cell 0.
            Assert.Equal(trackbar.ThumbColor.ToArgb(), bmp.GetPixel(trackbar.BoundaryWidth + trackbar.OffsetPx + 1, size.Height / 2).ToArgb());
        }
    }

    [Fact]
    public void Trackbar_resize_lays_out_the_cells_and_the_thumb_again()
    {
        var trackbar = OnForm(new big_trackbar { MaxValue = 5, Value = 5 });
        trackbar.Size = new Size(474, 64);
        int offset = trackbar.OffsetPx;
        // The layout is recomputed from the size each time, so going back to the same size gives
        // the same offset.
        trackbar.Size = new Size(310, 100);
        trackbar.Size = new Size(474, 64);
        Assert.Equal(offset, trackbar.OffsetPx);

        // The thumb fills to the middle of the last cell, centred vertically.
        trackbar.Size = new Size(300, 100);
        int left = trackbar.BoundaryWidth + trackbar.OffsetPx;
        // Six cells for 0..5. With a 5 px boundary: left 6, cell 48, and the thumb ends at 6 + 240
        // + 24 = 270.
        int cell = (300 - 2 * left) / 6;
        Bitmap bmp = Paint(trackbar);
        Assert.Equal(trackbar.ThumbColor.ToArgb(), bmp.GetPixel(left + 5 * cell + cell / 2 - 1, 50).ToArgb());
        Assert.NotEqual(trackbar.ThumbColor.ToArgb(), bmp.GetPixel(left + 5 * cell + cell / 2 + 1, 50).ToArgb());
        // The thumb is centred vertically, so y 20 at the left stays uncovered.
        Assert.NotEqual(trackbar.ThumbColor.ToArgb(), bmp.GetPixel(left + 1, 20).ToArgb());
    }

    [Fact]
    public void Image_button_tap_toggles_BPushed_and_reaches_Click()
    {
        var button = OnForm(new image_button { Size = new Size(100, 50), DisplayText = "Mute" });
        int clicks = 0, downs = 0;
        // Click sees BPushed already toggled: true after the first tap, false after the second.
        button.Click += delegate { clicks++; Assert.True(button.BPushed || clicks == 2); };
        button.MouseDown += delegate { downs++; };
        Device.Tap(button, 10, 10);
        Assert.True(button.BPushed);
        Device.Tap(button, 10, 10);
        Assert.False(button.BPushed);
        Assert.Equal(2, clicks);
        Assert.Equal(2, downs);
    }

    [Fact]
    public void Image_button_execute_func_passes_Value_and_ignores_null()
    {
        // No form is needed; execute_func only hands Value to the delegate.
        var button = new image_button { Value = 7 };
        int got = 0;
        button.execute_func(v => got = v);
        Assert.Equal(7, got);
        button.execute_func(null);
    }

    [Fact]
    public void Image_button_paints_its_image_keyed_by_the_top_left_pixel_and_a_border_when_pushed()
    {
        var image = new Bitmap(16, 16);
        using (Graphics g = Graphics.FromImage(image))
        {
            g.Clear(Color.Lime);
            g.FillRectangle(Brushes.Blue, 4, 4, 8, 8);
        }
        var button = OnForm(new image_button { Size = new Size(20, 20), Image = image, DisplayText = "Auto", TextColor = Color.Red });
        Bitmap bmp = Paint(button);
        // The lime top-left pixel is the transparency key, so the white form shows through.
        Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(2, 2).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(7, 7).ToArgb());
        // An unpushed button draws no border on its right edge.
        Assert.NotEqual(Color.Black.ToArgb(), bmp.GetPixel(19, 10).ToArgb());

        button.BPushed = true;
        bmp = Paint(button);
        Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(19, 10).ToArgb());
        // When pushed, the image moves down and right: (14, 14) lies outside the unpushed square
        // 4..11.
        Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(14, 14).ToArgb());
        button.Size = new Size(30, 30);
        // The border follows the new width.
        Assert.Equal(Color.Black.ToArgb(), Paint(button).GetPixel(29, 10).ToArgb());

        // A button with no image and no text must still paint.
        button.Image = null;
        button.DisplayText = "";
        Paint(button);
    }
}
