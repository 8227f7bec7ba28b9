/*
 * Extends NumericUpDown so each spin-button press first raises UpButtonClick or DownButtonClick
 * and only then runs the base step, letting handlers see the value before it changes.
 */
using System;
using System.Windows.Forms;

namespace Midelor.WinControls {
    public class NumericUpDownExtended : NumericUpDown {
        
        public event EventHandler DownButtonClick;
	    public event EventHandler UpButtonClick;    

        
        public override void DownButton() {
            if( DownButtonClick != null )
                DownButtonClick(this, new EventArgs()); 
            base.DownButton();
        }
        public override void UpButton() {
            if( UpButtonClick != null )
                UpButtonClick(this, new EventArgs()); 
            base.UpButton();
        }
    }
}
