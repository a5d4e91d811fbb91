/*
 * Draws a scrolling strip chart of acceleration samples in a WinForms user control. Callers push
 * samples through AddPoint, either one value or three axes, and can add peak markers; these go
 * into lists guarded by one Mutex, and the sample count drives the time counter and the end of the
 * visible window. Each Paint event takes the Mutex and draws the layers in order: grid,
 * single-value line, three axis lines, zero line, cursors and text readouts, each over the one
 * before. The visible window is the latest samples that fit across Width at Get_X_Step_Size pixels
 * each, ending at the scroll position. Mouse handlers set cursor and readout state that the next
 * paint reads.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace TalmeNo
{
    /// <summary>
    /// Chart UI control - paints acceleration samples over a grid, with cursors, values and peak markers
    /// </summary>
    public partial class Chart : UserControl
    {
        // *******************************************************
        // Global definitions
        // *******************************************************
        private const float _ONE_G_CONST        = 55;
        /// <summary>
        /// Also the lowest value SampleTime accepts.
        /// </summary>
        private const int _DEFAULT_SAMPLE_TIME  = 50;       // ms

        private float       _LineWide           = 2;
        private float       _GridLineWide       = 1;
        private float       _ZeroLineWide       = 1;
        /// <summary>
        /// One grid division spans Time_Base ms, so with the defaults each sample sits 50 / 250 *
        /// 10 = 2 px from the previous one.
        /// </summary>
        private float       _gridScaleX         = 10;     // Horizontal Section Units in pixels
        private float       _gridScaleY         = 10;     // Vertical Section Units in pixels
        /// <summary>
        /// Grows by one X step per sample until it reaches Width; after that AddPoint advances
        /// _gridPos instead.
        /// </summary>
        private float       _X_Current_Position;          // X Position for Data Insert
        /// <summary>
        /// Half the vertical range in G: the control's height spans -_G_Value to +_G_Value G, i.e.
        /// plus or minus _G_Value * 55 raw units.
        /// </summary>
        private float       _G_Value            = 1.512f; // Y value for -1*G and +1*G
        private int         _Sample_Time        = _DEFAULT_SAMPLE_TIME;           // ms
        /// <summary>
        /// Milliseconds per horizontal grid division; the grid is drawn only when this exceeds 25.
        /// </summary>
        private int         _Time_Base          = 250; //ms
        /// <summary>
        /// When true, the area under the single-value line is filled in red.
        /// </summary>
        private bool        _Fill_Graph_Area    = false;        // for marker
        private Color       _gridColor          = Color.DimGray;    // Grid Color
        private Color       _XColor             = Color.Aqua;       // X DataColor
        private Color       _YColor             = Color.Yellow;     // Y DataColor
        private Color       _ZColor             = Color.LimeGreen;  // Z DataColor
        /// <summary>
        /// X pixel of the red reference cursor placed by a click; -1 means none, and every AddPoint
        /// clears it.
        /// </summary>
        private int         _Cursor             = -1;
        /// <summary>
        /// Mouse crosshair position; both values are -1 while the pointer is outside the control.
        /// </summary>
        private int         _Cursor_Vertical    = -1;
        private int         _Cursor_Horizontal  = -1;
        /// <summary>
        /// Counts samples from both AddPoint overloads together.
        /// </summary>
        private long        _Total_Samples      = 0;
        /// <summary>
        /// Index one past the last sample shown once the data is wider than the control; AddPoint
        /// moves it to the newest sample and Set_Data_After_Scroll moves it back.
        /// </summary>
        private long        _Scroll_End_Data_Position = 0;
        private Color       _zeroLineColor      = Color.Lime;       //Zero Line Color
        /// <summary>
        /// Wraps modulo Width once the chart is full; Clear sets it back to 0.
        /// </summary>
        private ushort      _gridPos            = 0;                // Pixel Position where graph grid start
        /// <summary>
        /// Guards the lists and view state between the thread adding data and the UI thread. A
        /// Mutex can be re-entered by its owner, so paint helpers can take it again while On_Paint
        /// holds it, as long as each WaitOne is matched by a ReleaseMutex.
        /// </summary>
        private Mutex       _pointMutex         = new Mutex();
        /// <summary>
        /// Three-axis samples; while it has any entries the grid window follows its count rather
        /// than _Original_Data_List's.
        /// </summary>
        private List<Multiple_Data_Paint_Object> _Multiple_Lines_Data_List = new List<Multiple_Data_Paint_Object>();

        private List<Peak_Details_To_Paint_Object>  _Peaks_Data_List        = new List<Peak_Details_To_Paint_Object>();
        /// <summary>
        /// Single-value samples, drawn in X_Color with optional fill and peak markers.
        /// </summary>
        private List<short>         _Original_Data_List     = new List<short>();
        /// <summary>
        /// Pixel points of the single-value line, rebuilt on each paint.
        /// </summary>
        private List<PointF>        _pointList              = new List<PointF>();
        /// <summary>
        /// Readout texts; an empty string means the readout is not drawn.
        /// </summary>
        private string              _Mouse_G_Value          = "";
        private string              _Mouse_Total_Time       = "";
        private Time_Manage_Object  _Main_Timer             = new Time_Manage_Object();


        // *******************************************************
        // Conntruct function
        // *******************************************************
        public Chart()
        {
            InitializeComponent();
            // UserPaint makes the control draw itself in On_Paint, and AllPaintingInWmPaint skips
            // the separate background erase.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        // *************************************
        // For the Designer Interface
        // *************************************
        public int SampleTime
        {
            get { return _Sample_Time; }
            // Values below 50 ms are raised to 50. Because the step is read at paint time, a new
            // sample time changes the spacing of every stored sample, not only new ones.
            set { if (value < _DEFAULT_SAMPLE_TIME) { value = _DEFAULT_SAMPLE_TIME; } _Sample_Time = value; Refresh_Ctrl(); }
        }

        public float LineWide
        {
            get { return _LineWide; }
            // A width of zero or less is ignored and the old value kept; the other numeric setters
            // below follow the same rule.
            set { if (value > 0) { _LineWide = value; Refresh_Ctrl(); } }
        }

        public float ZeroLineWide
        {
            get { return _ZeroLineWide; }
            set { if (value > 0) { _ZeroLineWide = value; Refresh_Ctrl(); } }
        }

        public float GridLineWide
        {
            get { return _GridLineWide; }
            set { if (value > 0) { _GridLineWide = value; Refresh_Ctrl(); } }
        }

        public Color GridColor
        {
            get { return _gridColor; }
            // Colours accept any value and the control repaints at once.
            set { _gridColor = value; Refresh_Ctrl(); }
        }

        public Color X_Color
        {
            get { return _XColor; }
            set { _XColor = value; Refresh_Ctrl(); }
        }

        public Color Y_Color
        {
            get { return _YColor; }
            set { _YColor = value; Refresh_Ctrl(); }
        }

        public Color Z_Color
        {
            get { return _ZColor; }
            set { _ZColor = value; Refresh_Ctrl(); }
        }

        public Color ZeroLineColor
        {
            get { return _zeroLineColor; }
            set { _zeroLineColor = value; Refresh_Ctrl(); }
        }

        public float GridScaleX
        {
            get { return _gridScaleX; }
            // Must stay positive: it divides the mouse time readout and is both the modulo and the
            // step of the grid loop.
            set { if (value > 0) { _gridScaleX = value; Refresh_Ctrl(); } }
        }

        public float GridScaleY
        {
            get { return _gridScaleY; }
            set { if (value > 0) { _gridScaleY = value; Refresh_Ctrl(); } }
        }

        public float G_Value
        {
            get { return _G_Value; }
            // Rescales every sample vertically, since Get_Y_Real_Position reads it on each paint.
            set { if (value > 0) { _G_Value = value; Refresh_Ctrl(); } }
        }

        public int Time_Base
        {
            get { return _Time_Base; }
            // Divides the X step size, so keeping it positive keeps the step finite.
            set { if (value > 0) { _Time_Base = value; Refresh_Ctrl(); } }
        }

        public bool Fill_Graph_Area
        {
            get { return _Fill_Graph_Area; }
            set { _Fill_Graph_Area = value; Refresh_Ctrl(); }
        }
        // *************************************
        // Service Functions
        // *************************************

        /// <summary>
        /// Clear the chart, init all values
        /// </summary>
        public void Clear()
        {
            // Holds the Mutex for the whole reset, so a concurrent AddPoint or paint waits until
            // all state is reset.
            _pointMutex.WaitOne();
            _pointList.Clear();
            _Original_Data_List.Clear();
            _Multiple_Lines_Data_List.Clear();
            _Peaks_Data_List.Clear();
            _gridPos = 0;
            _X_Current_Position = 0;
            _Total_Samples = 0;
            // -1 puts the window end before the first sample; the next AddPoint sets it to 1.
            _Scroll_End_Data_Position = -1;
            _Main_Timer.Reset();
            Reset_Cursor();
            Refresh_Ctrl();
            _pointMutex.ReleaseMutex();
        }

        /// <summary>
        /// Clears only the click cursor and its time readout; the mouse crosshair and G readout
        /// stay.
        /// </summary>
        private void Reset_Cursor()
        {
            _Cursor = -1;
            _Mouse_Total_Time = "";
        }

        /// <summary>
        /// Get total points count
        /// </summary>
        public long Get_Total_Samples()
        {
            return _Total_Samples;
        }

        private void Refresh_Ctrl()
        {
            // Update paints any pending invalid region, then Refresh invalidates the whole control
            // and repaints it at once.
            Update();
            Refresh();
        }

        public float Get_X_Step_Size()
        {
            // The float cast avoids integer division: 50 / 250 would be 0. The result is the
            // fraction of a grid division one sample covers, times the division width; the
            // defaults give 0.2 * 10 = 2 px.
            float X_Step = (float)_Sample_Time / _Time_Base;   //ms/ms
            X_Step *= _gridScaleX;
            return X_Step;
        }

        public void Set_Data_After_Scroll(int New_Position)
        {
            // Positions at or beyond the sample count are ignored; a later AddPoint moves the
            // window back to the newest sample.
            if (New_Position < _Total_Samples)
            {
                _Scroll_End_Data_Position = New_Position;
                Refresh_Ctrl();
            }
        }

        /// <summary>
        /// Calculat the Y paint position for the given Original_Y value
        /// </summary>
        private float Get_Y_Real_Position(short Original_Y)
        {
            // 55 raw units count as 1 G, so the full height covers 2 * _G_Value G; with the
            // default 1.512 that is 166.32 raw units.
            float Total_G                   = _G_Value * _ONE_G_CONST * 2; // From -1*G to 1*G
            float Equal_1_On_Control_Scale  = Height / Total_G;
            float YPos  = Original_Y * Equal_1_On_Control_Scale;
            
            // Raw 0 sits at mid-height and positive values go up. Example at Height 200: 200 /
            // 166.32 is about 1.2 px per unit, so raw 55 lands at 100 - 66.1, about 33.9.
            return (Height / 2f) - YPos;
        }

        /// <summary>
        /// Inverse of Get_Y_Real_Position, then divided by 55 to give G instead of raw units; y =
        /// 33.9 at Height 200 gives about 1.00 G.
        /// </summary>
        private float Get_G_From_Position(float Position_Y)
        {
            float Total_G = _G_Value * _ONE_G_CONST * 2; // From -1*G to 1*G
            float Equal_1_On_Control_Scale = Height / Total_G;
            Position_Y = (Height / 2f) - Position_Y;
            Position_Y /= Equal_1_On_Control_Scale;

            Position_Y /= _ONE_G_CONST;
            return Position_Y;
        }

        // *************************************
        // PUBLIC
        // *************************************
        public void Add_Peak_Value(long Position, string Description, bool Is_High_Peak)
        {
            _pointMutex.WaitOne();
            // Position is matched against absolute sample indexes at paint time, so a peak can be
            // added before or after its sample. Peaks are painted only by Paint_Control_Data, so
            // they show only on the single-value line.
            _Peaks_Data_List.Add(new Peak_Details_To_Paint_Object(Position, Description, Is_High_Peak));
            _pointMutex.ReleaseMutex();
        }

        /// <summary>
        /// Add data point to the chart control, the point will be paint on next control paint request
        /// </summary>
        /// <param name="Data">Point data as short</param>
        public void AddPoint(short Data)
        {
            _pointMutex.WaitOne();
            _Original_Data_List.Add(Data);
            _Total_Samples++;
            // Every sample advances the time counter by SampleTime, whether or not it is visible.
            _Main_Timer.Inc_Time(_Sample_Time);

            // Each new sample snaps the view back to the newest data and removes the click cursor.
            _Scroll_End_Data_Position = _Total_Samples;
            Reset_Cursor();

            // While the chart is filling, X advances one step per sample; once it reaches Width,
            // _gridPos counts on instead, wrapping modulo Width, and Math.Max keeps the divisor at
            // least 1 when Width is 0.
            if (_X_Current_Position >= Width)
            {
                _gridPos = (ushort)((_gridPos + 1) % Math.Max(Width, 1));
            }
            else
            {
                _X_Current_Position += Get_X_Step_Size();
            }
            _pointMutex.ReleaseMutex();
        }

        public void AddPoint(short X, short Y, short Z)
        {
            _pointMutex.WaitOne();
            // Shares _Total_Samples, the timer, the scroll position and _X_Current_Position with
            // the single-value overload.
            _Multiple_Lines_Data_List.Add(new Multiple_Data_Paint_Object(X, Y, Z));
            _Total_Samples++;
            _Main_Timer.Inc_Time(_Sample_Time);

            _Scroll_End_Data_Position = _Total_Samples;
            Reset_Cursor();

            if (_X_Current_Position >= Width)
            {
                _gridPos = (ushort)((_gridPos + 1) % Math.Max(Width, 1));
            }
            else
            {
                _X_Current_Position += Get_X_Step_Size();
            }
            _pointMutex.ReleaseMutex();
        }

        


        // *************************************
        // Public Event Handlers
        // *************************************
        private void On_Ctrl_Load(object sender, EventArgs e)
        {
            // Double buffering draws each repaint off-screen and shows it at once, which avoids
            // flicker during the frequent refreshes from mouse moves and new data.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
        }

        private void On_Ctrl_Click(object sender, EventArgs e)
        {            
            _pointMutex.WaitOne();
            try
            {
                // The first click places the cursor at the click's X and the next click removes
                // it. If e is not MouseEventArgs, the cast throws and the empty catch leaves the
                // cursor unchanged.
                if (_Cursor == -1)
                {
                    _Cursor = ((MouseEventArgs)e).X;
                }
                else
                {
                    Reset_Cursor();
                }
                Refresh_Ctrl();
            }
            catch { }
            _pointMutex.ReleaseMutex();
        }

        private void On_Mouse_Leave(object sender, EventArgs e)
        {
            _pointMutex.WaitOne();
            try
            {
                // Clears the crosshair and both readouts; the click cursor itself stays.
                _Mouse_G_Value = "";
                _Mouse_Total_Time = "";
                _Cursor_Vertical = -1;
                _Cursor_Horizontal = -1;
                Refresh_Ctrl();
            }
            catch { }
            _pointMutex.ReleaseMutex();
        }

        private void On_Mouse_Move(object sender, MouseEventArgs e)
        {
            try
            {
                _pointMutex.WaitOne();
                _Cursor_Vertical = e.X;
                _Cursor_Horizontal = e.Y;

                // Converts the pointer's y to G, then back to raw units for the readout; with the
                // pointer at mid-height the text reads 0.00 G ( 0 Acc Value ). The int cast
                // truncates toward zero.
                float YValue = Get_G_From_Position(e.Y);
                float AccValue = YValue * _ONE_G_CONST;
                _Mouse_G_Value = YValue.ToString("0.00") + " G ( " + ((int)AccValue).ToString() + " Acc Value )";

                if (_Cursor != -1)
                {
                    // Elapsed time from the click cursor is the pixel distance in grid divisions
                    // times Time_Base. With the cursor at 100, the pointer at 150 and the
                    // defaults: 50 / 10 * 250 = 1250 ms. Left of the cursor the value is negative.
                    float Total_Time = (e.X - _Cursor) / _gridScaleX * _Time_Base;
                    _Mouse_Total_Time = Total_Time.ToString("0.00") + " ms";
                }

                Refresh_Ctrl();
            }
            catch { }
            _pointMutex.ReleaseMutex();
        }

        /// <summary>
        /// Repaint the chart
        /// </summary>
        private void On_Paint(object sender, PaintEventArgs e)
        {
            _pointMutex.WaitOne();
            try
            {
                Paint_Control_Grid(e.Graphics);
                
                Paint_Control_Data(e.Graphics);
                
                Paint_Multiple_Lines_Data(e.Graphics);

                // Drawn after the data so the zero line stays visible over it; Height / 2 is
                // integer division, matching the grid's centre line.
                e.Graphics.DrawLine(new Pen(_zeroLineColor, _ZeroLineWide), 0, Height / 2, Width, Height / 2);// draw 0 line
                
                Paint_Control_Cursors(e.Graphics);

                Paint_Control_Text_Values(e.Graphics);

            }
            catch { }
            _pointMutex.ReleaseMutex();
        }

        // *************************************
        // Internal Paint Functions
        // *************************************

        /// <summary>
        /// Draw the grid of the chart as defined by _gridScaleX,_gridScaleY
        /// </summary>
        /// <param name="Graphics_Object">Pointer to the GUI Draw Object</param>
        private void Paint_Control_Grid(Graphics Graphics_Object)
        {
            // Grid Lines
            try
            {
                // With a Time_Base of 25 ms or less, no grid is drawn at all.
                if (_Time_Base > 25)
                {
                    _pointMutex.WaitOne();
                    // Draw X Axis
                    float X_Step_Size = Get_X_Step_Size();
                    // Number of samples that fit across the control. The same window rule is
                    // repeated in both data painters, so grid and lines scroll together.
                    float Points_In_Width = Width / X_Step_Size;

                    int Stop_At     = (int)_Scroll_End_Data_Position;
                    int Start_At    = 0;

                    if (_Multiple_Lines_Data_List.Count > 0)
                    {
                        // If all samples fit, the window starts at 0; otherwise it ends at the
                        // scroll position and reaches back one control width, clamped at 0.
                        if (((int)Points_In_Width) >= _Multiple_Lines_Data_List.Count)
                        {
                            Stop_At = _Multiple_Lines_Data_List.Count;
                            Start_At = 0;
                        }
                        else
                        {
                            Stop_At = (int)_Scroll_End_Data_Position;
                            Start_At = Stop_At - (int)Points_In_Width;
                            if (Start_At < 0)
                            {
                                Start_At = 0;
                            }
                        }
                    }
                    else if (((int)Points_In_Width) >= _Original_Data_List.Count)
                    {
                        Stop_At     = _Original_Data_List.Count;
                        Start_At    = 0;
                    }
                    else
                    {
                        Stop_At = (int)_Scroll_End_Data_Position;
                        Start_At = Stop_At - (int)Points_In_Width;
                        if (Start_At < 0)
                        {
                            Start_At = 0;
                        }
                    }

                    // Shifts the vertical lines by the scrolled pixel distance so they move with
                    // the data. Example: Start_At 7 with step 2 gives 14 % 10 = 4, so lines start
                    // at 6, 16, 26; a remainder of 0 starts them at 10, not 0.
                    float Grid_Start_From    = ((int)(Start_At * X_Step_Size)) % _gridScaleX;
                        Grid_Start_From      = _gridScaleX - Grid_Start_From;

                    Pen Grid_Pen = new Pen(_gridColor, _GridLineWide);
                    for (float X_Pos = Grid_Start_From; X_Pos <= Width; X_Pos += _gridScaleX)
                    {
                        Graphics_Object.DrawLine(Grid_Pen, X_Pos, 0, X_Pos, Height);
                    }

                    // Draw Y Lines
                    float YPositive = Height / 2;
                    // Horizontal lines go out from mid-height in both directions, _gridScaleY
                    // apart, until the lower one passes Height; Height / 2 is integer division.
                    for (float YNegative = Height / 2; YNegative <= Height; )
                    {
                        Graphics_Object.DrawLine(Grid_Pen, 0, YNegative, Width, YNegative);
                        Graphics_Object.DrawLine(Grid_Pen, 0, YPositive, Width, YPositive);

                        YPositive  -= _gridScaleY;
                        YNegative  += _gridScaleY;
                    }
                    Grid_Pen.Dispose();
                    _pointMutex.ReleaseMutex();
                }
            }
            catch { }
        }

        private void Paint_Control_Data(Graphics Graphics_Object)
        {
            try
            {
                // At least two samples are needed to form a line.
                if (_Original_Data_List.Count > 1)
                {
                    _pointMutex.WaitOne();
                    float       X_Pos               = 0;
                    float       Y_Pos               = 0;
                    float       X_Step_Size         = Get_X_Step_Size();
                    float       Data_Points_In_Width= Width / X_Step_Size;
                    int         Stop_At             = (int)_Scroll_End_Data_Position;
                    int         Start_At            = 0;
                    List<Peak_Point_Object>         Peaks_List = new List<Peak_Point_Object>();

                    // Same window rule as the grid, applied to the single-value list only.
                    if (((int)Data_Points_In_Width) >= _Original_Data_List.Count)
                    {
                        Stop_At = _Original_Data_List.Count;
                        Start_At = 0;
                    }
                    else
                    {
                        Stop_At = (int)_Scroll_End_Data_Position;
                        Start_At = Stop_At - (int)Data_Points_In_Width;
                        if (Start_At < 0)
                        {
                            Start_At = 0;
                        }
                    }

                    _pointList.Clear();
                    for (int i = Start_At; i < Stop_At; i++)
                    {
                        // X restarts at 0 for the first sample in the window, so the oldest
                        // visible sample sits at the left edge.
                        Y_Pos = Get_Y_Real_Position(_Original_Data_List[i]);
                        _pointList.Add(new PointF(X_Pos, Y_Pos));

                        // Paint Marker
                        if (Fill_Graph_Area)
                        {
                            // Draws one red 5 px vertical line for each whole pixel of this
                            // sample's step, from the bottom edge up to the sample, filling the
                            // area under the line.
                            Pen Fill_Pen = new Pen(Color.Red, 5);
                            for (int a = 0; a < X_Step_Size; a++)
                            {
                                Graphics_Object.DrawLine(Fill_Pen , new PointF(X_Pos + a, Height ), new PointF(X_Pos + a, Y_Pos));
                            }
                            Fill_Pen.Dispose();
                        }
                        // Peaks are collected during the loop and painted after the line, so the
                        // markers sit on top of it.
                        Try_To_Update_List_With_Peak_To_Paint(i, X_Pos, Y_Pos, ref Peaks_List);
                        X_Pos += X_Step_Size;
                    }
                    if (_pointList.Count > 1)
                    {
                        // DrawLines needs at least two points.
                        Graphics_Object.DrawLines(new Pen(_XColor, _LineWide), _pointList.ToArray());
                    }
                    Check_If_Need_To_Update_Peaks_On_GUI(Peaks_List, Graphics_Object);
                    _pointMutex.ReleaseMutex();
                }
            }
            catch { }
        }

        private void Paint_Multiple_Lines_Data(Graphics Graphics_Object)
        {
            if (_Multiple_Lines_Data_List.Count > 1)
            {
                _pointMutex.WaitOne();
                try
                {
                    float X_Pos = 0;
                    float X_Step_Size = Get_X_Step_Size();
                    float Data_Points_In_Width = Width / X_Step_Size;
                    int Stop_At = (int)_Scroll_End_Data_Position;
                    int Start_At = 0;

                    // Start with clean lists
                    List<PointF> X_Pointslist = new List<PointF>();
                    List<PointF> Y_Pointslist = new List<PointF>();
                    List<PointF> Z_Pointslist = new List<PointF>();

                    if (((int)Data_Points_In_Width) >= _Multiple_Lines_Data_List.Count)
                    {
                        Stop_At = _Multiple_Lines_Data_List.Count;
                        Start_At = 0;
                    }
                    else
                    {
                        Stop_At = (int)_Scroll_End_Data_Position;
                        Start_At = Stop_At - (int)Data_Points_In_Width;
                        if (Start_At < 0)
                        {
                            Start_At = 0;
                        }
                    }

                    for (int i = Start_At; i < Stop_At; i++)
                    {
                        // Indexes outside the list are skipped without advancing X.
                        if ((i >= 0) && (i < _Multiple_Lines_Data_List.Count))
                        {                           
                            // Add a point to the given Axis Lines List
                            if (_Multiple_Lines_Data_List[i].X != 9999)
                            {
                                // Reached only when this axis value is not 9999; a 9999 value
                                // drops the point for that axis alone, so that axis's line joins
                                // its neighbours directly.
                                X_Pointslist.Add(new PointF(X_Pos, Get_Y_Real_Position(_Multiple_Lines_Data_List[i].X)));
                            }

                            if (_Multiple_Lines_Data_List[i].Y != 9999)
                            {
                                Y_Pointslist.Add(new PointF(X_Pos, Get_Y_Real_Position(_Multiple_Lines_Data_List[i].Y)));
                            }

                            if (_Multiple_Lines_Data_List[i].Z != 9999)
                            {
                                Z_Pointslist.Add(new PointF(X_Pos, Get_Y_Real_Position(_Multiple_Lines_Data_List[i].Z)));
                            }

                            // X advances once per sample even when some axes were skipped, keeping
                            // all three axes aligned in time.
                            X_Pos += X_Step_Size;
                        }
                    }

                    // Paint all axis        
                    if (X_Pointslist.Count > 1)
                    {
                        Graphics_Object.DrawLines(new Pen(_XColor, _LineWide), X_Pointslist.ToArray());
                    }

                    if (Y_Pointslist.Count > 1)
                    {
                        Graphics_Object.DrawLines(new Pen(_YColor, _LineWide), Y_Pointslist.ToArray());
                    }

                    if (Z_Pointslist.Count > 1)
                    {
                        Graphics_Object.DrawLines(new Pen(_ZColor, _LineWide), Z_Pointslist.ToArray());
                    }
                }
                catch
                {
                }
                _pointMutex.ReleaseMutex();
            }
        }

        private void Paint_Control_Cursors(Graphics Graphics_Object)
        {
            try
            {
                if (_Cursor != -1)
                {
                    // The click cursor is red and 2 px wide; the mouse crosshair below is fuchsia
                    // and 3 px wide.
                    Graphics_Object.DrawLine(new Pen(Color.Red, 2), _Cursor, 0, _Cursor, Height);
                }

                if (_Cursor_Vertical != -1)
                {
                    Graphics_Object.DrawLine(new Pen(Color.Fuchsia, 3), _Cursor_Vertical, 0, _Cursor_Vertical, Height);
                }

                if (_Cursor_Horizontal != -1)
                {
                    Graphics_Object.DrawLine(new Pen(Color.Fuchsia, 3), 0, _Cursor_Horizontal, Width, _Cursor_Horizontal);
                }
            }
            catch { }
        }

        private void Paint_Control_Text_Values(Graphics Graphics_Object)
        {
            try 
            { 
                if (_Mouse_G_Value != "")
                {
                    // Passing Width and Height puts the text in the bottom-right corner, because
                    // Paint_Text_String pulls it back inside.
                    Paint_Text_String(_Mouse_G_Value, Color.LimeGreen, Width, Height, Graphics_Object);
                }

                if (_Mouse_Total_Time != "")
                {
                    // X of 1 with Y of Height anchors this readout to the bottom-left corner.
                    Paint_Text_String(_Mouse_Total_Time, Color.LimeGreen, 1, Height, Graphics_Object);
                }

                if (_Main_Timer.Is_Active)
                {
                    // Top-left, shown only while the timer is active.
                    Paint_Text_String(_Main_Timer.Get_Time_As_String(), Color.LimeGreen, 1, 1, Graphics_Object);
                }
            }
            catch { }
        }
        
        private void Paint_Text_String(string Value, Color Value_Color, float X_Pos, float Y_Pos, Graphics Graphics_Object)
        {
            try
            {
                // Keep the string inside the control area
                SizeF  size = Graphics_Object.MeasureString(Value, Font);
                // Only the right and bottom edges are clamped; text given a negative X or Y, such
                // as a peak label near the top, is not moved.
                if ((X_Pos + size.Width) > Width)
                {
                    X_Pos = Width - size.Width;
                }

                if ((Y_Pos + size.Height) > Height)
                {
                    Y_Pos = Height - size.Height;
                }
                RectangleF back = new RectangleF(X_Pos, Y_Pos, size.Width, size.Height);
                // The brush is created per call and disposed after drawing.
                SolidBrush Value_Brush = new SolidBrush(Value_Color);
                Graphics_Object.FillRectangle(Brushes.Transparent, back);
                Graphics_Object.DrawString(Value, Font, Value_Brush, X_Pos, Y_Pos);
                Value_Brush.Dispose();
            }
            catch (Exception)
            { }
        }

        private void Try_To_Update_List_With_Peak_To_Paint(int Data_Pos, float X_Pos, float Y_Pos, ref List<Peak_Point_Object> Result_List)
        {
            // Scans all added peaks for each visible sample. The first peak found at an index is
            // used, so a later peak with the same index is never drawn.
            for (int i = 0; i < _Peaks_Data_List.Count; i++)
            {
                if (Data_Pos == _Peaks_Data_List[i].Pos)
                {
                    // High peaks are marked in LimeGreen, all others in Orange.
                    if (_Peaks_Data_List[i].Is_High_Peak)
                    {
                        Result_List.Add(new Peak_Point_Object(X_Pos, Y_Pos, Color.LimeGreen, _Peaks_Data_List[i].Description));
                    }
                    else
                    {
                        Result_List.Add(new Peak_Point_Object(X_Pos, Y_Pos, Color.Orange, _Peaks_Data_List[i].Description));
                    }
                    
                    return;
                }
            }
        }
        private void Check_If_Need_To_Update_Peaks_On_GUI(List<Peak_Point_Object> Data_List, Graphics Graphics_Object)
        {
            if (Data_List != null)
            {
                if (Data_List.Count > 0)
                {
                    for (int i = 0; i < Data_List.Count; i++)
                    {
                        // Each marker is 20 px wide, and its description starts 30 px above the
                        // sample in DeepSkyBlue.
                        Paint_Peak_Marker(Data_List[i].Point_Color, Data_List[i].X_Pos, Data_List[i].Y_Pos, 20, Graphics_Object);
                        Paint_Text_String(Data_List[i].Description, Color.DeepSkyBlue, Data_List[i].X_Pos, (Data_List[i].Y_Pos - 30f), Graphics_Object);
                    }
                }
            }
        }
        private void Paint_Peak_Marker(Color Value_Color, float X_Pos, float Y_Pos, float Marker_Size, Graphics Graphics_Object)
        {
            try
            {
                // A 0 to 360 degree pie is a full circle. Its bounding box starts at X_Pos, so the
                // circle sits to the right of the sample and is centred on it vertically.
                Graphics_Object.DrawPie     (new Pen(Value_Color), X_Pos, Y_Pos - (Marker_Size / 2), Marker_Size, Marker_Size, 0, 360);
                Graphics_Object.FillPie     (new SolidBrush(Value_Color), X_Pos, Y_Pos - (Marker_Size / 2), Marker_Size, Marker_Size, 0, 360);
            }
            catch { }
        }
    }
}
