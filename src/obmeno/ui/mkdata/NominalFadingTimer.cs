/*
 * Fades a label's text colour in even steps, from the colour it has at setup to a target colour,
 * moving one step on each call to run. changeSetting takes the label's current colour as the new
 * start, sets the target, step count and interval, and sets the step counter back to zero. Calling
 * it again therefore restarts the fade from wherever the colour is now. getInterval reports the
 * interval from the last changeSetting call.
 */
using lib.util;
using lib.client;
using System;
using System.Drawing;
using lib.ui.control;

namespace obmeno.ui.mkdata
{
    public class NominalFadingTimer : ITimerProcess
    {
        private UILabel _host;
        private int _interval;
        private int _curr_level;
        private int _max_level;
        private Color _from_color;
        private Color _to_color;

        public NominalFadingTimer(UILabel a_host, System.Drawing.Color a_to_color)
        {
            _host = a_host;
            _from_color = _host.ForeColor;
            _to_color = a_to_color;
            // Uses the default step count and interval from OBMENOConst.
            this.changeSetting(a_to_color, OBMENOConst.NOMINAL_FADE_LEVEL, OBMENOConst.NOMINAL_FADE_INTERVAL);
        }

        public NominalFadingTimer(UILabel a_host, System.Drawing.Color a_to_color, int a_level, int a_interval)
        {
            _host = a_host;
            _from_color = _host.ForeColor;
            _to_color = a_to_color;
            this.changeSetting(a_to_color, a_level, a_interval);
        }

        private void debugOut(Object a_msg, params Object[] a_param)
        {
        }

        public void run()
        {
            debugOut("FADE OUT {0} -> {1}", _from_color, _to_color);

            // Post-increment: level 0 is compared first, so the colour changes from the first run.
            // The check uses >=, so once the end level is reached each further run keeps the
            // target; with a_level 0 the first run snaps straight to the target.
            if (_curr_level++ >= _max_level)
            {
                _host.ForeColor = _to_color;
                debugOut("Stop fading nominal " + _host.Text);
                return;
            }

            int fromA, fromR, fromG, fromB;
            int toA, toR, toG, toB;

            fromA = _from_color.A;
            fromR = _from_color.R;
            fromG = _from_color.G;
            fromB = _from_color.B;

            toA = _to_color.A;
            toR = _to_color.R;
            toG = _to_color.G;
            toB = _to_color.B;

            // Moves each channel in a straight line between the two colours, multiplying before
            // the integer division. For example, red going from 0 to 200 over 4 levels gives 50,
            // 100, 150 and 200 on the first four runs; the fifth run takes the branch above.
            Color _temp_color = Color.FromArgb(
                fromA + (toA - fromA) * _curr_level / _max_level,
                fromR + (toR - fromR) * _curr_level / _max_level,
                fromG + (toG - fromG) * _curr_level / _max_level,
                fromB + (toB - fromB) * _curr_level / _max_level);

            _host.ForeColor = _temp_color;
        }

        public int getInterval()
        {
            return _interval;
        }

        /// <summary>
        /// The start colour is re-read from the label, so a fade in progress continues from its
        /// current shade instead of jumping back.
        /// </summary>
        public void changeSetting(System.Drawing.Color a_to_color, int a_level, int a_interval)
        {
            _from_color = _host.ForeColor;
            _to_color = a_to_color;
            _curr_level = 0;
            _max_level = a_level;
            _interval = a_interval;
        }
    }
}
