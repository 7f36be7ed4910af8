// Stand-in for the "AlphaForm" library: a panel that sets its form's opacity and visibility, and
// a marker control that only carries a setting and is never shown.
using System;
using System.Threading;
using System.Windows.Forms;

namespace AlphaForm
{
    public enum FadeType { FadeIn, FadeOut }

    public class AlphaFormTransformer : Panel
    {
        public uint DragSleep { get; set; }

        public void TransformForm(int alpha)
        {
            Form form = FindForm();
            if (form != null) form.Opacity = Math.Max(0, Math.Min(255, alpha)) / 255.0;
        }

        // closeAfter does nothing extra; hideAfter hides the form after a fade-out.
        public void Fade(FadeType type, bool closeAfter, bool hideAfter, int milliseconds)
        {
            Form form = FindForm();
            if (form == null) return;
            double target = type == FadeType.FadeIn ? 1.0 : 0.0;
            if (milliseconds > 0)
            {
                double start = form.Opacity;
                int steps = Math.Max(1, milliseconds / 20);
                for (int i = 1; i <= steps; i++)
                {
                    form.Opacity = start + (target - start) * i / steps;
                    Application.DoEvents();
                    Thread.Sleep(milliseconds / steps);
                }
            }
            form.Opacity = target;
            if (type == FadeType.FadeOut && hideAfter) form.Hide();
        }

        public void SetAlphaAndParentFormVisible(bool visible)
        {
            // Typed as Form so a "new Visible" on the form's own class is not called again.
            Form form = FindForm();
            if (form != null) form.Visible = visible;
        }
    }

    public class AlphaFormMarker : Control
    {
        public uint FillBorder { get; set; }

        public AlphaFormMarker()
        {
            Visible = false;
        }
    }
}
