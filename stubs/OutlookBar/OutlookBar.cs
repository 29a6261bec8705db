// Stand-in for OutlookStyleControls.OutlookBar, which no registry serves: the sidebar, a stack of buttons
// with a caption and an image that raises ButtonClicked when one is clicked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookStyleControls
{
    public class OutlookBar : Control
    {
        private OutlookBarButton selectedButton;

        public OutlookBar()
        {
            DoubleBuffered = true;
        }

        public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);

        public event ButtonClickEventHandler ButtonClicked;

        public List<OutlookBarButton> Buttons { get; } = new List<OutlookBarButton>();

        public int ButtonHeight { get; set; } = 36;

        protected override void OnPaint(PaintEventArgs e)
        {
            for (int i = 0; i < Buttons.Count; i++)
            {
                var bounds = new Rectangle(0, i * ButtonHeight, Width - 1, ButtonHeight - 1);
                e.Graphics.FillRectangle(Buttons[i] == selectedButton ? SystemBrushes.Highlight : SystemBrushes.Control, bounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
                if (Buttons[i].Image != null)
                {
                    e.Graphics.DrawImage(Buttons[i].Image, 6, bounds.Top + (ButtonHeight - 24) / 2, 24, 24);
                }
                TextRenderer.DrawText(e.Graphics, Buttons[i].Text, Font, new Rectangle(36, bounds.Top, Width - 40, ButtonHeight), ForeColor, TextFormatFlags.VerticalCenter);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            int index = e.Y / ButtonHeight;
            if (index >= 0 && index < Buttons.Count)
            {
                selectedButton = Buttons[index];
                Invalidate();
                ButtonClicked?.Invoke(this, new ButtonClickEventArgs(selectedButton));
            }
            base.OnMouseClick(e);
        }

        public class ButtonClickEventArgs : EventArgs
        {
            public ButtonClickEventArgs(OutlookBarButton selectedButton)
            {
                SelectedButton = selectedButton;
            }

            public OutlookBarButton SelectedButton { get; }
        }
    }

    public class OutlookBarButton
    {
        public OutlookBarButton(string text, Image image)
        {
            Text = text;
            Image = image;
        }

        public string Text { get; set; }
        public Image Image { get; set; }
    }
}
