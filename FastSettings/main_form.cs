namespace FastSettings
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using BigControls;
    using SystemTools;

    public class main_form : System.Windows.Forms.Form
    {
        //fields for control alignment
        private int top_offset = 10;
        private int left_offset = 10;
        private int trackbr_height = 100;
        private int button_size = 70;
        private int big_button_size = 100;
        private int button_offset = 16;
        private int label_height = 45;

        //field for new buttons
        ArrayList buttons_list = new ArrayList();
        
        //for iconifying main window
        private const int SW_MINIMIZED=6;

        bool activate_backlight;
        bool portrate;

        //localization strings
        private string back_light_lable ;
        private string multimedia_lable ;
        private string phone_lable ;

        
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
        private BigControls.image_button bkl_auto;
        private BigControls.image_button exit_bt;
        private System.Windows.Forms.Label label_mlt;
        private BigControls.big_trackbar trackbar_mlt;
        private BigControls.big_trackbar trackbar_sphone;
        private System.Windows.Forms.Label label_sphone;
        private System.Windows.Forms.Label label_bat;
        private System.Windows.Forms.PictureBox sound_mlt_pb;
        private System.Windows.Forms.PictureBox sound_phone_pb;
        private System.Windows.Forms.PictureBox bkl_bat_pb;
        private BigControls.image_button vibrate_bt;
        private BigControls.image_button mute_bt;
        private HookKeys hook;
        public BigControls.big_trackbar trackbar_bat;

        [DllImport("coredll.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("coredll.dll")]
        static extern int SetForegroundWindow(IntPtr hWnd);

        [DllImport("coredll.dll")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// This shadows Form.Hide. The window is minimized through ShowWindow rather than made
        /// invisible.
        /// </summary>
        public void Hide()
        {
            ShowWindow(this.Handle, SW_MINIMIZED);
        }

        /// <summary>
        /// Every listed button except but is released. Buttons are matched with Equals.
        /// </summary>
        protected void unpush_buttons(image_button but)
        {
            for(int i=0; i<buttons_list.Count;i++)
                if(!buttons_list[i].Equals(but))
                {
                    image_button b = (image_button)buttons_list[i];
                    b.BPushed =false;
                }
        }

        /// <summary>
        /// If no window has this title, FindWindow yields a null handle, and that handle is passed
        /// on unchanged.
        /// </summary>
        protected static int BringWindowToTop(string windowName)
        {
            //get the window with specified name
            IntPtr hWndWindow = FindWindow(null, windowName);
            //try to set it foreground
            return SetForegroundWindow(hWndWindow);
        }
        
        //set the field activate back light. if htcutil not exists disable  backlight controll.
        private void CheckBacklightLib()
        {
            // Backlight support is decided once, from the presence of this file. Without it, the
            // layout methods hide every backlight control.
            if (File.Exists(@"\Windows\HTCUtil.dll")) activate_backlight = true;
            else activate_backlight = false;
        }
		public main_form()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // This must run before SetPortrate, because both layout methods read
            // activate_backlight to decide whether the backlight controls are placed or hidden.
            CheckBacklightLib();
            // Reading this.Handle here requires the form's window to exist before the hook is
            // created.
            hook = new HookKeys(this.Handle);
            hook.HookEvent += new SystemTools.HookKeys.HookEventHandler(HookEvent);
            hook.Start();


            // The flag is set to the opposite of the actual shape on purpose, so that the
            // SetPortrate call below always sees a mismatch and lays the controls out on first
            // show.
            if (this.Size.Height > this.Size.Width) portrate = false; //intentional
            else portrate = true;
            SetPortrate();
		}

        static void Main()
        {
            Application.Run(new main_form());
        }

        //this proc enable backlight controls
        //when backlight autodetection is not used, switched manual backlight controlling
        private void enable_bkl_controls()
        {
            bkl_bat_pb.Enabled = true;
            label_bat.Enabled = true;
            trackbar_bat.Enabled = true;
            // The slider is reloaded from the device so it shows the current brightness after auto
            // mode is turned off.
            trackbar_bat.Value = back_light.brightness;
        }
        private void disable_bkl_controls()
        {
            bkl_bat_pb.Enabled = false;
            label_bat.Enabled = false;
            trackbar_bat.Enabled = false;
        }

        //autobacklight switch
        private void bkl_auto_Click(object sender, System.EventArgs e)
        {
            if (bkl_auto.BPushed)
            {
                //turn off manual backlight controls when backlight autodetection included 
                disable_bkl_controls();
                // A value of 1 means automatic brightness. The manual slider is disabled while it
                // is set.
                back_light.lightdetection = 1;
            }
            else
            {
                enable_bkl_controls();
                back_light.lightdetection = 0;
            }
        }

        //hide device settings program
        private void exit_bt_Click(object sender, System.EventArgs e)
        {
            Hide();
            // The pushed state is cleared so the button does not appear held down when the window
            // is restored.
            exit_bt.BPushed = false;
        }

        //Multimedia volume set
        private void trackbar_mlt_ValueChanged(object sender, System.EventArgs e)
        {
            int prev_value=0;
            try
            {
                prev_value = sound_control.media_volume;
                // Mute and vibrate are cleared only when the slider differs from the device
                // volume. Setting the slider to the current volume leaves them alone.
                if (prev_value != trackbar_mlt.Value)
                {
                    sound_control.set_normal_mode();
                    sound_control.media_volume = trackbar_mlt.Value;
                    mute_bt.BPushed = false;
                    vibrate_bt.BPushed = false;
                }
            }
            catch (Exception)
            {
            }
            label_mlt.Text = multimedia_lable + trackbar_mlt.Value.ToString();
        }
        //phone volume trackbar
        private void trackbar_sphone_ValueChanged(object sender, System.EventArgs e)
        {
            int prev_value = 0;

            try
            {
                prev_value = sound_control.phone_volume;
                if (prev_value != trackbar_sphone.Value)
                {
                    sound_control.set_normal_mode();
                    sound_control.phone_volume = trackbar_sphone.Value;
                    mute_bt.BPushed = false;
                    vibrate_bt.BPushed = false;
                }
            }
            catch (Exception)
            {
            }
            this.label_sphone.Text= phone_lable + this.trackbar_sphone.Value.ToString();
        }

        //backlight brightness control
        private void trackbar_bat_ValueChanged(object sender, System.EventArgs e)
        {
            this.label_bat.Text = back_light_lable + this.trackbar_bat.Value.ToString();
            int prev_value = 0;
            try
            {
                // If this read throws, prev_value stays 0. A nonzero slider value is then still
                // written, but a slider value of 0 is skipped.
                prev_value = back_light.brightness;
            }
            catch (Exception)
            {
            }
            if (prev_value != trackbar_bat.Value)
            {
                // This write is outside the try, so a failure here is not swallowed.
                back_light.brightness = trackbar_bat.Value;
            }
        }

        //for setting vibrate
        private void vibrate_bt_Click(object sender, System.EventArgs e)
        {
            // Vibrate and mute exclude each other. Releasing either one returns the device to
            // normal mode.
            if (vibrate_bt.BPushed)
            {
                mute_bt.BPushed = false;
                sound_control.set_vibrate();
            }
            else
                sound_control.set_normal_mode();
        }

        //for set mute
        private void mute_bt_Click(object sender, System.EventArgs e)
        {
            if (mute_bt.BPushed)
            {
                vibrate_bt.BPushed = false;
                sound_control.set_off();
            }
            else
                sound_control.set_normal_mode();
        }

        private void HookEvent(HookEventArgs e, KeyBoardInfo keyBoardInfo)
        {
            if (e.wParam == (IntPtr)257)
            {
                // 118 lowers and 117 raises the multimedia trackbar by one step. Other keys are
                // ignored.
                switch (keyBoardInfo.vkCode)
                {
                    case 118:
                        // Changing the trackbar value goes through trackbar_mlt_ValueChanged,
                        // which writes the device volume and updates the label.
                        this.trackbar_mlt.Value-=1;
                        // The title searched for must match this.Text set in InitializeComponent.
                        // Renaming the form breaks bringing it forward after a key press.
                        BringWindowToTop("FastSettings");
                        break;
                    case 117:
                        this.trackbar_mlt.Value+=1;
                        BringWindowToTop("FastSettings");
                        break;
                    default:
                        break;
                }
            }
        }

        private void main_form_Load(object sender, System.EventArgs e)
        {
            return;
        }


        private void main_form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The keyboard hook is released when the form closes.
            hook.Stop();
        }

        private void main_form_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
                // This runs on every paint, but the portrate flag makes the layout work happen
                // only when the height/width relation flips. Each layout method calls Invalidate,
                // and the next paint finds the flag already updated, so it does not loop.
                SetPortrate();
        }
        /// <summary>
        /// Height greater than width counts as portrait. A square form counts as landscape.
        /// </summary>
        private void SetPortrate()
        {
            if (this.Size.Height > this.Size.Width)
            {
                if (portrate == false)
                {
                    PortrateControlPositioning();
                    portrate = true;
                }
            }
            else if (portrate == true)
            {

                LandscapeControlPositioning();
                portrate = false;
            }
        }
        private void LandscapeControlPositioning()
        {
 
            int left_size;
            int number_of_columns;
            int columns;
            int rows;
            int left_col;


            // Each half of the screen holds one column of controls. For example, width 640 gives
            // left_size 320 and left_col = 320 - 70 - 16 = 234.
            left_size = this.Size.Width / 2;

            // These prefixes are used by the ValueChanged handlers. They must match the literal
            // texts set on the labels below.
            back_light_lable = "Backlight:";
            multimedia_lable = "Multimedia:";
            phone_lable = "Phone:";

            
            
            number_of_columns = 4;  
            
            // These sizes are reset because the portrait layout may have shrunk them on a short
            // screen.
            trackbr_height = 100;
            button_size = 70;
            top_offset = 10;
            
            // Below 700 px of width, mute and exit move one column left. For example, at 4 columns
            // x = 4*16 + 3*70 = 274 past left_size, and at 3 columns x = 188.
            if (this.Size.Width < 700) number_of_columns = 3;

            left_col = left_size - button_size - button_offset;


            // This is the vertical pitch of one row of icon plus slider: 2*10 + 70 + 100 = 190
            // with the defaults.
            int row_pitch = 2 * top_offset + button_size + trackbr_height;

                //multimedia volume trackbar
                rows = 1; columns = 1;
                trackbar_mlt.Value = sound_control.media_volume;

                //init sound icon
                sound_mlt_pb.Size = new System.Drawing.Size(button_size, button_size);
                sound_mlt_pb.Location = new System.Drawing.Point(columns * button_offset,
                                                                    top_offset + ((rows - 1) * row_pitch));
                sound_mlt_pb.Enabled = false;

                //init label
                columns = 2;
                label_mlt.Size = new System.Drawing.Size(left_col, label_height);
                label_mlt.Location = new System.Drawing.Point((columns - 1) * button_offset + (columns - 1) * button_size,
                                                                   ((button_size - label_height) / 2) + ((rows - 1) * row_pitch));
                label_mlt.Text = "Multimedia:" + trackbar_mlt.Value.ToString();

                // init trackbar
                trackbar_mlt.Size = new System.Drawing.Size(left_size - left_offset*2, trackbr_height);
                trackbar_mlt.Location = new System.Drawing.Point(left_offset ,
                    top_offset + button_size + (rows - 1) * row_pitch);
                // The thumb is kept 10 px shorter than the bar.
                trackbar_mlt.ThumbHeight = trackbr_height - 10;
                trackbar_mlt.Enabled = true;
                
                //phone volume initialization
                rows = 2; columns = 1;
                trackbar_sphone.Value = sound_control.phone_volume;

                //init sound icon
                sound_phone_pb.Size = new System.Drawing.Size(button_size, button_size);
                sound_phone_pb.Location = new System.Drawing.Point(columns *  button_offset,
                    top_offset + ((rows - 1) * row_pitch));
                sound_phone_pb.Enabled = false;

                //init label
                columns = 2;
                label_sphone.Size = new System.Drawing.Size(left_col, label_height);
                label_sphone.Location = new System.Drawing.Point((columns - 1) * button_offset + (columns - 1) * button_size,
                                                                   ((button_size - label_height) / 2) + ((rows - 1) * row_pitch));
                label_sphone.Text = "Phone:" + trackbar_sphone.Value.ToString();

                // init trackbar
                trackbar_sphone.Size = new System.Drawing.Size(left_size - left_offset*2, trackbr_height);
                trackbar_sphone.Location = new System.Drawing.Point(left_offset ,
                    2 * top_offset + button_size + (rows - 1) * row_pitch);
                trackbar_sphone.ThumbHeight = trackbr_height - 10;
                trackbar_sphone.Enabled = true;
                
            //initialize backlight controller
            if (activate_backlight)
            {
                
                rows = 1; columns = 1;
                trackbar_bat.Value = back_light.brightness;

                //init sound icon Battery
                bkl_bat_pb.Size = new System.Drawing.Size(button_size, button_size);
                bkl_bat_pb.Location = new System.Drawing.Point(columns * button_offset + left_size,
                                                                                        top_offset + ((rows - 1) * row_pitch));
                bkl_bat_pb.Enabled = false;

                //init label
                columns = 2;
                label_bat.Size = new System.Drawing.Size(left_col, label_height);
                label_bat.Location = new System.Drawing.Point((columns - 1) * button_offset + (columns - 1) * button_size + left_size,
                                                                   ((button_size - label_height) / 2) + ((rows - 1) * row_pitch));
                label_bat.Text = "Backlight:" + trackbar_bat.Value.ToString();

                // init trackbar bat
                trackbar_bat.Size = new System.Drawing.Size(left_size - left_offset*2, trackbr_height);
                trackbar_bat.Location = new System.Drawing.Point(left_offset + left_size ,
                    top_offset + button_size + (rows - 1) * row_pitch);
                trackbar_bat.ThumbHeight = trackbr_height - 10;
                trackbar_bat.Enabled = true;
            }
            else
            {
                // Nothing in this form sets these controls visible again.
                this.trackbar_bat.Visible = false;
                this.label_bat.Visible = false;
                this.bkl_bat_pb.Visible = false;
            }

            //place Vibrate and Mute buttons

                rows =2; columns = 1;
                
                vibrate_bt.Size = new System.Drawing.Size(big_button_size, big_button_size / 2);
                vibrate_bt.Location = new System.Drawing.Point( button_offset + left_size,
                                                                    ((button_size - label_height) / 2) + ((rows - 1) * row_pitch));
                
                columns = number_of_columns;
                
                mute_bt.Size = new System.Drawing.Size(big_button_size, big_button_size / 2);
                mute_bt.Location = new System.Drawing.Point(columns * button_offset + (columns - 1) * button_size + left_size,
                                                                    ((button_size - label_height) / 2) + ((rows - 1) * row_pitch));

                //place bkl_auto, exit buttons
                
                if (activate_backlight)
                {
                    rows =2; columns = 1;
                
                    bkl_auto.Size = new System.Drawing.Size(big_button_size, big_button_size);
                    bkl_auto.Location = new System.Drawing.Point(columns * button_offset + left_size,
                                                                        2*top_offset + button_size + ((rows - 1) * row_pitch));
                    // The Auto button state comes from the device each time the layout runs.
                    if (back_light.lightdetection == 1)
                    {
                        bkl_auto.BPushed = true;
                        disable_bkl_controls();
                    }

                    columns = number_of_columns;
                
                    exit_bt.Size = new System.Drawing.Size(big_button_size, big_button_size);
                    exit_bt.Location = new System.Drawing.Point(columns * button_offset + (columns - 1) * button_size + left_size,
                                                                        2*top_offset + button_size + ((rows - 1) * row_pitch));
                }
                else
                {
                    this.bkl_auto.Visible = false;
                
                    // Without backlight controls, the exit button moves up to row 1 of the right half.
                    rows = 1; columns = number_of_columns;
                    exit_bt.Size = new System.Drawing.Size(big_button_size, big_button_size);
                    exit_bt.Location = new System.Drawing.Point(columns * button_offset + (columns - 1) * button_size + left_size,
                                                                        2*top_offset + button_size + ((rows - 1) * row_pitch));

                }
                Invalidate();
        }

        
        private void PortrateControlPositioning()
        {
            back_light_lable = "Backlight on battery:";
            multimedia_lable = "Multimedia volume:";
            phone_lable = "Phone volume:";

            int left_size;
            int columns;
            int rows;
            int left_col;



            // On screens shorter than 700 px, rows shrink to a pitch of 2*5 + 60 + 70 = 140, and
            // icons are stretched to fit 60 px. The values stay shrunk until the landscape layout
            // resets them.
            if (this.Size.Height < 700)
            {
                trackbr_height = 70;
                button_size = 60;
                top_offset = 5;
                sound_mlt_pb.SizeMode = PictureBoxSizeMode.StretchImage;
                sound_phone_pb.SizeMode = PictureBoxSizeMode.StretchImage;
                bkl_bat_pb.SizeMode = PictureBoxSizeMode.StretchImage;
            }

            // The portrait layout uses one full-width column.
            left_size = this.Size.Width; // we set controls in 1 column

            left_col = left_size - button_size - button_offset;


            int row_pitch = 2 * top_offset + button_size + trackbr_height;
            //multimedia volume trackbar
                rows = 1; columns = 1;
                trackbar_mlt.Value = sound_control.media_volume;

                sound_mlt_pb.Size = new System.Drawing.Size(button_size, button_size);
                sound_mlt_pb.Location = new System.Drawing.Point(columns*button_offset,
                    top_offset + ((rows - 1) * row_pitch));
                sound_mlt_pb.Enabled = false;

                //init label
                columns = 2;
                label_mlt.Size = new System.Drawing.Size(left_col, label_height);
                label_mlt.Location = new System.Drawing.Point((columns - 1) * button_offset + (columns - 1) * button_size,
                                                                   ((button_size - label_height) / 2) + ((rows - 1) * row_pitch));
                label_mlt.Text = "Multimedia volume:" + trackbar_mlt.Value.ToString();

                // init trackbar
                trackbar_mlt.Size = new System.Drawing.Size(this.Size.Width - left_offset*2, trackbr_height);
                trackbar_mlt.Location = new System.Drawing.Point(left_offset ,
                    top_offset + button_size + (rows - 1) * row_pitch);
                trackbar_mlt.ThumbHeight = trackbr_height - 10;
                trackbar_mlt.Enabled = true;
                //phone volume initialization
                rows = 2; columns = 1;
                trackbar_sphone.Value = sound_control.phone_volume;

                sound_phone_pb.Size = new System.Drawing.Size(button_size, button_size);
                sound_phone_pb.Location = new System.Drawing.Point(columns *  button_offset,
                    top_offset + ((rows - 1) * row_pitch));
                sound_phone_pb.Enabled = false;

                //init label
                columns = 2;
                label_sphone.Size = new System.Drawing.Size(left_col, label_height);
                label_sphone.Location = new System.Drawing.Point((columns - 1) * button_offset + (columns - 1) * button_size,
                                                                   ((button_size - label_height) / 2) + ((rows - 1) * row_pitch));
                label_sphone.Text = "Phone volume:" + trackbar_sphone.Value.ToString();

                // init trackbar
                trackbar_sphone.Size = new System.Drawing.Size(this.Size.Width - left_offset*2, trackbr_height);
                trackbar_sphone.Location = new System.Drawing.Point(left_offset ,
                    2 * top_offset + button_size + (rows - 1) * row_pitch);
                trackbar_sphone.ThumbHeight = trackbr_height - 10;
                trackbar_sphone.Enabled = true;
                //place vibrate and mute controls
                rows = 3; columns = 1;
                vibrate_bt.Size = new System.Drawing.Size(big_button_size, big_button_size / 2);
                vibrate_bt.Location = new System.Drawing.Point( button_offset,
                                                                    top_offset + ((rows - 1) * row_pitch));
                columns = 4;
                mute_bt.Size = new System.Drawing.Size(big_button_size, big_button_size / 2);
                // This uses big_button_size rather than button_size: 4*16 + 3*100 = 364, so the
                // 100 px button ends at 464 on a 480 px wide form.
                mute_bt.Location = new System.Drawing.Point(columns * button_offset + (columns-1) * big_button_size,
                                                                    top_offset + ((rows - 1) * row_pitch));
           //initialize backlight controller
            if (activate_backlight)
            {
                
                rows = 3; columns = 1;
                trackbar_bat.Value = back_light.brightness;

                //init sound icon Battery
                bkl_bat_pb.Size = new System.Drawing.Size(button_size, button_size);
                bkl_bat_pb.Location = new System.Drawing.Point(columns * button_offset,
                                                                                        top_offset + ((rows - 1) * row_pitch)+ top_offset + big_button_size / 2);
                bkl_bat_pb.Enabled = false;

                //init label
                columns = 2;
                label_bat.Size = new System.Drawing.Size(left_col, label_height);
                label_bat.Location = new System.Drawing.Point((columns - 1) * button_offset + (columns - 1) * button_size,
                                                                   ((button_size - label_height) / 2) + ((rows - 1) * row_pitch)+ top_offset + big_button_size / 2 );
                label_bat.Text = "Backlight on battery:" + trackbar_bat.Value.ToString();

                // init trackbar bat

                rows =3; columns = 2;
                trackbar_bat.Size = new System.Drawing.Size(this.Size.Width - left_offset*2, trackbr_height);
                trackbar_bat.Location = new System.Drawing.Point(left_offset  ,
                    2 * top_offset + (columns-1) * button_size + (rows - 1) * row_pitch+ top_offset + big_button_size / 2);
                trackbar_bat.ThumbHeight = trackbr_height - 10;
                trackbar_bat.Enabled = true;
                //Backlight detector button
                columns = 1; rows = 4;
                bkl_auto.Size = new System.Drawing.Size(big_button_size, big_button_size);
                bkl_auto.Location = new System.Drawing.Point(columns * button_offset,
                                                                    top_offset + ((rows - 1) * row_pitch) + top_offset + big_button_size/2);
                if (back_light.lightdetection == 1)
                {
                    bkl_auto.BPushed = true;
                    disable_bkl_controls();
                }

            }
            else
            {
                this.trackbar_bat.Visible = false;
                this.label_bat.Visible = false;
                this.bkl_bat_pb.Visible = false;
                this.bkl_auto.Visible = false;
            }
                //Exit button in portrate position
           
                if (activate_backlight)
                {
                    columns = 4; rows = 4;
                    exit_bt.Size = new System.Drawing.Size(big_button_size, big_button_size);
                    exit_bt.Location = new System.Drawing.Point(columns * button_offset + (columns - 1) * big_button_size, 
                        top_offset + ((rows - 1) * row_pitch) + top_offset + big_button_size/2 );
                }
                else
                {
                    // Without backlight controls, exit sits on row 3 with the same 60 px shift,
                    // just below vibrate and mute.
                    columns = 4; rows = 3;
                    exit_bt.Size = new System.Drawing.Size(big_button_size, big_button_size);
                    exit_bt.Location = new System.Drawing.Point(columns*button_offset + (columns - 1) * big_button_size,
                        top_offset + ((rows - 1) * row_pitch) + top_offset + big_button_size/2);

                }
                Invalidate();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main_form));
            this.label_mlt = new System.Windows.Forms.Label();
            this.trackbar_mlt = new BigControls.big_trackbar();
            this.trackbar_sphone = new BigControls.big_trackbar();
            this.label_sphone = new System.Windows.Forms.Label();
            this.trackbar_bat = new BigControls.big_trackbar();
            this.label_bat = new System.Windows.Forms.Label();
            this.sound_mlt_pb = new System.Windows.Forms.PictureBox();
            this.sound_phone_pb = new System.Windows.Forms.PictureBox();
            this.bkl_bat_pb = new System.Windows.Forms.PictureBox();
            this.exit_bt = new BigControls.image_button();
            this.bkl_auto = new BigControls.image_button();
            this.vibrate_bt = new BigControls.image_button();
            this.mute_bt = new BigControls.image_button();
            this.SuspendLayout();
            // 
            // label_mlt
            // 
            this.label_mlt.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label_mlt.Location = new System.Drawing.Point(76, 22);
            this.label_mlt.Name = "label_mlt";
            this.label_mlt.Size = new System.Drawing.Size(362, 40);
            this.label_mlt.Text = "label1";
            // 
            // trackbar_mlt
            // 
            this.trackbar_mlt.BarsColor = System.Drawing.Color.Blue;
            this.trackbar_mlt.BarsHeight = 50;
            this.trackbar_mlt.BarsWidth = 1;
            this.trackbar_mlt.BoundaryColor = System.Drawing.Color.Red;
            this.trackbar_mlt.BoundaryWidth = 5;
            this.trackbar_mlt.Location = new System.Drawing.Point(0, 79);
            this.trackbar_mlt.MaxValue = 5;
            this.trackbar_mlt.MinValue = 0;
            this.trackbar_mlt.Name = "trackbar_mlt";
            this.trackbar_mlt.OffsetPx = 4;
            this.trackbar_mlt.Size = new System.Drawing.Size(474, 64);
            this.trackbar_mlt.TabIndex = 12;
            this.trackbar_mlt.Text = "big_trackbar1";
            this.trackbar_mlt.ThumbColor = System.Drawing.Color.Red;
            this.trackbar_mlt.ThumbHeight = 40;
            this.trackbar_mlt.Value = 5;
            this.trackbar_mlt.ValueChanged += new System.EventHandler(this.trackbar_mlt_ValueChanged);
            // 
            // trackbar_sphone
            // 
            this.trackbar_sphone.BarsColor = System.Drawing.Color.Blue;
            this.trackbar_sphone.BarsHeight = 50;
            this.trackbar_sphone.BarsWidth = 1;
            this.trackbar_sphone.BoundaryColor = System.Drawing.Color.Red;
            this.trackbar_sphone.BoundaryWidth = 5;
            this.trackbar_sphone.Location = new System.Drawing.Point(3, 225);
            this.trackbar_sphone.MaxValue = 5;
            this.trackbar_sphone.MinValue = 0;
            this.trackbar_sphone.Name = "trackbar_sphone";
            this.trackbar_sphone.OffsetPx = 4;
            this.trackbar_sphone.Size = new System.Drawing.Size(474, 64);
            this.trackbar_sphone.TabIndex = 13;
            this.trackbar_sphone.Text = "big_trackbar1";
            this.trackbar_sphone.ThumbColor = System.Drawing.Color.Red;
            this.trackbar_sphone.ThumbHeight = 40;
            this.trackbar_sphone.Value = 5;
            this.trackbar_sphone.ValueChanged += new System.EventHandler(this.trackbar_sphone_ValueChanged);
            // 
            // label_sphone
            // 
            this.label_sphone.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label_sphone.Location = new System.Drawing.Point(79, 163);
            this.label_sphone.Name = "label_sphone";
            this.label_sphone.Size = new System.Drawing.Size(362, 40);
            this.label_sphone.Text = "label1";
            // 
            // trackbar_bat
            // 
            this.trackbar_bat.BarsColor = System.Drawing.Color.Blue;
            this.trackbar_bat.BarsHeight = 50;
            this.trackbar_bat.BarsWidth = 1;
            this.trackbar_bat.BoundaryColor = System.Drawing.Color.Red;
            this.trackbar_bat.BoundaryWidth = 5;
            this.trackbar_bat.Location = new System.Drawing.Point(0, 415);
            this.trackbar_bat.MaxValue = 10;
            this.trackbar_bat.MinValue = 0;
            this.trackbar_bat.Name = "trackbar_bat";
            this.trackbar_bat.OffsetPx = 6;
            this.trackbar_bat.Size = new System.Drawing.Size(474, 64);
            this.trackbar_bat.TabIndex = 16;
            this.trackbar_bat.Text = "big_trackbar1";
            this.trackbar_bat.ThumbColor = System.Drawing.Color.Red;
            this.trackbar_bat.ThumbHeight = 40;
            this.trackbar_bat.Value = 5;
            this.trackbar_bat.ValueChanged += new System.EventHandler(this.trackbar_bat_ValueChanged);
            // 
            // label_bat
            // 
            this.label_bat.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label_bat.Location = new System.Drawing.Point(79, 372);
            this.label_bat.Name = "label_bat";
            this.label_bat.Size = new System.Drawing.Size(362, 40);
            this.label_bat.Text = "label1";
            // 
            // sound_mlt_pb
            // 
            this.sound_mlt_pb.Image = ((System.Drawing.Image)(resources.GetObject("sound_mlt_pb.Image")));
            this.sound_mlt_pb.Location = new System.Drawing.Point(3, 3);
            this.sound_mlt_pb.Name = "sound_mlt_pb";
            this.sound_mlt_pb.Size = new System.Drawing.Size(70, 70);
            this.sound_mlt_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // sound_phone_pb
            // 
            this.sound_phone_pb.Image = ((System.Drawing.Image)(resources.GetObject("sound_phone_pb.Image")));
            this.sound_phone_pb.Location = new System.Drawing.Point(3, 149);
            this.sound_phone_pb.Name = "sound_phone_pb";
            this.sound_phone_pb.Size = new System.Drawing.Size(70, 70);
            this.sound_phone_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // bkl_bat_pb
            // 
            this.bkl_bat_pb.Image = ((System.Drawing.Image)(resources.GetObject("bkl_bat_pb.Image")));
            this.bkl_bat_pb.Location = new System.Drawing.Point(3, 339);
            this.bkl_bat_pb.Name = "bkl_bat_pb";
            this.bkl_bat_pb.Size = new System.Drawing.Size(70, 70);
            this.bkl_bat_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // exit_bt
            // 
            this.exit_bt.BPushed = false;
            this.exit_bt.DisplayText = "";
            this.exit_bt.Image = ((System.Drawing.Image)(resources.GetObject("exit_bt.Image")));
            this.exit_bt.Location = new System.Drawing.Point(377, 485);
            this.exit_bt.Name = "exit_bt";
            this.exit_bt.Size = new System.Drawing.Size(100, 100);
            this.exit_bt.TabIndex = 9;
            this.exit_bt.Text = "Exit";
            this.exit_bt.TextColor = System.Drawing.Color.Black;
            this.exit_bt.Value = 0;
            this.exit_bt.Click += new System.EventHandler(this.exit_bt_Click);
            // 
            // bkl_auto
            // 
            this.bkl_auto.BPushed = false;
            this.bkl_auto.DisplayText = "Auto";
            this.bkl_auto.Image = ((System.Drawing.Image)(resources.GetObject("bkl_auto.Image")));
            this.bkl_auto.Location = new System.Drawing.Point(3, 485);
            this.bkl_auto.Name = "bkl_auto";
            this.bkl_auto.Size = new System.Drawing.Size(100, 100);
            this.bkl_auto.TabIndex = 6;
            this.bkl_auto.Text = "Backlight auto adjust";
            this.bkl_auto.TextColor = System.Drawing.Color.Black;
            this.bkl_auto.Value = 0;
            this.bkl_auto.Click += new System.EventHandler(this.bkl_auto_Click);
            // 
            // vibrate_bt
            // 
            this.vibrate_bt.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.vibrate_bt.BPushed = false;
            this.vibrate_bt.DisplayText = "Vibrate";
            this.vibrate_bt.Image = null;
            this.vibrate_bt.Location = new System.Drawing.Point(3, 295);
            this.vibrate_bt.Name = "vibrate_bt";
            this.vibrate_bt.Size = new System.Drawing.Size(92, 50);
            this.vibrate_bt.TabIndex = 19;
            this.vibrate_bt.Text = "image_button1";
            this.vibrate_bt.TextColor = System.Drawing.Color.Black;
            this.vibrate_bt.Value = 0;
            this.vibrate_bt.Click += new System.EventHandler(this.vibrate_bt_Click);
            // 
            // mute_bt
            // 
            this.mute_bt.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.mute_bt.BPushed = false;
            this.mute_bt.DisplayText = "Mute";
            this.mute_bt.Image = null;
            this.mute_bt.Location = new System.Drawing.Point(374, 295);
            this.mute_bt.Name = "mute_bt";
            this.mute_bt.Size = new System.Drawing.Size(100, 50);
            this.mute_bt.TabIndex = 20;
            this.mute_bt.Text = "image_button1";
            this.mute_bt.TextColor = System.Drawing.Color.Black;
            this.mute_bt.Value = 0;
            this.mute_bt.Click += new System.EventHandler(this.mute_bt_Click);
            // 
            // main_form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(480, 588);
            this.Controls.Add(this.mute_bt);
            this.Controls.Add(this.vibrate_bt);
            this.Controls.Add(this.bkl_bat_pb);
            this.Controls.Add(this.sound_phone_pb);
            this.Controls.Add(this.sound_mlt_pb);
            this.Controls.Add(this.label_bat);
            this.Controls.Add(this.trackbar_bat);
            this.Controls.Add(this.label_sphone);
            this.Controls.Add(this.trackbar_sphone);
            this.Controls.Add(this.trackbar_mlt);
            this.Controls.Add(this.label_mlt);
            this.Controls.Add(this.exit_bt);
            this.Controls.Add(this.bkl_auto);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 52);
            this.Name = "main_form";
            this.Text = "FastSettings";
            this.Load += new System.EventHandler(this.main_form_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.main_form_Paint);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.main_form_Closing);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
