/*
 * Tests run one at a time, and each gets a fresh Form holding a new Chart_Ctrl, which is shown and
 * disposed after the test. The inner Chart and scroll bar are reached by control name. Protected
 * paint, mouse and scroll handlers are invoked by reflection, and the Chart's private fields are
 * read the same way. Paint renders the Chart into a bitmap whose pixels are probed by colour
 * against rows computed by Row.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalmeNo.Tests
{
    /// <summary>
    /// Drives a real Chart_Ctrl on a shown Form as its host and its user would: one test a job of
    /// JOBS.md, then the rules the jobs rest on. Pictures come from the Chart's own OnPaint.
    /// </summary>
    public class Chart_Ctrl_Tests : IDisposable
    {
        /// <summary>
        /// Non-public instance members: the On* handlers and the Chart's private fields.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly Form Host_Form = new Form();
        private readonly Chart_Ctrl Ctrl = new Chart_Ctrl();
        private readonly Chart Viewer;
        private readonly HScrollBar Scroll;

        public Chart_Ctrl_Tests()
        {
            Host_Form.Controls.Add(Ctrl);
            // Showing the form creates the window handles and lays out the docked children, so
            // Viewer has a real size before any test measures it.
            Host_Form.Show();
            Viewer = (Chart)Find("Viewer_Ctrl");
            Scroll = (HScrollBar)Find("Scroll");
        }

        public void Dispose()
        {
            Host_Form.Dispose();
        }

        private Control Find(string Name)
        {
            // Searches direct children only and takes the first match; a missing name throws.
            return Ctrl.Controls.Find(Name, false)[0];
        }

        private static void Raise(Control Target, string Method, EventArgs Args)
        {
            // Calls a protected handler such as OnPaint or OnScroll as the framework would, with
            // its single event-args argument.
            Target.GetType().GetMethod(Method, Hidden).Invoke(Target, new object[] { Args });
        }

        private object Field(string Name)
        {
            return typeof(Chart).GetField(Name, Hidden).GetValue(Viewer);
        }

        private int Samples_In_Width()
        {
            // Truncated, so a partial step at the right edge is not counted.
            return (int)(Viewer.Width / Viewer.Get_X_Step_Size());
        }

        /// <summary>
        /// The screen row of a raw value: +/-Total_G fills the chart's height.
        /// </summary>
        private float Row(int Value, float Total_G = 1.512f)
        {
            // Middle row minus the value scaled by Height over Total_G*110. At a height of 100 and
            // Total_G 1, a value of 55 lands on row 0 (the top edge) and -55 on row 100.
            return Viewer.Height / 2f - Value * Viewer.Height / (Total_G * 110);
        }

        private Bitmap Paint()
        {
            // Background and then foreground are painted with one Graphics into an off-screen
            // bitmap, so the picture does not depend on what is visible on screen.
            Bitmap Picture = new Bitmap(Viewer.Width, Viewer.Height);
            using (Graphics Graphics_Object = Graphics.FromImage(Picture))
            {
                PaintEventArgs Args = new PaintEventArgs(Graphics_Object, Viewer.ClientRectangle);
                Raise(Viewer, "OnPaintBackground", Args);
                Raise(Viewer, "OnPaint", Args);
            }
            return Picture;
        }

        /// <summary>
        /// True when the colour stands within 2 px of the point, so line widths and rounding don't
        /// matter.
        /// </summary>
        private static bool Has(Bitmap Picture, float X, float Y, Color Wanted)
        {
            // The window is 5 x 5 pixels around the truncated point, clipped at the bitmap's
            // edges.
            for (int Pixel_X = (int)X - 2; Pixel_X <= (int)X + 2; Pixel_X++)
            {
                for (int Pixel_Y = (int)Y - 2; Pixel_Y <= (int)Y + 2; Pixel_Y++)
                {
                    // Colours are compared by ARGB because Color equality also compares names, so
                    // a pixel read back never equals a named colour such as Color.Cyan.
                    if (Pixel_X >= 0 && Pixel_Y >= 0 && Pixel_X < Picture.Width && Pixel_Y < Picture.Height
                        && Picture.GetPixel(Pixel_X, Pixel_Y).ToArgb() == Wanted.ToArgb())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static int Count(Bitmap Picture, Color Wanted)
        {
            int Found = 0;
            // Counts every pixel of exactly that colour; zero means nothing in that colour was
            // drawn.
            for (int X = 0; X < Picture.Width; X++)
            {
                for (int Y = 0; Y < Picture.Height; Y++)
                {
                    if (Picture.GetPixel(X, Y).ToArgb() == Wanted.ToArgb())
                    {
                        Found++;
                    }
                }
            }
            return Found;
        }

        private string Clock()
        {
            // Reads the Chart's private clock, which live samples advance.
            return ((Time_Manage_Object)Field("_Main_Timer")).Get_Time_As_String();
        }

        private void Mouse(string Method, int X, int Y)
        {
            // A single left-button event with no wheel movement, at chart coordinates.
            Raise(Viewer, Method, new MouseEventArgs(MouseButtons.Left, 1, X, Y, 0));
        }

        [Fact]
        public void J1_Live_Single_Trace_Is_Drawn_The_Clock_Advances_And_The_Scroller_Shows_On_Overflow()
        {
            Ctrl.Show_Scroller = true;
            // Needed is the sample count that first overflows the width; one fewer still fits, so
            // the scroller stays hidden.
            int Needed = (int)Math.Ceiling(Viewer.Width / Viewer.Get_X_Step_Size());
            for (int i = 1; i < Needed; i++)
            {
                Ctrl.AddPoint(55);
            }
            Assert.True(Has(Paint(), 20, Row(55), Color.Cyan));
            Assert.False(Scroll.Visible);

            // The overflowing sample brings up the scroller, and the clock reads Needed samples of
            // 50 ms each.
            Ctrl.AddPoint(55);
            Assert.True(Scroll.Visible);
            Assert.Equal(TimeSpan.FromMilliseconds(Needed * 50).ToString(@"hh\:mm\:ss\:fff"), Clock());

            // A docked chart on a minimized form is 0 px wide.
            Viewer.Width = 0;
            // Passes as long as adding to a zero-width chart does not throw.
            Ctrl.AddPoint(55);
        }

        [Fact]
        public void J2_Live_Three_Axes_Are_Drawn_In_Their_Colors_And_9999_Is_Left_Out()
        {
            Ctrl.Y_Color = Color.White;
            Ctrl.Z_Color = Color.Gold;
            for (int i = 0; i < 40; i++)
            {
                // Z alternates between 20 and 9999, and the 9999 samples are the ones left out of
                // the drawing.
                Ctrl.AddPoint(40, -40, (short)(i % 2 == 0 ? 20 : 9999));
            }
            Bitmap Picture = Paint();
            Assert.True(Has(Picture, 30, Row(40), Color.Cyan));
            Assert.True(Has(Picture, 30, Row(-40), Color.White));
            Assert.True(Has(Picture, 30, Row(20), Color.Gold));
            // No gold 8 px above the Z row shows that no line rises toward the skipped 9999
            // samples.
            Assert.False(Has(Picture, 30, Row(20) - 8, Color.Gold));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void J3_Opening_A_File_Shows_The_Scroller_At_The_Newest_Sample_Once_The_Last_Is_In(bool Three_Axes)
        {
            // Twenty samples past the width make a scroller necessary, yet it must stay hidden
            // until the last call passes true.
            int Total = Samples_In_Width() + 20;
            for (int i = 0; i < Total; i++)
            {
                Assert.False(Scroll.Visible);
                if (Three_Axes)
                {
                    Ctrl.AddPoint_When_Open_A_File(10, 20, 30, i == Total - 1);
                }
                else
                {
                    Ctrl.AddPoint_When_Open_A_File(10, i == Total - 1);
                }
            }
            Assert.True(Ctrl.Show_Scroller);
            Assert.True(Scroll.Visible);
            // Mono keeps Value at most Maximum - LargeChange + 1, the thumb's rightmost place.
            Assert.Equal(Total, Scroll.Maximum);
            Assert.True(Scroll.Value >= Total - Scroll.LargeChange + 1);
        }

        [Fact]
        public void J4_Peak_Markers_Are_LimeGreen_For_High_And_Orange_For_Low()
        {
            for (int i = 0; i < 40; i++)
            {
                // A flat trace with a single 50 at index 10 and a single -50 at index 30.
                Ctrl.AddPoint((short)(i == 10 ? 50 : i == 30 ? -50 : 0));
            }
            Ctrl.AddPeak(10, "50", true);
            Ctrl.AddPeak(30, "-50", false);
            float Step = Viewer.Get_X_Step_Size();
            Bitmap Picture = Paint();
            // Each marker is sought 10 px right of its sample's x (index times step) on the
            // sample's row.
            Assert.True(Has(Picture, 10 * Step + 10, Row(50), Color.LimeGreen));
            Assert.True(Has(Picture, 30 * Step + 10, Row(-50), Color.Orange));
        }

        [Fact]
        public void J5_Scrolling_Back_Shows_The_Samples_Ending_There_And_A_Users_Scroll_Raises_The_Event()
        {
            Ctrl.Show_Scroller = true;
            int In_Width = Samples_In_Width();
            // The first width of samples is +40 and the second is -40, so whichever half is on
            // screen shows where the view ends.
            for (int i = 0; i < In_Width * 2; i++)
            {
                Ctrl.AddPoint((short)(i < In_Width ? 40 : -40));
            }
            int Raised = -1;
            Ctrl.Scroll_Event_Trigger += (Sender, Args) => Raised = Args.NewValue;

            // A thumb drag to In_Width ends the view at that sample, so only the +40 half shows
            // mid-chart, and the scroll event carries the new value.
            Raise(Scroll, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbTrack, In_Width));
            Assert.Equal(In_Width, Raised);
            Bitmap Picture = Paint();
            Assert.True(Has(Picture, Viewer.Width / 2, Row(40), Color.Cyan));
            Assert.False(Has(Picture, Viewer.Width / 2, Row(-40), Color.Cyan));

            // Moving the bar from code to the last sample brings the -40 half into view.
            Ctrl.Update_Scroll_Value(In_Width * 2 - 1);
            Assert.Equal(In_Width * 2 - 1, Scroll.Value);
            Assert.True(Has(Paint(), Viewer.Width / 2, Row(-40), Color.Cyan));
        }

        [Fact]
        public void J6_Time_Base_Sets_Pixels_Per_Sample_And_Only_The_Users_Edit_Raises_The_Event()
        {
            int Raised = -1;
            Ctrl.Time_Base_Changed_Event_Trigger += (Sender, Value) => Raised = Value;
            NumericUpDown Time_Base_Box = (NumericUpDown)Find("Time_Base_Numeric");
            Assert.Equal(Ctrl.Time_Base, (int)Time_Base_Box.Value);

            Time_Base_Box.Value = 100;
            Assert.Equal(100, Raised);
            // At 100 the step is 5 px and at 200 it is 2.5 px, so doubling the time base halves
            // the pixels per sample.
            Assert.Equal(5f, Viewer.Get_X_Step_Size());

            Raised = -1;
            // Code updates, sent twice with the same value, change the step but raise no event.
            // The user edit that follows still raises it, so the event is not left muted.
            Ctrl.Update_Time_Base_Value(200);
            Ctrl.Update_Time_Base_Value(200);
            Assert.Equal(-1, Raised);
            Assert.Equal(2.5f, Viewer.Get_X_Step_Size());

            Time_Base_Box.Value = 300;
            Assert.Equal(300, Raised);

            Ctrl.Time_Base = 500;
            // Zoom_X scales the step as well: a time base of 500 with Zoom_X 20 gives 2 px.
            Ctrl.Zoom_X = 20;
            Assert.Equal(2f, Viewer.Get_X_Step_Size());
        }

        [Fact]
        public void J7_Total_G_Sets_The_Range_And_Labels_And_Only_The_Users_Edit_Raises_The_Event()
        {
            float Raised = -1;
            Ctrl.Total_G_Changed_Event_Trigger += (Sender, Value) => Raised = Value;
            for (int i = 0; i < 20; i++)
            {
                Ctrl.AddPoint(55);
            }

            ((NumericUpDown)Find("Total_G_Value_Numeric")).Value = 2;
            // A user edit raises the event and relabels both ends of the range, and the trace is
            // then drawn for ±2 g.
            Assert.Equal(2f, Raised);
            Assert.Equal("+2g", Find("PosotivelabelX").Text);
            Assert.Equal("-2g", Find("NegativelabelX").Text);
            Assert.True(Has(Paint(), 10, Row(55, 2f), Color.Cyan));

            Raised = -1;
            // As with the time base, code updates relabel without raising, and the next user edit
            // raises again.
            Ctrl.Update_Total_G_Value(3);
            Ctrl.Update_Total_G_Value(3);
            Assert.Equal(-1f, Raised);
            Assert.Equal("+3g", Find("PosotivelabelX").Text);
            ((NumericUpDown)Find("Total_G_Value_Numeric")).Value = 4;
            Assert.Equal(4f, Raised);

            // Setting the TotalG property also rewrites the labels.
            Ctrl.TotalG = 1;
            Assert.Equal("-1g", Find("NegativelabelX").Text);
        }

        [Fact]
        public void J8_Mouse_Shows_A_Cross_And_G_Value_And_A_Clicked_Cursor_Measures_Time()
        {
            // At a height of 100 and ±1 g, row 25 lies halfway from the middle row 50 to the top,
            // hence 0.50 G.
            Viewer.Height = 100;
            Ctrl.TotalG = 1;

            Mouse("OnMouseMove", 100, 25);
            Assert.Equal("0.50 G ( 27 Acc Value )", Field("_Mouse_G_Value"));
            Bitmap Picture = Paint();
            // The cross is a vertical line through x 100 and a horizontal one through y 25, probed
            // away from where they meet.
            Assert.True(Has(Picture, 100, 80, Color.Fuchsia));
            Assert.True(Has(Picture, 200, 25, Color.Fuchsia));

            // A click fixes a red cursor at x 100; moving 60 px to the right then reads 1500.00 ms
            // between cursor and mouse.
            Mouse("OnClick", 100, 25);
            Mouse("OnMouseMove", 160, 25);
            Assert.Equal("1500.00 ms", Field("_Mouse_Total_Time"));
            Assert.True(Has(Paint(), 100, 80, Color.Red));

            // A second click removes the cursor and empties the time text.
            Mouse("OnClick", 160, 25);
            Assert.Equal("", Field("_Mouse_Total_Time"));
            Assert.Equal(0, Count(Paint(), Color.Red));

            // Leaving the chart clears both the readout and the cross.
            Raise(Viewer, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal("", Field("_Mouse_G_Value"));
            Assert.Equal(0, Count(Paint(), Color.Fuchsia));
        }

        [Fact]
        public void J9_Clear_Removes_Traces_Peaks_Clock_Cursor_And_Scroller_And_Restarts_At_The_Left()
        {
            Ctrl.Show_Scroller = true;
            // Enough samples to show the scroller, plus a peak near the end and a cursor, so Clear
            // has each of them to remove.
            for (int i = 0; i < Samples_In_Width() + 10; i++)
            {
                Ctrl.AddPoint(40);
            }
            Ctrl.AddPeak(Viewer.Get_Total_Samples() - 5, "40", true);
            Mouse("OnClick", 50, 10);

            Ctrl.Clear();
            Assert.Equal(0, Viewer.Get_Total_Samples());
            Assert.False(Scroll.Visible);
            // The clock is no longer running after Clear.
            Assert.False(((Time_Manage_Object)Field("_Main_Timer")).Is_Active);
            Bitmap Picture = Paint();
            Assert.Equal(0, Count(Picture, Color.Cyan));
            Assert.Equal(0, Count(Picture, Color.LimeGreen));
            Assert.Equal(0, Count(Picture, Color.Red));

            // New samples after Clear are drawn from the left edge again.
            Ctrl.AddPoint(-40);
            Ctrl.AddPoint(-40);
            Assert.True(Has(Paint(), 1, Row(-40), Color.Cyan));
        }

        [Fact]
        public void J10_Appearance_Settings_Reach_The_Painted_Chart()
        {
            Ctrl.Object_BackColor = Color.Navy;
            Ctrl.X_Color = Color.White;
            Ctrl.Zero_Line_Color = Color.Gold;
            Ctrl.Zoom_X = 20;
            Ctrl.Zoom_Y = 20;
            Ctrl.Sample_Time = 100;
            Ctrl.Fill_Graph_Area = true;
            Ctrl.Axle_Name = "Z";
            for (int i = 0; i < 20; i++)
            {
                Ctrl.AddPoint(40);
            }

            // Zoom_X 20 with a Sample_Time of 100 gives 8 px per sample.
            Assert.Equal(8f, Viewer.Get_X_Step_Size());
            Bitmap Picture = Paint();
            float Middle = Viewer.Height / 2f;
            Assert.True(Has(Picture, 30, Row(40), Color.White));
            Assert.True(Has(Picture, 30, Viewer.Height - 3, Color.Red));
            // The zero line spans the middle out to the right edge in its own colour.
            Assert.True(Has(Picture, Viewer.Width - 5, Middle, Color.Gold));
            // Grid lines at x 200 and 20 px below the middle, with Navy between them, show that
            // grid and background colour are both painted.
            Assert.Equal(Color.DimGray.ToArgb(), Picture.GetPixel(200, (int)Middle + 10).ToArgb());
            Assert.Equal(Color.Navy.ToArgb(), Picture.GetPixel(210, (int)Middle + 10).ToArgb());
            Assert.Equal(Color.DimGray.ToArgb(), Picture.GetPixel(210, (int)Middle + 20).ToArgb());
            Assert.Equal("Z", Find("Axis_Name_Label").Text);

            // A grid step under 1 px must still let another thread add samples after a paint.
            Ctrl.Zoom_X = 0.5f;
            Paint();
            // Wait returns false after 5 s, so a blocked AddPoint fails the test instead of
            // hanging it.
            Assert.True(Task.Run(() => Viewer.AddPoint(40)).Wait(5000));
        }

        [Fact]
        public void Clock_Carries_Milliseconds_Seconds_Minutes_And_Hours_And_Wraps_At_24_Hours()
        {
            Time_Manage_Object Clock_Object = new Time_Manage_Object();
            for (int i = 0; i < 17; i++)
            {
                // Seventeen steps of 60 ms make 1020 ms, carried into one second and 20 ms.
                Clock_Object.Inc_Time(60);
            }
            Assert.Equal("00:00:01:020", Clock_Object.Get_Time_As_String());

            Clock_Object.Hours = 23;
            Clock_Object.Minutes = 59;
            Clock_Object.Seconds = 59;
            Clock_Object.Miliseconds = 990;
            // 23:59:59:990 plus 20 ms carries through every unit and wraps to midnight with 10 ms
            // left over.
            Clock_Object.Inc_Time(20);
            Assert.Equal("00:00:00:010", Clock_Object.Get_Time_As_String());

            // A step over 1000 ms carries several seconds at once: 10 + 2500 = 2510 ms.
            Clock_Object.Inc_Time(2500);
            Assert.Equal("00:00:02:510", Clock_Object.Get_Time_As_String());
        }

        [Fact]
        public void Sample_Time_Is_Raised_To_10_In_The_Ctrl_And_To_50_In_The_Chart()
        {
            // The control raises 5 to 10 but gives the Chart 50, the Chart's own floor; 70 is
            // above both floors and passes through unchanged.
            Ctrl.Sample_Time = 5;
            Assert.Equal(10, Ctrl.Sample_Time);
            Assert.Equal(50, Viewer.SampleTime);

            Ctrl.Sample_Time = 70;
            Assert.Equal(70, Viewer.SampleTime);
        }

        [Fact]
        public void Scroll_Position_At_Or_Past_The_Sample_Count_Is_Ignored()
        {
            Ctrl.Show_Scroller = true;
            int Total = Samples_In_Width() + 20;
            for (int i = 0; i < Total; i++)
            {
                Ctrl.AddPoint(10);
            }
            // Total - 1, the newest sample, is accepted; Total is one past the end and leaves the
            // position unchanged, read back as a long.
            Raise(Scroll, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbTrack, Total - 1));
            Raise(Scroll, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbTrack, Total));
            Assert.Equal((long)Total - 1, Field("_Scroll_End_Data_Position"));
        }

        [Fact]
        public void No_Grid_Is_Drawn_At_A_Time_Base_Of_25_Or_Less()
        {
            // 25 draws no DimGray grid pixel while 26 draws some, so 25 is the largest time base
            // without a grid.
            Ctrl.Time_Base = 25;
            Assert.Equal(0, Count(Paint(), Color.DimGray));
            Ctrl.Time_Base = 26;
            Assert.NotEqual(0, Count(Paint(), Color.DimGray));
        }
    }
}
