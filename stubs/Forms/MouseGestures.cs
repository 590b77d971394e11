// Stand-in for the third-party MouseGestures component (mouse gesture recognition), which cannot
// be had. Written from its one caller (GK7000 Touch and its designer): built with the form's
// component container, it watches the left mouse button over the application's windows and
// reports a swipe (press, move, release) through the Gesture event as one motion, "L", "R", "U"
// or "D"; DisableMouseGestures stops it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MouseGestures
{
    public class MouseGestures : Component, IMessageFilter
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        // Shorter moves are taps, not swipes.
        private const int minDistance = 100;

        public delegate void GestureHandler(object sender, MouseGestureEventArgs e);
        public event GestureHandler Gesture;

        private Point start;
        private bool down;
        private bool active;

        public MouseGestures(IContainer container)
        {
            container.Add(this);
            Application.AddMessageFilter(this);
            active = true;
        }

        public void DisableMouseGestures()
        {
            if (active) Application.RemoveMessageFilter(this);
            active = false;
            down = false;
        }

        /// <summary>
        /// Sees every message of the application's message loop and lets each one pass on.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN)
            {
                start = ScreenPoint(m);
                down = true;
            }
            else if (m.Msg == WM_LBUTTONUP && down)
            {
                down = false;
                Point end = ScreenPoint(m);
                int dx = end.X - start.X;
                int dy = end.Y - start.Y;
                string motion = null;
                if (Math.Abs(dx) >= Math.Abs(dy) && Math.Abs(dx) >= minDistance) motion = dx < 0 ? "L" : "R";
                else if (Math.Abs(dy) > Math.Abs(dx) && Math.Abs(dy) >= minDistance) motion = dy < 0 ? "U" : "D";
                if (motion != null && Gesture != null) Gesture(this, new MouseGestureEventArgs(new MouseGesture(motion)));
            }
            return false;
        }

        // The message carries the point in the client coordinates of the window it is sent to.
        private static Point ScreenPoint(Message m)
        {
            int l = m.LParam.ToInt32();
            Point p = new Point((short)(l & 0xFFFF), (short)((l >> 16) & 0xFFFF));
            Control c = Control.FromHandle(m.HWnd);
            return c != null ? c.PointToScreen(p) : p;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) DisableMouseGestures();
            base.Dispose(disposing);
        }
    }

    public class MouseGesture
    {
        public MouseGesture(string motions) { Motions = motions; }
        public string Motions { get; private set; }
    }

    public class MouseGestureEventArgs : EventArgs
    {
        public MouseGestureEventArgs(MouseGesture gesture) { Gesture = gesture; }
        public MouseGesture Gesture { get; private set; }
    }
}
