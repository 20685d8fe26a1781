// Stand-in for the MRG LoadingCircle control: a spinner of spokes around the centre, the current
// spoke drawn darker, moved on by a timer while Active.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    public class LoadingCircle : Control
    {
        public enum StylePresets { MacOSX, Firefox, IE7, Custom }

        private readonly Timer timer = new Timer();
        private int current;
        private int numberSpoke = 12;
        private StylePresets stylePreset = StylePresets.Custom;

        public LoadingCircle()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Color = Color.DarkGray;
            InnerCircleRadius = 8;
            OuterCircleRadius = 10;
            SpokeThickness = 4;
            RotationSpeed = 80;
            timer.Tick += (sender, e) =>
            {
                current = (current + 1) % Math.Max(1, NumberSpoke);
                Invalidate();
            };
        }

        public bool Active
        {
            get { return timer.Enabled; }
            set
            {
                timer.Enabled = value;
                Invalidate();
            }
        }

        public Color Color { get; set; }

        public int InnerCircleRadius { get; set; }

        public int OuterCircleRadius { get; set; }

        public int SpokeThickness { get; set; }

        public int RotationSpeed
        {
            get { return timer.Interval; }
            set { timer.Interval = Math.Max(1, value); }
        }

        public int NumberSpoke
        {
            get { return numberSpoke; }
            set
            {
                numberSpoke = value;
                current = 0;
                Invalidate();
            }
        }

        public StylePresets StylePreset
        {
            get { return stylePreset; }
            set
            {
                stylePreset = value;
                switch (value)
                {
                    case StylePresets.MacOSX:
                        SetShape(5, 11, 12, 2);
                        break;
                    case StylePresets.Firefox:
                        SetShape(6, 7, 9, 4);
                        break;
                    case StylePresets.IE7:
                        SetShape(7, 8, 24, 4);
                        break;
                }
            }
        }

        private void SetShape(int inner, int outer, int spokes, int thickness)
        {
            InnerCircleRadius = inner;
            OuterCircleRadius = outer;
            NumberSpoke = spokes;
            SpokeThickness = thickness;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (NumberSpoke <= 0)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            PointF centre = new PointF(Width / 2f, Height / 2f);
            Color light = Color.FromArgb(80, Color);
            for (int i = 0; i < NumberSpoke; i++)
            {
                double angle = 2 * Math.PI * i / NumberSpoke;
                PointF inner = new PointF(centre.X + (float)(InnerCircleRadius * Math.Cos(angle)),
                                          centre.Y + (float)(InnerCircleRadius * Math.Sin(angle)));
                PointF outer = new PointF(centre.X + (float)(OuterCircleRadius * Math.Cos(angle)),
                                          centre.Y + (float)(OuterCircleRadius * Math.Sin(angle)));
                using (Pen pen = new Pen(i == current ? Color : light, SpokeThickness))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen, inner, outer);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
