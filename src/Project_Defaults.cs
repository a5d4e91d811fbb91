using System;
using System.Windows.Forms;
using System.Drawing;

namespace TalmeNo
{
    /// <summary>
    /// A class for holding the details of one point only
    /// </summary>
    public class Multiple_Data_Paint_Object
    {
        /// <summary>
        /// Raw signed 16-bit readings for one sample across the three axes.
        /// </summary>
        public Int16 X;
        public Int16 Y;
        public Int16 Z;

        public Multiple_Data_Paint_Object(Int16 _X, Int16 _Y, Int16 _Z)
        {
            this.X = _X;
            this.Y = _Y;
            this.Z = _Z;
        }
    }

    /// <summary>
    /// A class for holding the details of one peak info it's Position, description, an is it High or low Peak.
    /// </summary>
    public class Peak_Details_To_Paint_Object
    {
        /// <summary>
        /// Sample index the peak belongs to, in the same counting as the chart's samples.
        /// </summary>
        public long Pos;
        public String Description;
        /// <summary>
        /// True for a high peak and false for a low peak.
        /// </summary>
        public Boolean Is_High_Peak;

        //constructor
        public Peak_Details_To_Paint_Object(long _Pos, String _Description , Boolean _Is_High_Peak)
        {
            this.Pos = _Pos;
            this.Description = _Description;
            this.Is_High_Peak = _Is_High_Peak;
        }
    }

    /// <summary>
    /// A class for holding the details of one peak point.
    /// </summary>
    public class Peak_Point_Object
    {
        /// <summary>
        /// Screen coordinates already computed for drawing, unlike Pos, which is a sample index.
        /// </summary>
        public float X_Pos;
        public float Y_Pos;
        public Color Point_Color;
        public String Description;

        //constructor
        public Peak_Point_Object(float _X_Pos, float _Y_Pos, Color _Point_Color, String _Description)
        {
            this.X_Pos = _X_Pos;
            this.Y_Pos = _Y_Pos;
            this.Point_Color = _Point_Color;
            this.Description = _Description;
        }
    }

    /// <summary>
    /// A class for holding a Global time variable.
    /// </summary>
    public class Time_Manage_Object
    {
        public Int32 Miliseconds;
        public Int32 Seconds;
        public Int32 Minutes;
        public Int32 Hours;
        /// <summary>
        /// This becomes true on the first Inc_Time call and is cleared by Reset.
        /// </summary>
        public Boolean Is_Active;            //indicate if current sample started

        public Time_Manage_Object()
        {
            this.Reset();            
        }

        /// <summary>
        /// Time manage reset
        /// </summary>
        public void Reset()
        {
            this.Miliseconds = 0;
            this.Seconds = 0;
            this.Minutes = 0;
            this.Hours = 0;
            this.Is_Active = false;
        }
        /// <summary>
        /// Prepare the Log Time String.
        /// </summary>
        /// <returns>Hour:Minute:Second:Milisecond</returns>
        public String Get_Time_As_String()
        {
            // This gives hours, minutes and seconds as two digits and milliseconds as three, so 1
            // h 2 min 3 s 45 ms is "01:02:03:045".
            return this.Hours.ToString("00") + ":" +
                   this.Minutes.ToString("00") + ":" +
                   this.Seconds.ToString("00") + ":" +
                   this.Miliseconds.ToString("000");
        }

        /// <summary>
        /// Control the time vars.
        /// </summary>
        /// <param name="Total_Miliseconds_Passed">The amount of miliseconds that passed from last check.</param>
        public void Inc_Time(int Total_Miliseconds_Passed)
        {
            this.Is_Active = true;
            this.Miliseconds = this.Miliseconds + Total_Miliseconds_Passed;
            // Each whole 1000 ms carries one second, and the milliseconds over it are kept.
            while (this.Miliseconds >= 1000)
            {//a second passed, so take it off, and counts seconds.
                this.Miliseconds -= 1000;
                if (++this.Seconds >= 60)
                {//seconds passed, reset it and counts minutes.
                    this.Seconds = 0;
                    if (++this.Minutes >= 60)
                    {//minutes passed, reset it and counts hours
                        this.Minutes = 0;
                        // The clock wraps from 23:59:59 back to 00:00:00. No day count is kept.
                        if (++this.Hours >= 24)
                        {//hour passed reset.
                            this.Hours = 0;
                        }
                    }
                }
            }
        }
    }
}
