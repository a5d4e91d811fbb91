/*
 * Reads a samples file into Int16 arrays, hosts one Chart_Ctrl on a form and echoes its scroll,
 * time-base and Total_G events to the console. Without --live, every sample is fed through the
 * file-loading calls once the form is shown, and peaks are added afterwards. With --live, peaks
 * are added first and a UI timer feeds one sample each Sample_Time milliseconds until the list
 * runs out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TalmeNo.Example
{
    /// <summary>
    /// A short host for Chart_Ctrl: loads a samples file (one sample a line, one value or X Y Z in
    /// raw units) at once, or with --live one sample a Sample_Time, and prints the control's events.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] Args)
        {
            if (Args.Length < 1)
            {
                Console.Error.WriteLine("usage: TalmeNo.Example.exe SAMPLES_FILE [--live]");
                // Exit code 2 marks a usage error; 0 is returned only after the window has closed.
                return 2;
            }
            // Blank lines are dropped, and an empty separator array splits on whitespace.
            // Int16.Parse throws on any token that is not a whole number in -32768..32767. A line
            // of three values is later read as X Y Z; a line with any other count uses only its
            // first value.
            List<Int16[]> Samples = File.ReadAllLines(Args[0])
                .Where(Line => Line.Trim() != "")
                .Select(Line => Line.Split(new char[0], StringSplitOptions.RemoveEmptyEntries).Select(Int16.Parse).ToArray())
                .ToList();
            Boolean Is_Live = Args.Contains("--live");

            Application.EnableVisualStyles();
            Form Main_Form = new Form();
            Main_Form.Text = "TalmeNo chart - " + Path.GetFileName(Args[0]);
            Chart_Ctrl Chart = new Chart_Ctrl();
            // The form takes the control's starting size before docking; after docking, the chart
            // follows the form's size.
            Main_Form.ClientSize = Chart.Size;
            Chart.Dock = DockStyle.Fill;
            Main_Form.Controls.Add(Chart);

            Chart.Scroll_Event_Trigger += (Sender, E) => Console.WriteLine("Scroll_Event_Trigger " + E.Type + " " + E.NewValue);
            Chart.Time_Base_Changed_Event_Trigger += (Sender, Value) => Console.WriteLine("Time_Base_Changed_Event_Trigger " + Value);
            Chart.Total_G_Changed_Event_Trigger += (Sender, Value) => Console.WriteLine("Total_G_Changed_Event_Trigger " + Value);

            if (Is_Live)
            {
                Chart.Show_Scroller = true;
                Add_Peaks(Chart, Samples);
                int Next_Sample = 0;
                // A Windows Forms timer ticks on the UI thread, so AddPoint runs on the thread
                // that owns the control.
                Timer Sample_Timer = new Timer();
                Sample_Timer.Interval = Chart.Sample_Time;
                Sample_Timer.Tick += (Sender, E) =>
                {
                    Int16[] Sample = Samples[Next_Sample++];
                    if (Sample.Length == 3)
                    {
                        Chart.AddPoint(Sample[0], Sample[1], Sample[2]);
                    }
                    else
                    {
                        Chart.AddPoint(Sample[0]);
                    }
                    if (Next_Sample >= Samples.Count)
                    {
                        Sample_Timer.Stop();
                    }
                };
                // Starting on Shown keeps samples from arriving before the window is on screen.
                Main_Form.Shown += (Sender, E) => Sample_Timer.Start();
            }
            else
            {
                Main_Form.Shown += (Sender, E) =>
                {
                    for (int i = 0; i < Samples.Count; i++)
                    {
                        // Only the final call passes true, which is when the control brings up the
                        // scroller at the newest sample.
                        Boolean Is_Last_Sample = i == Samples.Count - 1;
                        if (Samples[i].Length == 3)
                        {
                            Chart.AddPoint_When_Open_A_File(Samples[i][0], Samples[i][1], Samples[i][2], Is_Last_Sample);
                        }
                        else
                        {
                            Chart.AddPoint_When_Open_A_File(Samples[i][0], Is_Last_Sample);
                        }
                    }
                    Add_Peaks(Chart, Samples);
                };
            }
            Application.Run(Main_Form);
            return 0;
        }

        /// <summary>
        /// For a single-trace file, marks the highest sample as a high peak and the lowest as a low
        /// peak, each described by its value.
        /// </summary>
        private static void Add_Peaks(Chart_Ctrl Chart, List<Int16[]> Samples)
        {
            // Any line without exactly one value, as in a three-axis file, skips peaks altogether.
            if (Samples.Count == 0 || Samples.Any(Sample => Sample.Length != 1))
            {
                return;
            }
            List<Int16> Values = Samples.Select(Sample => Sample[0]).ToList();
            // IndexOf picks the first of equal values. For 3, 9, -2, 9 the high peak is at 1 and
            // the low peak at 2; a flat file puts both at 0.
            int High_Position = Values.IndexOf(Values.Max());
            int Low_Position = Values.IndexOf(Values.Min());
            Chart.AddPeak(High_Position, Values[High_Position].ToString(), true);
            Chart.AddPeak(Low_Position, Values[Low_Position].ToString(), false);
        }
    }
}
