using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using WorkBench.ComClasses;
using WorkBench.DataClasses;
using WorkBench.UserControls.Configurator.RemoteIO;


namespace WorkBench.UserControls.Configurator
{
    public class OutputUC : BaseChannelClass
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numInputZero;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numInputFull;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.HelpProvider helpProvider1;

        static private EventHandler enableApply;

        private System.ComponentModel.IContainer components = null;


        // Class variables that are only required for 'this' class.
        public bool fieldDPHaveBeenRead = false;
        private int[] fieldDP = new int[16];


        public OutputUC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }


        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {				  
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.label4 = new System.Windows.Forms.Label();
            this.numInputFull = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numInputZero = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numInputFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInputZero)).BeginInit();
            this.SuspendLayout();

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 203, 65 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 84, 13 );
            this.label4.TabIndex = 9;
            this.label4.Text = "=  20 mA Output";

            // numInputFull
            this.numInputFull.Location = new System.Drawing.Point( 117, 63 );
            this.numInputFull.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numInputFull.Minimum = new decimal(new int[] { 1410065407, 2, 0, -2147483648 });
            this.numInputFull.Name = "numInputFull";
            this.numInputFull.Size = new System.Drawing.Size( 80, 20 );
            this.numInputFull.TabIndex = 6;
            this.numInputFull.ValueChanged += new System.EventHandler(this.numInputFull_ValueChanged);
            this.numInputFull.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numInputFull_KeyDown);

            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 68, 65 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 43, 13 );
            this.label6.TabIndex = 5;
            this.label6.Text = "Input of";

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 203, 29 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 78, 13 );
            this.label3.TabIndex = 4;
            this.label3.Text = "=  4 mA Output";

            // numInputZero
            this.numInputZero.Location = new System.Drawing.Point( 117, 27 );
            this.numInputZero.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numInputZero.Minimum = new decimal(new int[] { 1410065407, 2, 0, -2147483648 });
            this.numInputZero.Name = "numInputZero";
            this.numInputZero.Size = new System.Drawing.Size( 80, 20 );
            this.numInputZero.TabIndex = 1;
            this.numInputZero.ValueChanged += new System.EventHandler(this.numInputZero_ValueChanged);
            this.numInputZero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numInputZero_KeyDown);

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 68, 29 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 43, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Input of";

            // OutputUC
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.numInputFull );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.numInputZero );
            this.Controls.Add( this.label1 );
            this.Name = "OutputUC";
            this.Size = new System.Drawing.Size( 554, 201 );
            ((System.ComponentModel.ISupportInitialize)(this.numInputFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInputZero)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion Component Designer generated code


        // This UC fires 'enable apply' for all of its instances.
        static public event System.EventHandler EnableApply
        {
            add
            {
                EventHandler temp;
                do
                {
                    temp = enableApply;
                }
                // If another thread replaced enableApply between the read and the exchange, retry with the
                // new list. Because enableApply is static, every instance shares one handler list.
                while (System.Threading.Interlocked.CompareExchange(
                    ref enableApply, (EventHandler)System.Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                EventHandler temp;
                do
                {
                    temp = enableApply;
                }
                while (System.Threading.Interlocked.CompareExchange(
                    ref enableApply, (EventHandler)System.Delegate.Remove(temp, value), temp) != temp);
            }
        }


        public bool LoadModule(int chNum)
        {
            // Kept false while loading so that setting the spin boxes below does not flag the UI
            // as edited or raise EnableApply.
            sensitiveApplyColor = false;

            // Get a local reference to the container.
            MainUI mf = (MainUI)this.Parent.Parent;
            ConfigDataContainer gcdc_Init = mf.gConfigData_Init;

            MeterType meterType = gcdc_Init.configDataGen.meterType;

            // First save the current UI data to the alt class data.
            if (currentUIaltered)
                SaveUIToDataClass(); 


            // This must follow the save above, which writes to the alt entry of the previous
            // selChNum.
            selChNum = chNum;		// *** Need to set this here. ***
            int indexI = gcdc_Init.GetIMdataIndexUsingChanNum(chNum);
            // The wait cursor is only set after this check, so this return leaves the cursor
            // alone.
            if (indexI == -1)
                return false;

            // Get a local reference to the specific input module data.
            IMdataClass im = gcdc_Init.listIMdata[indexI];

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            
            // -------------------------------------------------------------
            // Read field DP from the TDC.
            if (fieldDPHaveBeenRead == false)
            {
                // Field DP is read once for all channels. The flag is set only on success, so a
                // failed read is retried on the next load.
                WorkBench.UserControls.Configurator.RemoteIO.RemoteIO_Setup.LinkType linkType =
                    (RemoteIO_Setup.LinkType)mf.gConfigData_Init.configDataGen.remoteIOConnInd;
                bool RS485Connection = linkType == RemoteIO_Setup.LinkType.RS485;

                if (!Config_ReadWrites.ReadFieldDP(ref fieldDP, RS485Connection))
                {
                    this.Cursor = Cursors.Default;
                    return false;
                }

                fieldDPHaveBeenRead = true;
            }
            // -------------------------------------------------------------


            // If don't already have the scalar and offset for this module, go get them.
            if (!im.hasBeenRead)
            {
                if (!Config_ReadWrites.ReadIOModule(ref im, meterType))
                {
                    this.Cursor = Cursors.Default;
                    return false;
                }
            }


            // chNum is 1-based and must be 1 to 16 to index fieldDP.
            Load_InZeroInFull_FromScalarOffset(fieldDP[chNum - 1], im.scalar, im.offset);


            CustomiseDepOnURL();


            this.Cursor = Cursors.Default;
            sensitiveApplyColor = true;

            return true;
        }


        public void SaveUIToDataClass()
        {
            // The control must sit two levels below MainUI for this cast to succeed.
            MainUI mf = (MainUI)this.Parent.Parent;

            int indexA = GetAltIndex_AddIfItDoesntExist(selChNum);

            // Get a local reference to the alt class.
            IMdataClass im = mf.gConfigData_Alt.listIMdata[indexA];

            decimal scale = new decimal(0);
            decimal offset = new decimal(0);

            GetScalingOffset(ref scale, ref offset);
            // Equal values at 4 and 20 mA give no scaling: the module keeps the one it has.
            if (scale == 0)
                return;

            // The float conversion may drop some of the decimal scale's precision.
            im.scalar = (float)scale;
            im.offset = (int)offset;

            currentUIaltered = false;
        }


        private int GetAltIndex_AddIfItDoesntExist(int chanNum)
        {
            MainUI mf = (MainUI)this.Parent.Parent;

            int index = mf.gConfigData_Alt.GetIMdataIndexUsingChanNum(chanNum);

            // Need to create the specific alt data for this channel.
            if (index == -1)
            {
                // Get the default channel data using the default index, and add it to the alt class.
                int defIndex = mf.gConfigData_Init.GetIMdataIndexUsingChanNum(chanNum);
                // This copies the init entry into the alt list the first time a channel is edited,
                // so the init data stays as read.
                IMdataClass imcDef = mf.gConfigData_Init.listIMdata[defIndex];

                mf.gConfigData_Alt.listIMdata.Add(new IMdataClass( imcDef ));
                index = mf.gConfigData_Alt.listIMdata.Count - 1;
            }
            return index;
        }


        public void GetScalingOffset(ref decimal scale, ref decimal offset)
        {
            int startCurrRange = 4000;		// In microA
            int endCurrRange = 20000;		// In microA
            // Value times 10^DecimalPlaces must fit in an int, or the decimal-to-int conversion
            // throws OverflowException.
            int start12bit = (int)(numInputZero.Value * (decimal)Math.Pow(10, numInputZero.DecimalPlaces));
            int end12bit = (int)(numInputFull.Value * (decimal)Math.Pow(10, numInputFull.DecimalPlaces));
            
            // Maps the 16000 microA span onto the count span, e.g. dp 3 with 0.000 and 2.000 gives
            // counts 0 and 2000 and a scale of 8. Equal readings give none: scale and offset are
            // left as passed in.
            if (end12bit == start12bit)
                return;
            scale = (decimal)(endCurrRange - startCurrRange) / (end12bit - start12bit);

            // Continuing the example, offset is 20000 - 2000*8 = 4000. It is rounded up to a whole
            // number, so the int cast in SaveUIToDataClass is exact.
            offset = Math.Ceiling(endCurrRange - (end12bit * scale));
        }


        public void Load_InZeroInFull_FromScalarOffset(int dp, float scalar, int offset)
        {
            // -------------------------------------------------------------------
            // Code below uses 16000, but user requirement is to have to display 
            // '2.000' for 20mA.
            // Using the scalar and offset, to see what value (in degC, torr, etc) 
            // corresponds to 2.000 in 16 bit counts.
            // -------------------------------------------------------------------

             decimal end12bit = (offset - new decimal(20000)) * new decimal(-1) / (decimal)scalar;
             // This inverts GetScalingOffset. With scalar 8 and offset 4000, the end is 2000 and
             // the start is 2000 - 16000/8 = 0, shown with dp 3 as 0.000 and 2.000.
             decimal start12bit = (new decimal(16000) / (decimal)scalar - end12bit) * new decimal(-1);
            // -------------------------------------------------------------------

            numInputZero.DecimalPlaces = dp;
            // Both values must lie within the spin boxes' Minimum and Maximum, or NumericUpDown
            // throws ArgumentOutOfRangeException.
            numInputFull.DecimalPlaces = dp;

            numInputZero.Value = start12bit / (decimal)(Math.Pow(10, dp));
            numInputFull.Value = end12bit / (decimal)(Math.Pow(10, dp));
        }


        public void CustomiseDepOnURL()
        {
        }


  #region Send EnableApply messages to MainUI.
        /// <summary>
        /// Typing does not raise ValueChanged until the value is committed, so key presses also
        /// flag the edit.
        /// </summary>
        private void numInputZero_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (sensitiveApplyColor && enableApply != null)
            {
                // so the apply button will be enabled.
                currentUIaltered = true;
                enableApply(this, EventArgs.Empty);
            }
        }

        private void numInputZero_ValueChanged(object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor && enableApply != null)
            {
                // so the apply button will be enabled.
                currentUIaltered = true;
                enableApply(this, EventArgs.Empty);
            }
        }

        private void numInputFull_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (sensitiveApplyColor && enableApply != null)
            {
                // so the apply button will be enabled.
                currentUIaltered = true;
                enableApply(this, EventArgs.Empty);
            }
        }

        private void numInputFull_ValueChanged(object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor && enableApply != null)
            {
                // so the apply button will be enabled.
                currentUIaltered = true;
                enableApply(this, EventArgs.Empty);
            }
        }
        #endregion Send EnableApply messages to MainUI.


    }
}
