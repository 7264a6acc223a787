using System;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>Contains bool which will signal whether or not a button has been toggled on or not</summary>
    public class MyEventsArgs : EventArgs
    {
        //private members
        private bool btoggleOn;

        #region Construction
        /// <summary>Creates a new instance of the MyEventsArgs</summary>
        /// <param name="pToggleOn">Initial toggle value</param>
        public MyEventsArgs(bool pToggleOn)
        {
            // The value can still be changed through toggleOn after construction, so a handler may
            // change what later handlers of the same event see.
            btoggleOn = pToggleOn;
        }
        #endregion

        #region Properties
        public bool toggleOn
        {
            get { return btoggleOn; }
            set { btoggleOn = value; }
        }
        #endregion
    }
}
