using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace TalmeNo
{
    /// <summary>
    /// The Graphic User Control Class
    /// </summary>
    public class Chart_Ctrl : UserControl
    {
        #region Delegrate ASync Events
        /// <summary>
        /// Delegrate the scrolling Change Event.
        /// </summary>
        public delegate void Scroll_Event_Handler(object sender, ScrollEventArgs e);

        /// <summary>
        /// Delegrate if the Time Base Changed.
        /// </summary>
        public delegate void Time_Base_Changed_Event_Handler(object sender, int Time_Base_Value);

        /// <summary>
        /// Delegrate if the G Changed.
        /// </summary>
        public delegate void Total_G_Changed_Event_Handler(object sender, float Total_G_Value);
        #endregion Delegrate ASync Events

        #region custom events
        /// <summary>
        /// Event controller used while theusercontrol is scrolling.
        /// </summary>
        public event Scroll_Event_Handler Scroll_Event_Trigger;

        /// <summary>
        /// Event controller used while theusercontrol Time base changed.
        /// </summary>
        public event Time_Base_Changed_Event_Handler Time_Base_Changed_Event_Trigger;

        /// <summary>
        /// Event controller used while theusercontrol G changed.
        /// </summary>
        public event Total_G_Changed_Event_Handler Total_G_Changed_Event_Trigger;
        #endregion custom events

        private float _ZoomX;
        private float _ZoomY;
        private Int32 _Sample_Time;
        private float _G_Val;
        private Int32 _TimeBase;
        private String _Axle_Name;
        private Boolean _Update_Time_Base_Value_From_Main_Application;
        private Boolean _Update_G_Value_From_Main_Application;
        //define visual controls
        private Boolean _Show_Scroller;
        private Boolean _Fill_Graph_Area;
        private Color _X_Color;
        private Color _Y_Color;
        private Color _Z_Color;
        private Color _Ctrl_Back_Color;
        private Color _Zero_Line_Color;    

        
        /// <summary>
        /// Class Constructor initialize all variables.
        /// </summary>
        public Chart_Ctrl()
        {
            // The fields are set before InitializeComponent and are only pushed to the chart by
            // Change_Ctrl_Settings. The designer defaults on Viewer_Ctrl are therefore overridden.
            this._ZoomX = 10;
            this._ZoomY = 10;
            this._G_Val = 1.512F;
            this._Sample_Time = 50;            
            this._TimeBase = 250;
            this._X_Color = Color.Cyan;
            this._Y_Color = Color.Yellow;
            this._Z_Color = Color.LimeGreen;
            this._Ctrl_Back_Color = Color.Black;
            this._Zero_Line_Color = Color.DeepSkyBlue;
            this._Fill_Graph_Area = false;
            this._Axle_Name = "X";
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint skips the separate background erase, which cuts
            // flicker on the frequent repaints made after each added point.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            // This is called after InitializeComponent because Viewer_Ctrl and the labels exist
            // only from then on.
            this.Change_Ctrl_Settings();
        }

        #region custom vars
        /// <summary>
        /// Show the scrolling controller way
        /// </summary>
        [Category("Data"), Description("Show Scroller Property")]
        public Boolean Show_Scroller
        {
            get { return this._Show_Scroller; }
            set 
            { 
                this._Show_Scroller = value;
                // Turning the scroller on or off takes effect at once, since visibility depends on
                // this flag and on the sample span.
                this.Check_If_Need_To_Show_Scroller(false);
                this.Update();
                this.Refresh();
            }
        }

        /// <summary>
        /// Enable or disable the filling of the graph area
        /// </summary>
        [Category("Data"), Description("Fill Graph Area Property")]
        public Boolean Fill_Graph_Area
        {
            get { return this._Fill_Graph_Area; }
            set 
            { 
                this._Fill_Graph_Area = value;
                this.Viewer_Ctrl.Fill_Graph_Area = value;
                this.Check_If_Need_To_Show_Scroller(false);
                this.Update();
                this.Refresh();
            }
        }

        /// <summary>
        /// Control X Axis Color
        /// </summary>
        [Category("Data"), Description("X Axle Color")]
        public Color X_Color
        {
            get { return this._X_Color; }
            set
            {
                this._X_Color = value;
                this.Change_Ctrl_Settings();
            }
        }

        /// <summary>
        /// Control Y Axis Color
        /// </summary>
        [Category("Data"), Description("Y Axle Color")]
        public Color Y_Color
        {
            get { return this._Y_Color; }
            set
            {
                this._Y_Color = value;
                this.Change_Ctrl_Settings();
            }
        }

        /// <summary>
        /// Control Z Axis Color
        /// </summary>
        [Category("Data"), Description("Z Axle Color")]
        public Color Z_Color
        {
            get { return this._Z_Color; }
            set
            {
                this._Z_Color = value;
                this.Change_Ctrl_Settings();
            }
        }

        /// <summary>
        /// Control Ctrl Background Color Axis Color
        /// </summary>
        [Category("Data"), Description("Ctrl Background Color")]
        public Color Object_BackColor
        {
            get { return this._Ctrl_Back_Color; }
            set
            {
                this._Ctrl_Back_Color = value;
                this.Change_Ctrl_Settings();
            }
        }

        /// <summary>
        /// Control Zero Line Color
        /// </summary>
        [Category("Data"), Description("Zero Line Color")]
        public Color Zero_Line_Color
        {
            get { return this._Zero_Line_Color; }
            set
            {
                this._Zero_Line_Color = value;
                this.Change_Ctrl_Settings();
            }
        }

        /// <summary>
        /// Control Sample Time
        /// </summary>
        [Category("Data"), Description("Control Sample Time In Microseconds")]
        public Int32 Sample_Time
        {
            get { return this._Sample_Time; }
            set
            {
                // Values below 10 are raised to 10, so the chart never gets a smaller sample time.
                if (value < 10)
                {//minimal smaple time is 10MicroSec..
                    value = 10;
                }
                this._Sample_Time = value;
                this.Change_Ctrl_Settings();
            }
        }

        /// <summary>
        /// The Zoom in X axes
        /// </summary>
        [Category("Data"), Description("Zoom On X Axle")]
        public float Zoom_X
        {
            get { return this._ZoomX; }
            set
            {
                this._ZoomX = value;
                this.Change_Ctrl_Settings();
            }
        }

        /// <summary>
        /// The Zoom in Y axes.
        /// </summary>
        [Category("Data"), Description("Zoom On Y Axle")]
        public float Zoom_Y
        {
            get { return this._ZoomY; }
            set
            {
                this._ZoomY = value;
                this.Change_Ctrl_Settings();
            }
        }

        /// <summary>
        /// Total G Property
        /// </summary>
        [Category("Data"), Description("Total G")]
        public float TotalG
        {
            get { return this._G_Val; }
            set
            {
                this._G_Val = value;
                this.Change_Ctrl_Settings();
            }
        }

        /// <summary>
        /// The Time Base Property
        /// </summary>
        [Category("Data"), Description("Control Time Base In Microseconds")]
        public Int32 Time_Base
        {
            get { return this._TimeBase; }
            set
            {
                // Writing the numeric control fires Time_Base_Numeric_ValueChanged with the flag
                // clear. That also raises Time_Base_Changed_Event_Trigger to the host and applies
                // the settings a second time.
                this._TimeBase = value;
                // The value must lie within the control's range of 1 to 1000, or the setter
                // throws.
                this.Time_Base_Numeric.Value = value;
                this.Change_Ctrl_Settings();
            }
        }

        /// <summary>
        /// Gets or Sets the Axle Name Property
        /// </summary>
        [Category("Data"), Description("Axle Name")]
        public String Axle_Name
        {
            get { return this._Axle_Name; }
            // Only the label text changes. The chart is not redrawn.
            set { this._Axle_Name = value; this.Axis_Name_Label.Text = this._Axle_Name; }
        }
        #endregion custom vars
        
        /// <summary>
        /// Summing up a point for a single sample.
        /// </summary>
        /// <param name="Data">Data to be added into the graph</param>
        public void AddPoint(Int16 Data)
        {
            // Every single-axis sample recomputes the scroller and repaints the whole control.
            this.Viewer_Ctrl.AddPoint(Data);            
            this.Check_If_Need_To_Show_Scroller(true);
            this.Update();
            this.Refresh();
        }

        /// <summary>
        /// Summing up a point for a mulitple samples.
        /// </summary>
        /// <param name="X">X Axle</param>
        /// <param name="Y">Y Axle</param>
        /// <param name="Z">Z Axle</param>
        public void AddPoint(Int16 X, Int16 Y, Int16 Z)
        {
            // Every three-axis sample recomputes the scroller and repaints the whole control.
            this.Viewer_Ctrl.AddPoint(X, Y, Z);
            this.Check_If_Need_To_Show_Scroller(true);
            this.Update();
            this.Refresh();
        }
        
        /// <summary>
        /// Adding a Peak infor to the chart.
        /// </summary>
        /// <param name="Position">at what position the peak is</param>
        /// <param name="Description">the Log Details</param>
        /// <param name="Is_High_Peak">is it a High or low peak</param>
        public void AddPeak(long Position, string Description, bool Is_High_Peak)
        {
            // The peak is stored by sample position. The scroller is not recomputed because the
            // sample count is unchanged.
            this.Viewer_Ctrl.Add_Peak_Value(Position, Description, Is_High_Peak);
            this.Update();
            this.Refresh();
        }

        /// <summary>
        /// The control Custom Add Points at the startup of a File (from host app).
        /// </summary>
        /// <param name="Data">The Point in time data</param>
        /// <param name="Is_Last_Sample">is it the last point in the data</param>
        public void AddPoint_When_Open_A_File(Int16 Data, Boolean Is_Last_Sample)
        {
            this.Viewer_Ctrl.AddPoint(Data);
            // During a bulk file load, only the last sample triggers the scroller and the repaint,
            // so there is no redraw per point.
            if (Is_Last_Sample)
            {
                // The field is set directly rather than through the property, to avoid an extra
                // scroller check and repaint before the one below.
                this._Show_Scroller = true;
                this.Check_If_Need_To_Show_Scroller(true);
                this.Update();
                this.Refresh();
            }
            
        }

        /// <summary>
        /// The control Custom Add Points at the startup of a File (from host app).
        /// </summary>
        /// <param name="X">X Point</param>
        /// <param name="Y">Y Point</param>
        /// <param name="Z">Z Point</param>
        /// <param name="Is_Last_Sample">is it the laste sample in the chain of samples</param>
        public void AddPoint_When_Open_A_File(Int16 X, Int16 Y, Int16 Z, Boolean Is_Last_Sample)
        {
            this.Viewer_Ctrl.AddPoint(X, Y, Z);
            if (Is_Last_Sample)
            {
                this._Show_Scroller = true;
                this.Check_If_Need_To_Show_Scroller(true);
                this.Update();
                this.Refresh();
            }
        }

        /// <summary>
        /// Clear The control.
        /// </summary>
        public void Clear()
        {
            try
            {
                this.Viewer_Ctrl.Clear();
                // Minimum is reset before Value, because setting Value below Minimum throws.
                this.Scroll.Minimum = 0 ;
                this.Scroll.Value = 0;
                this.Check_If_Need_To_Show_Scroller(false);
                this.Update();
                this.Refresh();
            }
            catch
            {
                //do nothing..
            }
        }

        /// <summary>
        /// Update the Scroll value
        /// </summary>
        /// <param name="New_Value">The New Value To Scroll To</param>
        public void Update_Scroll_Value(Int32 New_Value)
        {
            // The chart view is moved first, then the bar. A value outside Minimum to Maximum
            // throws here, because this method has no catch.
            this.Viewer_Ctrl.Set_Data_After_Scroll(New_Value);
            this.Scroll.Value = New_Value;
            this.Update();
            this.Refresh();
        }

        /// <summary>
        /// Update the Total G Value
        /// </summary>
        /// <param name="Value">The Value to update</param>
        public void Update_Total_G_Value(decimal Value)
        {
            // The flag tells Total_G_Value_Numeric_ValueChanged that this change came from the
            // host, so the change is applied without raising Total_G_Changed_Event_Trigger back to
            // the host. It is cleared once the value is set, also when the control already held
            // it and raised no ValueChanged.
            this._Update_G_Value_From_Main_Application = true;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside 0.018 to 32, so
            // the host must stay within that range.
            this.Total_G_Value_Numeric.Value = Value;
            this._Update_G_Value_From_Main_Application = false;
            // The value is read back from the control, so the chart uses the value the control
            // holds, rounded to its 3 decimal places.
            this._G_Val = (float)this.Total_G_Value_Numeric.Value;
            this.Change_Ctrl_Settings();
        }

        /// <summary>
        /// Update the Time Base Value
        /// </summary>
        /// <param name="Value">The Value to Update</param>
        public void Update_Time_Base_Value(decimal Value)
        {
            // As with the G value, the flag stops the change from being echoed back to the host
            // through Time_Base_Changed_Event_Trigger.
            this._Update_Time_Base_Value_From_Main_Application = true;
            // The allowed range is 1 to 1000. Anything outside it throws.
            this.Time_Base_Numeric.Value = Value;
            this._Update_Time_Base_Value_From_Main_Application = false;
            this._TimeBase = (int)this.Time_Base_Numeric.Value;
            this.Change_Ctrl_Settings();
        }

        #region events mng
        /// <summary>
        /// Event raise when the user control loaded.
        /// </summary>
        private void On_Load(object sender, EventArgs e)
        {
            try
            {
                this.Change_Ctrl_Settings();
            }
            catch
            {//do nothing
            }
        }

        /// <summary>
        /// On Resize Methode.
        /// </summary>
        private void On_Resize(object sender, EventArgs e)
        {
            // Resizing changes the chart width, and with it the visible sample count and the
            // scroll Minimum.
            try
            {                
                this.Change_Ctrl_Settings();
            }
            catch
            {//do nothing
            }
        }

        /// <summary>
        /// Scrolling Position change event (clicking on the scroll control).
        /// </summary>
        private void On_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // The chart is moved to the new position before the host is told, so a handler
                // sees the chart already updated.
                this.Viewer_Ctrl.Set_Data_After_Scroll(e.NewValue);
                if (this.Scroll_Event_Trigger != null)
                    this.Scroll_Event_Trigger(this, e);
            }
            catch
            {//just do nothing..
            }
        }
        
        /// <summary>
        /// Numeric On value changed is trigger when the value is changed in the NumericUPDown control.
        /// </summary>
        private void Time_Base_Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Only a change made by the user in the control is reported to the host. A host-driven
            // change, marked by the flag, is only applied.
            if (!this._Update_Time_Base_Value_From_Main_Application)
            {
                this._TimeBase = (Int32)this.Time_Base_Numeric.Value;
                this.Change_Ctrl_Settings();
                if (this.Time_Base_Changed_Event_Trigger != null)
                {//event time base changed. update main app.
                    this.Time_Base_Changed_Event_Trigger(this, (Int32)this.Time_Base_Numeric.Value);
                }
            }
            // The flag is one-shot, so it is cleared whether or not it was set.
            this._Update_Time_Base_Value_From_Main_Application = false;
        }

        /// <summary>
        /// Total G Change trigger will update application if needed.
        /// </summary>
        private void Total_G_Value_Numeric_ValueChanged(object sender, EventArgs e)
        {
            if (!this._Update_G_Value_From_Main_Application)
            {
                this._G_Val = (float)this.Total_G_Value_Numeric.Value;
                this.Change_Ctrl_Settings();
                if (this.Total_G_Changed_Event_Trigger != null)
                {//event total G changed. update main app.
                    this.Total_G_Changed_Event_Trigger(this, (float)this.Total_G_Value_Numeric.Value);
                }
            }
            // The flag is one-shot, so it is cleared whether or not it was set.
            this._Update_G_Value_From_Main_Application = false;
        }
        #endregion events mng

        #region private methods
        /// <summary>
        /// Change the controller settings and view
        /// </summary>
        private void Change_Ctrl_Settings()
        {
            try
            {
                this.Viewer_Ctrl.GridScaleX = this._ZoomX;
                this.Viewer_Ctrl.GridScaleY = this._ZoomY;
                this.Viewer_Ctrl.G_Value = this._G_Val;
                this.Viewer_Ctrl.Time_Base = this._TimeBase;
                this.Viewer_Ctrl.Fill_Graph_Area = this._Fill_Graph_Area;
                //now hadle color change.
                this.Viewer_Ctrl.X_Color = this._X_Color;
                this.Viewer_Ctrl.Y_Color = this._Y_Color;
                this.Viewer_Ctrl.Z_Color = this._Z_Color;
                this.Viewer_Ctrl.BackColor = this._Ctrl_Back_Color;
                this.Viewer_Ctrl.ZeroLineColor = this._Zero_Line_Color;
                this.Viewer_Ctrl.SampleTime = this._Sample_Time;
                // The labels mirror the chart's full-scale value, so 1.512 shows as "+1.512g" and
                // "-1.512g".
                this.PosotivelabelX.Text = "+" + this.Viewer_Ctrl.G_Value.ToString() + "g";
                this.NegativelabelX.Text = "-" + this.Viewer_Ctrl.G_Value.ToString() + "g";
                //check if need to show scroller!!
                this.Check_If_Need_To_Show_Scroller(false);
                // Update paints pending regions now, and Refresh then invalidates and redraws the
                // whole control with its children at once.
                this.Update();
                this.Refresh();
            }
            catch
            {
                //just do nothing..
            }
        }
        
        /// <summary>
        /// When the logic of the application want to update the scroller.
        /// </summary>
        private void Check_If_Need_To_Show_Scroller(Boolean From_Points_Adding)
        {
            try
            {
                if (this._Show_Scroller)
                {//need to show scroller..
                    float ShowArea;
                    // Samples are cast to Int32 for the scroll bar, so the scroll range is bounded
                    // by Int32 even though the count is Int64.
                    Int64 Total_Samples = this.Viewer_Ctrl.Get_Total_Samples();
                    float X_Step_Size = this.Viewer_Ctrl.Get_X_Step_Size();
                    // The width divided by the pixel step gives how many samples fit on one
                    // screen. This value becomes the scroll Minimum.
                    Int32 Total_Points_To_Show = (Int32)(this.Viewer_Ctrl.Width / X_Step_Size);
                    ShowArea = Total_Samples * X_Step_Size;

                    // The scroller is needed only when the samples drawn at the current step no
                    // longer fit in the chart width. For example, a width of 457 and a step of 2
                    // give 228 visible points, and 300 samples span 600 pixels, so the bar is
                    // shown.
                    if (ShowArea >= this.Viewer_Ctrl.Width)
                    {
                        this.Scroll.Visible = true;
                        // Maximum is set before Value so the newest sample is a legal position.
                        // Minimum comes last and equals the visible point count, so the left edge
                        // can never scroll before the first full screen. With the example above
                        // this gives Maximum 300, Value 300 and Minimum 228.
                        this.Scroll.Maximum = (Int32)Total_Samples;                        
                        this.Scroll.Value = (Int32)Total_Samples;
                        this.Scroll.Minimum = Total_Points_To_Show;
                    }
                    else
                    {//No need for scroller..
                        this.Scroll.Visible = false;
                    }
                }
                else
                {//No need for scroller..
                    this.Scroll.Visible = false;
                }
            }
            catch
            {//just do nothing..
            }
        }
        #endregion private methods

        #region Component Designer Methodes and vars
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Child controls are disposed by the
            // base class.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The Charter that Draw the points
        /// </summary>
        private Chart Viewer_Ctrl;
        /// <summary>
        /// Horizontal Scrolling control.
        /// </summary>
        private HScrollBar Scroll;
        /// <summary>
        /// A label that holds the decription of the right side nicks.
        /// </summary>
        private Label NegativelabelX;
        /// <summary>
        /// A label that holds the decription of the left side nicks.
        /// </summary>
        private Label PosotivelabelX;
        /// <summary>
        /// Set The time base control.
        /// </summary>
        private NumericUpDown Time_Base_Numeric;
        /// <summary>
        /// A label that holds the decription of the time base control.
        /// </summary>
        private System.Windows.Forms.Label Time_Base_Label;
        /// <summary>
        /// Set the Total G Value.
        /// </summary>
        private NumericUpDown Total_G_Value_Numeric;
        /// <summary>
        /// A label that holds the decription of the total G control.
        /// </summary>
        private System.Windows.Forms.Label Total_G_Value_Label;
        /// <summary>
        /// Axis Name Label.
        /// </summary>
        private System.Windows.Forms.Label Axis_Name_Label;

        /// <summary>
        /// Implemantation methode of the control with all the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.Scroll = new System.Windows.Forms.HScrollBar();
            this.NegativelabelX = new System.Windows.Forms.Label();
            this.PosotivelabelX = new System.Windows.Forms.Label();
            this.Time_Base_Numeric = new System.Windows.Forms.NumericUpDown();
            this.Time_Base_Label = new System.Windows.Forms.Label();
            this.Total_G_Value_Numeric = new System.Windows.Forms.NumericUpDown();
            this.Total_G_Value_Label = new System.Windows.Forms.Label();
            this.Axis_Name_Label = new System.Windows.Forms.Label();
            this.Viewer_Ctrl = new Chart();
            ((System.ComponentModel.ISupportInitialize)(this.Time_Base_Numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Total_G_Value_Numeric)).BeginInit();
            this.SuspendLayout();
            // 
            // Scroll
            // 
            this.Scroll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Scroll.Location = new System.Drawing.Point(140, 109);
            this.Scroll.Name = "Scroll";
            this.Scroll.Size = new System.Drawing.Size(459, 16);
            this.Scroll.SmallChange = 3;
            this.Scroll.TabIndex = 279;
            this.Scroll.Visible = false;
            this.Scroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.On_Scroll);
            // 
            // NegativelabelX
            // 
            this.NegativelabelX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NegativelabelX.AutoSize = true;
            this.NegativelabelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.NegativelabelX.ForeColor = System.Drawing.Color.White;
            this.NegativelabelX.Location = new System.Drawing.Point(602, 92);
            this.NegativelabelX.Name = "NegativelabelX";
            this.NegativelabelX.Size = new System.Drawing.Size(39, 13);
            this.NegativelabelX.TabIndex = 278;
            this.NegativelabelX.Text = "9.995";
            // 
            // PosotivelabelX
            // 
            this.PosotivelabelX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PosotivelabelX.AutoSize = true;
            this.PosotivelabelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.PosotivelabelX.ForeColor = System.Drawing.Color.White;
            this.PosotivelabelX.Location = new System.Drawing.Point(602, 6);
            this.PosotivelabelX.Name = "PosotivelabelX";
            this.PosotivelabelX.Size = new System.Drawing.Size(39, 13);
            this.PosotivelabelX.TabIndex = 277;
            this.PosotivelabelX.Text = "9.995";
            // 
            // Time_Base_Numeric
            // 
            this.Time_Base_Numeric.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Time_Base_Numeric.Location = new System.Drawing.Point(73, 31);
            this.Time_Base_Numeric.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Time_Base_Numeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Time_Base_Numeric.Name = "Time_Base_Numeric";
            this.Time_Base_Numeric.Size = new System.Drawing.Size(63, 20);
            this.Time_Base_Numeric.TabIndex = 273;
            this.Time_Base_Numeric.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.Time_Base_Numeric.ValueChanged += new System.EventHandler(this.Time_Base_Numeric_ValueChanged);
            // 
            // Time_Base_Label
            // 
            this.Time_Base_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Time_Base_Label.AutoSize = true;
            this.Time_Base_Label.ForeColor = System.Drawing.Color.White;
            this.Time_Base_Label.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Time_Base_Label.Location = new System.Drawing.Point(12, 33);
            this.Time_Base_Label.Name = "Time_Base_Label";
            this.Time_Base_Label.Size = new System.Drawing.Size(57, 14);
            this.Time_Base_Label.TabIndex = 272;
            this.Time_Base_Label.Text = "Time Base";
            // 
            // Total_G_Value_Numeric
            // 
            this.Total_G_Value_Numeric.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Total_G_Value_Numeric.DecimalPlaces = 3;
            this.Total_G_Value_Numeric.Increment = new decimal(new int[] {
            18,
            0,
            0,
            196608});
            this.Total_G_Value_Numeric.Location = new System.Drawing.Point(73, 57);
            this.Total_G_Value_Numeric.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.Total_G_Value_Numeric.Minimum = new decimal(new int[] {
            18,
            0,
            0,
            196608});
            this.Total_G_Value_Numeric.Name = "Total_G_Value_Numeric";
            this.Total_G_Value_Numeric.Size = new System.Drawing.Size(63, 20);
            this.Total_G_Value_Numeric.TabIndex = 281;
            this.Total_G_Value_Numeric.Value = new decimal(new int[] {
            1512,
            0,
            0,
            196608});
            this.Total_G_Value_Numeric.ValueChanged += new System.EventHandler(this.Total_G_Value_Numeric_ValueChanged);
            // 
            // Total_G_Value_Label
            // 
            this.Total_G_Value_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Total_G_Value_Label.AutoSize = true;
            this.Total_G_Value_Label.ForeColor = System.Drawing.Color.White;
            this.Total_G_Value_Label.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Total_G_Value_Label.Location = new System.Drawing.Point(12, 59);
            this.Total_G_Value_Label.Name = "Total_G_Value_Label";
            this.Total_G_Value_Label.Size = new System.Drawing.Size(40, 14);
            this.Total_G_Value_Label.TabIndex = 280;
            this.Total_G_Value_Label.Text = "Total G";
            // 
            // Axis_Name_Label
            // 
            this.Axis_Name_Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Axis_Name_Label.AutoSize = true;
            this.Axis_Name_Label.Font = new System.Drawing.Font("Times New Roman", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Axis_Name_Label.ForeColor = System.Drawing.Color.White;
            this.Axis_Name_Label.Location = new System.Drawing.Point(605, 43);
            this.Axis_Name_Label.Name = "Axis_Name_Label";
            this.Axis_Name_Label.Size = new System.Drawing.Size(23, 22);
            this.Axis_Name_Label.TabIndex = 282;
            this.Axis_Name_Label.Text = "X";
            // 
            // Viewer_Ctrl
            // 
            this.Viewer_Ctrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Viewer_Ctrl.BackColor = System.Drawing.Color.Black;
            this.Viewer_Ctrl.Fill_Graph_Area = false;
            this.Viewer_Ctrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Viewer_Ctrl.G_Value = 1.512F;
            this.Viewer_Ctrl.GridColor = System.Drawing.Color.DimGray;
            this.Viewer_Ctrl.GridLineWide = 1F;
            this.Viewer_Ctrl.GridScaleX = 10F;
            this.Viewer_Ctrl.GridScaleY = 10F;
            this.Viewer_Ctrl.LineWide = 2F;
            this.Viewer_Ctrl.Location = new System.Drawing.Point(141, 6);
            this.Viewer_Ctrl.Margin = new System.Windows.Forms.Padding(4);
            this.Viewer_Ctrl.Name = "Viewer_Ctrl";
            this.Viewer_Ctrl.SampleTime = 50;
            this.Viewer_Ctrl.Size = new System.Drawing.Size(457, 99);
            this.Viewer_Ctrl.TabIndex = 0;
            this.Viewer_Ctrl.Time_Base = 1000;
            this.Viewer_Ctrl.X_Color = System.Drawing.Color.Aqua;
            this.Viewer_Ctrl.Y_Color = System.Drawing.Color.Yellow;
            this.Viewer_Ctrl.Z_Color = System.Drawing.Color.LimeGreen;
            this.Viewer_Ctrl.ZeroLineColor = System.Drawing.Color.Lime;
            this.Viewer_Ctrl.ZeroLineWide = 1F;
            // 
            // Chart_Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.Axis_Name_Label);
            this.Controls.Add(this.Total_G_Value_Numeric);
            this.Controls.Add(this.Total_G_Value_Label);
            this.Controls.Add(this.Time_Base_Numeric);
            this.Controls.Add(this.Scroll);
            this.Controls.Add(this.NegativelabelX);
            this.Controls.Add(this.PosotivelabelX);
            this.Controls.Add(this.Time_Base_Label);
            this.Controls.Add(this.Viewer_Ctrl);
            this.MinimumSize = new System.Drawing.Size(674, 133);
            this.Name = "Chart_Ctrl";
            this.Size = new System.Drawing.Size(674, 133);
            this.Load += new System.EventHandler(this.On_Load);
            this.Resize += new System.EventHandler(this.On_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.Time_Base_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Total_G_Value_Numeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer
    }
}
