/*
 * Builds and runs a fixed-size modal dialog that shows a message, an optional icon and one of
 * several button sets, and turns the clicked button into a DialogResult. Each constructor runs
 * InitializeComponent first, records the chosen button set in thisButtons, and then calls SetupUI.
 * SetupUI sizes the form around the message, loads the icon image from disk, and labels and shows
 * the buttons. The three designer buttons are wired to click handlers that read thisButtons to
 * pick the DialogResult before closing, so the same physical button means different answers in
 * different sets.
 */
using System;
using System.Windows.Forms;

namespace WorkBench
{
    public partial class MyMessageBoxInstance : Form
    {
        MyMessageBox.Icons thisIcons;
        /// <summary>
        /// Read by the click handlers after construction to choose the DialogResult each button
        /// returns.
        /// </summary>
        MyMessageBox.Buttons thisButtons;
        /// <summary>
        /// Number of visible buttons, set by SetupUI; stays -1 for any enum value its switch does
        /// not list.
        /// </summary>
        private int numButtons = -1;
        public MyMessageBoxInstance(String message)
        {
            InitializeComponent();
            thisIcons = MyMessageBox.Icons.NONE;
            thisButtons = MyMessageBox.Buttons.OK;
            SetupUI(message, thisIcons, thisButtons);
        }
        public MyMessageBoxInstance(String message, MyMessageBox.Icons iconSel)
        {
            InitializeComponent();
            thisIcons = iconSel;
            thisButtons = MyMessageBox.Buttons.OK;
            SetupUI(message, thisIcons, thisButtons);
        }
        public MyMessageBoxInstance(String message, MyMessageBox.Icons iconSel, MyMessageBox.Buttons btns)
        {
            InitializeComponent();
            thisIcons = iconSel;
            thisButtons = btns;
            SetupUI(message, iconSel, btns);
        }
        /// <summary>
        /// Joins the lines, each ending in a newline, into one label text. For every line the form
        /// grows 13 pixels and the picture moves down 5, so three lines add 39 and 15. An empty
        /// array gives an empty message and no growth.
        /// </summary>
        public MyMessageBoxInstance(String[] messages, MyMessageBox.Icons iconSel, MyMessageBox.Buttons btns)
        {
            InitializeComponent();
            thisIcons = iconSel;
            thisButtons = btns;
            String tempMessage = "";
            for (int i = 0; i < messages.Length; i++)
            {
                tempMessage += messages[i] + "\n";
                this.Size = new System.Drawing.Size(this.Width, this.Height + 13);
                pictureBox1.Location = new System.Drawing.Point(pictureBox1.Location.X, pictureBox1.Location.Y + 5);
            }
            SetupUI(tempMessage, iconSel, btns);
        }
        /// <summary>
        /// Must run after InitializeComponent, since it resizes and relabels the designer's
        /// controls.
        /// </summary>
        private void SetupUI(String message, MyMessageBox.Icons icons, MyMessageBox.Buttons btns)
        {
            switch (btns)
            {
                case MyMessageBox.Buttons.OK: numButtons = 1; break;
                case MyMessageBox.Buttons.ABORT: numButtons = 1; break;
                case MyMessageBox.Buttons.CONTINUE: numButtons = 1; break;
                case MyMessageBox.Buttons.RETRY_YES_NO: numButtons = 3; break;
                case MyMessageBox.Buttons.RETRY_SKIP_ENDTEST: numButtons = 3; break;
                case MyMessageBox.Buttons.YES_NO: numButtons = 2; break;
            }
            // The label is AutoSize, so after this its Width and Height follow the text, and the
            // form size below is taken from them.
            lblMessage1.Text = message;
            // Adds the label's height to the current form height less 20 pixels, so longer or
            // multi-line messages make a taller form.
            int height = this.Height + lblMessage1.Height - 20;
            int width = -1;
            // Minimum widths are 162 for one or two buttons and 262 for three. With numButtons
            // still -1 the width stays -1, so the label branch below is always taken.
            if (numButtons == 1) width = 162;
            else if (numButtons == 2) width = 162;
            else if (numButtons == 3) width = 262;
            // 105 pixels leave room beside the label. Example: a 100-pixel label needs 205, which
            // beats 162, so a one-button box is 205 wide; a 40-pixel label gives 145, so 162 is
            // used. Setting Size, MaximumSize and MinimumSize to one value stops the user
            // resizing.
            if (lblMessage1.Width + 105 > width)
            {
                this.Size = new System.Drawing.Size(lblMessage1.Width + 105, height);
                this.MaximumSize = new System.Drawing.Size(lblMessage1.Width + 105, height);
                this.MinimumSize = new System.Drawing.Size(lblMessage1.Width + 105, height);
            }
            else
            {
                this.Size = new System.Drawing.Size(width, height);
                this.MaximumSize = new System.Drawing.Size(width, height);
                this.MinimumSize = new System.Drawing.Size(width, height);
            }
            switch (icons)
            {
                // Each icon is loaded as a Bitmap from a file under Statix.appDir plus
                // Statix.filePath_Gen when the box is built; a missing file makes the Bitmap
                // constructor throw.
                case MyMessageBox.Icons.TICK: pictureBox1.Image = new System.Drawing.Bitmap(Statix.appDir + Statix.filePath_Gen + "greenTick.png"); break;
                case MyMessageBox.Icons.CROSS: pictureBox1.Image = new System.Drawing.Bitmap(Statix.appDir + Statix.filePath_Gen + "redCross.png"); break;
                case MyMessageBox.Icons.EXCLAMATION: pictureBox1.Image = new System.Drawing.Bitmap(Statix.appDir + Statix.filePath_Gen + "exclaimation.png"); break;
                case MyMessageBox.Icons.INFORMATION: pictureBox1.Image = new System.Drawing.Bitmap(Statix.appDir + Statix.filePath_Gen + "information.png"); break;
                // With no icon the picture is hidden and the label moves 50 pixels left into its
                // space.
                case MyMessageBox.Icons.NONE:
                    pictureBox1.Visible = false;
                    lblMessage1.Location = new System.Drawing.Point(lblMessage1.Location.X - 50, lblMessage1.Location.Y);
                    break;
            }
            pictureBox1.Invalidate();
            pictureBox1.Refresh();
            switch (btns)
            {
                case MyMessageBox.Buttons.OK:
                    btnOne.Visible = false;
                    btnTwo.Visible = false;
                    btnThree.Visible = true;
                    btnThree.Text = "OK";
                    break;
                // ABORT and CONTINUE leave btnThree visible as the designer made it, so only its
                // text changes.
                case MyMessageBox.Buttons.ABORT:
                    btnOne.Visible = false;
                    btnTwo.Visible = false;
                    btnThree.Text = "Abort";
                    break;
                case MyMessageBox.Buttons.CONTINUE:
                    btnOne.Visible = false;
                    btnTwo.Visible = false;
                    btnThree.Text = "Continue";
                    break;
                case MyMessageBox.Buttons.YES_NO:
                    btnOne.Visible = false;
                    btnTwo.Visible = true;
                    btnTwo.Text = "Yes";
                    // Places Yes 5 pixels left of btnThree. btnThree is anchored to the panel's
                    // right and the form has already been resized, so its current X is used rather
                    // than the designer's position.
                    btnTwo.Location = new System.Drawing.Point(btnThree.Location.X - btnTwo.Width - 5, btnTwo.Location.Y);
                    btnThree.Visible = true;
                    btnThree.Text = "No";
                    break;
                case MyMessageBox.Buttons.RETRY_YES_NO:
                    btnOne.Visible = true;
                    btnOne.Text = "Retry";
                    btnTwo.Visible = true;
                    btnTwo.Text = "Yes";
                    btnTwo.Location = new System.Drawing.Point(btnThree.Location.X - btnTwo.Width - 5, btnTwo.Location.Y);
                    btnThree.Text = "No";
                    // Tab order puts Yes first, then No, then Retry, even though Retry sits
                    // leftmost.
                    btnOne.TabIndex = 2;
                    btnTwo.TabIndex = 0;
                    btnThree.TabIndex = 1;
                    break;
                // Keeps the designer's left-to-right positions for all three buttons.
                case MyMessageBox.Buttons.RETRY_SKIP_ENDTEST:
                    btnOne.Visible = true;
                    btnOne.Text = "Retry";
                    btnTwo.Visible = true;
                    btnTwo.Text = "Skip";
                    btnThree.Text = "End test";
                    break;
            }
        }
        /// <summary>
        /// Only the two three-button sets show btnOne, so only they set a result; closing a dialog
        /// with no result set gives Cancel.
        /// </summary>
        private void btnOne_Click(System.Object sender, System.EventArgs e)
        {
            switch (thisButtons)
            {
                case MyMessageBox.Buttons.RETRY_SKIP_ENDTEST: DialogResult = System.Windows.Forms.DialogResult.Retry; break;
                case MyMessageBox.Buttons.RETRY_YES_NO: DialogResult = System.Windows.Forms.DialogResult.Retry; break;
            }
            Close();
        }
        private void btnTwo_Click(System.Object sender, System.EventArgs e)
        {
            switch (thisButtons)
            {
                case MyMessageBox.Buttons.YES_NO: DialogResult = System.Windows.Forms.DialogResult.Yes; break;
                case MyMessageBox.Buttons.RETRY_YES_NO: DialogResult = System.Windows.Forms.DialogResult.Yes; break;
                // Skip is reported as Ignore.
                case MyMessageBox.Buttons.RETRY_SKIP_ENDTEST: DialogResult = System.Windows.Forms.DialogResult.Ignore; break;
            }
            Close();
        }
        private void btnThree_Click(System.Object sender, System.EventArgs e)
        {
            // CONTINUE returns OK rather than a value of its own, and End test returns Abort, the
            // same as the ABORT set.
            switch (thisButtons)
            {
                case MyMessageBox.Buttons.OK: DialogResult = System.Windows.Forms.DialogResult.OK; break;
                case MyMessageBox.Buttons.ABORT: DialogResult = System.Windows.Forms.DialogResult.Abort; break;
                case MyMessageBox.Buttons.CONTINUE: DialogResult = System.Windows.Forms.DialogResult.OK; break;
                case MyMessageBox.Buttons.YES_NO: DialogResult = System.Windows.Forms.DialogResult.No; break;
                case MyMessageBox.Buttons.RETRY_YES_NO: DialogResult = System.Windows.Forms.DialogResult.No; break;
                case MyMessageBox.Buttons.RETRY_SKIP_ENDTEST: DialogResult = System.Windows.Forms.DialogResult.Abort; break;
            }
            Close();
        }
    }
}
