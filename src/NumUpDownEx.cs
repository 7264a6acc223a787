using System.Windows.Forms;

namespace WorkBench
{
    // Numerical up/down control customised to show the units after the value
    public class NumUpDownEx : NumericUpDown
    {
        public NumUpDownEx() { }
        protected override void UpdateEditText()
        {
            // Only a value equal to 1 shows "second"; 0, 2 and 1.5 all show "seconds".
            this.Text = (Value == 1) ? Value + "   second" : Value + "   seconds";                                // Change the way the values are displayed in the control
        } // End UpdateEditText
    } // End NumUpDownEx
} // End namespace
