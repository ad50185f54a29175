/*
 * Draws a custom-painted button as a user control that wraps one docked inner Button and passes
 * its clicks on through the clicked event. A colour theme fills a palette of colour fields for
 * each visual state (out, enter, on, down, disable), and the button style picks how draw uses
 * them. Classic and system set the inner button's own flat or standard look, while glass and
 * normal render a layered gradient bitmap as its background image. The mouse, focus, enable and
 * resize handlers, and the Space key handlers, call draw with one state's colours and three
 * highlight alphas, so the face is rebuilt on each of those changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;

namespace specialButtons
{
    [DefaultEvent("clicked")]
    public partial class SpecialButton : UserControl
    {
        /// <summary>
        /// -1 means no icon; OnPaint shows an icon only for an index inside the list.
        /// </summary>
        int mImageIndex = -1;
        private ImageList mImageList = null;
        /// <summary>
        /// Kept apart from btn.Text so OnPaint can choose the image alignment from it; the text
        /// property keeps the two in step.
        /// </summary>
        string _text = "button";
        /// <summary>
        /// Classic and system style the inner button's own flat or standard look; glass and normal
        /// paint a gradient bitmap in draw.
        /// </summary>
        public enum ButtonStyle { glass, normal, classic, system };
        public enum ColorTheme { green, blue, red, yellow, glass }
        ButtonStyle _buttonStyle = ButtonStyle.classic;
        ColorTheme _colorTheme = ColorTheme.blue;
        /// <summary>
        /// Each state has a top and a bottom gradient colour plus a text colour, all read by draw.
        /// These initial values stay in effect until buttonStyle or colorTheme is set, because the
        /// constructor does not call setButtonStyle.
        /// </summary>
        Color _out = Color.Black;
        Color _outBottom = Color.Green;
        Color _enter = Color.Green;
        Color _enterBottom = Color.LimeGreen;
        Color _on = Color.Green;
        Color _onBottom = Color.GreenYellow;
        Color _down = Color.DarkGreen;
        Color _downBottom = Color.Green;
        /// <summary>
        /// The disabled state uses this one colour for both gradient ends.
        /// </summary>
        Color _disable = Color.Gray;
        Color _foreOut = Color.White;
        Color _foreEnter = Color.Black;
        Color _foreOn = Color.Black;
        Color _foreDown = Color.White;
        Color _foreDisable = Color.LightGray;

        public SpecialButton()
        {
            InitializeComponent();
            // Shows the out state at once; with the default classic style this only sets the inner
            // button's flat appearance, and the alphas go unused.
            draw(_out, _outBottom, _foreOut, 200, 100, 100);
        }

        public delegate void click(object sender, EventArgs e);
        /// <summary>
        /// Raised from btn_Click with the inner Button as sender, not this control; DefaultEvent
        /// makes it the event the designer wires on double-click.
        /// </summary>
        public event click clicked;

        [RefreshProperties(RefreshProperties.Repaint), DefaultValue(null)]
        public ImageList ImageList
        {
            get { return mImageList; }
            set
            {
                mImageList = value;
                // Invalidate leads to OnPaint, which copies the list onto the inner button.
                Invalidate();
            }
        }

        /// <summary>
        /// The converter and editor let the designer pick an index from the assigned ImageList.
        /// </summary>
        [DefaultValue(-1), TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter)), Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint)]
        public int ImageIndex
        {
            get { return mImageIndex; }
            set { mImageIndex = value; Invalidate(); }
        }

        /// <summary>
        /// Instead of drawing, each paint copies the image settings onto the inner button, which
        /// draws itself. Example: with three images, index 2 shows the third icon, while index 3 or
        /// -1 clears the inner button's list and centres its text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The icon is applied only when the index falls within the list; otherwise the inner
            // button shows no icon.
            if (mImageList != null && mImageIndex >= 0 && mImageIndex < mImageList.Images.Count)
            {
                btn.ImageList = ImageList;
                btn.ImageIndex = ImageIndex;
                if (!string.IsNullOrEmpty(_text))
                {
                    btn.ImageAlign = ContentAlignment.MiddleLeft;
                }
                else
                {
                    btn.ImageAlign = ContentAlignment.MiddleCenter;
                }
                btn.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                btn.ImageList = null;
                btn.TextAlign = ContentAlignment.MiddleCenter;
                // Only an empty string centres the image here; a null text leaves ImageAlign as it
                // was, whereas the text setter treats null and empty alike.
                if (_text == "")
                {
                    btn.ImageAlign = ContentAlignment.MiddleCenter;
                }
            }
        }

        public string text
        {
            get { return _text; }
            set
            {
                // Alignment is set here at once, and OnPaint sets it again on the next paint.
                _text = value;
                btn.Text = value;
                if (value == "" || value == null)
                {
                    btn.ImageAlign = ContentAlignment.MiddleCenter;
                }
                else
                {
                    btn.ImageAlign = ContentAlignment.MiddleLeft;
                }
            }
        }

        /// <summary>
        /// Refills every colour field from the current theme, lets the glass style override the out
        /// colours, then redraws in the out state whatever the focus or hover. Both property
        /// setters call it, so changing either style or theme recomputes the whole palette.
        /// </summary>
        void setButtonStyle()
        {
            switch (_colorTheme)
            {
                case ColorTheme.green:
                    _out = Color.DarkGray;
                    _outBottom = Color.LightGray;
                    _enter = _on = _downBottom = Color.Green;
                    _enterBottom = Color.FromArgb(150, 200, 50);
                    _onBottom = Color.GreenYellow;
                    _down = Color.DarkGreen;
                    _disable = Color.Gray;
                    _foreDisable = Color.DimGray;
                    _foreDown = Color.White;
                    _foreOut = _foreEnter = _foreOn = Color.Black;
                    break;
                case ColorTheme.blue:
                    _out = Color.DarkGray;
                    _outBottom = Color.LightGray;
                    _enter = _on = _downBottom = Color.Blue;
                    _enterBottom = Color.DarkCyan;
                    _onBottom = Color.Cyan;
                    _down = Color.DarkBlue;
                    _disable = Color.Gray;
                    _foreDisable = Color.DimGray;
                    _foreDown = Color.White;
                    _foreEnter = Color.White;
                    _foreOut = _foreOn = Color.Black;
                    break;
                case ColorTheme.red:
                    _out = Color.DarkGray;
                    _outBottom = Color.LightGray;
                    _enter = _on = _downBottom = Color.Red;
                    _enterBottom = Color.Red;
                    _onBottom = Color.Pink;
                    _down = Color.DarkRed;
                    _disable = Color.Gray;
                    _foreDisable = Color.DimGray;
                    _foreDown = Color.White;
                    _foreEnter = Color.White;
                    _foreOn = _foreOut = Color.Black;
                    break;
                case ColorTheme.yellow:
                    _out = Color.DarkGray;
                    _outBottom = Color.LightGray;
                    _enter = _on = _downBottom = Color.Orange;
                    _enterBottom = Color.Gold;
                    _onBottom = Color.Yellow;
                    _down = Color.Orange;
                    _disable = Color.Gray;
                    _foreDisable = Color.DimGray;
                    _foreDown = Color.White;
                    _foreEnter = _foreOn = _foreOut = Color.Black;
                    break;

                case ColorTheme.glass:
                    _out = Color.FromArgb(80, Color.Gray);
                    // Reads _downBottom before the next line reassigns it, so this alpha-10 colour
                    // comes from the palette in effect before this call.
                    _outBottom = Color.FromArgb(10, _downBottom);
                    _enter = _on = _downBottom = Color.FromArgb(80, Color.Gray);
                    _enterBottom = Color.FromArgb(80, Color.Gray);
                    _onBottom = Color.FromArgb(80, Color.Gray);
                    _down = Color.FromArgb(80, Color.Gray);
                    _disable = Color.FromArgb(80, Color.Gray);
                    _foreDisable = Color.DimGray;
                    _foreDown = Color.White;
                    _foreEnter = _foreOn = _foreOut = Color.Black;
                    break;
            }
            // Glass overrides the out colours of any theme: a translucent grey top and a nearly
            // transparent bottom built from the theme's _downBottom.
            if (_buttonStyle == ButtonStyle.glass)
            {
                _out = Color.FromArgb(80, Color.Gray);
                _outBottom = Color.FromArgb(10, _downBottom);
            }
            draw(_out, _outBottom, _foreOut, 200, 100, 100);
        }

        public ButtonStyle buttonStyle
        {
            get { return _buttonStyle; }
            set
            {
                _buttonStyle = value;
                setButtonStyle();
            }
        }

        public ColorTheme colorTheme
        {
            get { return _colorTheme; }
            set
            {
                _colorTheme = value;
                setButtonStyle();
            }
        }

        /// <summary>
        /// topAlpha and middleAlpha set the white highlight over the upper half, and bottomAlpha
        /// the glow at the bottom centre. For classic and system the colour and alpha arguments go
        /// unused.
        /// </summary>
        void draw(Color bgColor, Color bgColorBottom, Color foreColor, int topAlpha, int middleAlpha, int bottomAlpha)
        {
            if (_buttonStyle == ButtonStyle.classic)
            {
                btn.FlatStyle = FlatStyle.Flat;
                btn.BackgroundImage = null;
                // Classic shows hover and press through FlatAppearance, so the mouse handlers'
                // draw calls do not change its colours.
                btn.FlatAppearance.MouseOverBackColor = _on;
                btn.FlatAppearance.MouseDownBackColor = _down;
                btn.FlatAppearance.BorderSize = 1;
                btn.FlatAppearance.BorderColor = Color.DimGray;
                btn.BackColor = Color.Transparent;
                btn.UseVisualStyleBackColor = false;
            }
            else if (_buttonStyle == ButtonStyle.system)
            {
                btn.UseVisualStyleBackColor = true;
                btn.BackgroundImage = null;
                btn.FlatStyle = FlatStyle.Standard;
                // Systems before major version 6 (Windows Vista) get the plain control colour set
                // here.
                if (Environment.OSVersion.Version.Major < 6)
                    btn.BackColor = Color.FromKnownColor(KnownColor.Control);
            }
            else
            {
                btn.FlatStyle = FlatStyle.Flat;
                btn.UseVisualStyleBackColor = false;
                btn.FlatAppearance.BorderSize = 0;
                // The inner button is made flat and transparent so only the painted background
                // image shows.
                btn.FlatAppearance.MouseDownBackColor = btn.FlatAppearance.MouseOverBackColor = btn.BackColor = Color.Transparent;

                int wid = btn.Width;
                int hei = btn.Height;
                // An empty bitmap or a gradient over a zero-height half cannot be made; the face
                // is drawn again at the next resize.
                if (wid < 1 || hei < 2)
                    return;

                // The face is a fresh bitmap of the button's current size; at the designer default
                // of 112 by 32 the upper half is 112 by 16.
                Bitmap backgroundImage = new Bitmap(wid, hei);

                Graphics g = Graphics.FromImage(backgroundImage);

                Rectangle allRectangle = new Rectangle(0, 0, wid, hei);

                // Integer division: a height of 33 gives an upper half of 16 rows.
                Rectangle upperRectangle = new Rectangle(0, 0, wid, hei / 2);

                GraphicsPath gp = new GraphicsPath(FillMode.Alternate);

                // Fades white from topAlpha to middleAlpha down the upper half; the out state
                // fades from 200 to 100.
                LinearGradientBrush brushTop = new LinearGradientBrush(upperRectangle, Color.FromArgb(topAlpha, Color.White), Color.FromArgb(middleAlpha, Color.White), LinearGradientMode.Vertical);

                // Spans the whole height, from bgColor at the top to bgColorBottom at the bottom.
                LinearGradientBrush brushBack = new LinearGradientBrush(allRectangle, bgColor, bgColorBottom, LinearGradientMode.Vertical);

                //3d border
                gp.Reset();
                // The outline cuts a one-pixel notch at each corner, which softens the corners.
                gp.AddLine(0, 1, 1, 1);
                gp.AddLine(1, 1, 1, 0);
                gp.AddLine(1, 0, wid - 2, 0);
                gp.AddLine(wid - 2, 0, wid - 2, 1);
                gp.AddLine(wid - 2, 1, wid - 1, 1);
                gp.AddLine(wid - 1, 1, wid - 1, hei - 2);
                gp.AddLine(wid - 1, hei - 2, wid - 2, hei - 2);
                gp.AddLine(wid - 2, hei - 2, wid - 2, hei - 1);
                gp.AddLine(wid - 2, hei - 1, 1, hei - 1);
                gp.AddLine(1, hei - 1, 1, hei - 2);
                gp.AddLine(1, hei - 2, 0, hei - 2);
                gp.AddLine(0, hei - 2, 0, 1);
                g.FillPath(brushBack, gp);

                //inner border
                gp.Reset();
                gp.AddLine(1, 2, 2, 2);
                gp.AddLine(2, 2, 2, 1);
                gp.AddLine(2, 1, wid - 3, 1);
                gp.AddLine(wid - 4, 1, wid - 4, 2);
                gp.AddLine(wid - 4, 2, wid - 3, 2);
                gp.AddLine(wid - 3, 2, wid - 3, hei - 3);
                gp.AddLine(wid - 3, hei - 3, wid - 4, hei - 3);
                gp.AddLine(wid - 4, hei - 3, wid - 3, hei - 3);
                gp.AddLine(wid - 3, hei - 3, 2, hei - 3);
                gp.AddLine(2, hei - 3, 2, hei - 4);
                gp.AddLine(2, hei - 4, 1, hei - 4);
                gp.AddLine(1, hei - 4, 1, 1);
                // A faint white line one pixel inside the edge; the glass style draws it faint
                // black instead.
                Pen penInner = new Pen(Color.FromArgb(70, Color.White));
                if (buttonStyle == ButtonStyle.glass)
                    penInner.Color = Color.FromArgb(70, Color.Black);
                g.DrawPath(penInner, gp);

                //top
                gp.Reset();
                // The top highlight covers the inner area from row 1 down to the middle row.
                gp.AddLine(1, 2, 2, 2);
                gp.AddLine(2, 2, 2, 1);
                gp.AddLine(2, 1, wid - 3, 1);
                gp.AddLine(wid - 3, 1, wid - 3, 2);
                gp.AddLine(wid - 3, 2, wid - 2, 2);
                gp.AddLine(wid - 2, 2, wid - 2, hei / 2);
                gp.AddLine(wid - 3, hei / 2, 2, hei / 2);
                gp.AddLine(1, hei / 2, 1, 2);
                g.FillPath(brushTop, gp);


                gp.Reset();
                // The glow's upper edge is two Bezier curves meeting in a peak at the centre. At
                // 112 by 32 it starts at (1, 22.4), rises to (56, 12.8) and ends at (110, 22.4);
                // the lines after it close the shape along the bottom.
                gp.AddBezier(1, hei * 0.7f, wid * 0.16f, hei * 0.65f, wid * 0.32f, hei * 0.6f, wid * 0.5f, hei * 0.4f);
                gp.AddBezier(wid * 0.5f, hei * 0.4f, wid * 0.66f, hei * 0.6f, wid * 0.82f, hei * 0.65f, wid - 2, hei * 0.7f);
                gp.AddLine(wid - 2, hei - 3, wid - 3, hei - 3);
                gp.AddLine(wid - 3, hei - 3, wid - 3, hei - 2);
                gp.AddLine(wid - 2, hei - 2, 3, hei - 2);
                gp.AddLine(2, hei - 2, 2, hei - 3);
                gp.AddLine(2, hei - 3, 1, hei - 2);
                // Brightest at the bottom centre with bottomAlpha, fading to fully transparent
                // white at the outline; a bottomAlpha of 0, as in the disabled state, leaves no
                // glow.
                PathGradientBrush pth = new PathGradientBrush(gp);
                pth.CenterColor = Color.FromArgb(bottomAlpha, Color.White);
                pth.CenterPoint = new PointF(wid * 0.5f, hei - 2);
                pth.SurroundColors = new Color[] { Color.FromArgb(0, Color.White) };
                g.FillPath(pth, gp);

                pth.Dispose();
                penInner.Dispose();
                brushBack.Dispose();
                brushTop.Dispose();
                gp.Dispose();
                g.Dispose();

                // The new image is assigned before the previous one is disposed, so the button
                // does not hold a disposed image.
                Image oldImage = btn.BackgroundImage;
                btn.BackgroundImage = backgroundImage;
                if (oldImage != null)
                    oldImage.Dispose();
                // The text colour changes only in the painted styles.
                btn.ForeColor = foreColor;
            }
        }

        private void btn_MouseEnter(object sender, EventArgs e)
        {

            // The enter state uses stronger highlights, 230 and 130, than the out state's 200 and
            // 100.
            draw(_enter, _enterBottom, _foreEnter, 230, 130, 150);
        }
        private void SpecialButton_Resize(object sender, EventArgs e)
        {
            // Focused is the user control's own focus: a resize while unfocused shows the out
            // state, otherwise the enter state.
            if (!Focused)
            {
                draw(_out, _outBottom, _foreOut, 200, 100, 100);
            }
            else
            {
                draw(_enter, _enterBottom, _foreEnter, 230, 130, 150);
            }
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            if (btn.Focused == false)
            {
                // Mouse leave shows the on state, the same look that mouse up, load and focus
                // changes use.
                draw(_on, _onBottom, _foreOn, 230, 130, 200);
            }
            else
            {
                draw(_on, _onBottom, _foreOn, 230, 130, 200);
            }
        }

        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed state dims the top highlight to 80 and 20.
            draw(_down, _downBottom, _foreDown, 80, 20, 100);
        }
        private void btn_MouseUp(object sender, MouseEventArgs e)
        {

            draw(_on, _onBottom, _foreOn, 230, 130, 200);
        }

        private void SpecialButton_EnabledChanged(object sender, EventArgs e)
        {
            if (Enabled)
            {
                draw(_out, _outBottom, _foreOut, 200, 100, 100);
            }
            else
            {
                // One colour for both gradient ends and a bottom alpha of 0, which removes the
                // glow.
                draw(_disable, _disable, _foreDisable, 200, 100, 0);
            }
        }

        private void SpecialButton_Load(object sender, EventArgs e)
        {
            if (Enabled)
            {
                // On load an enabled button shows the on state in place of the out state drawn by
                // the constructor.
                draw(_on, _onBottom, _foreOn, 230, 130, 200);
            }
            else
            {
                draw(_disable, _disable, _foreDisable, 200, 100, 0);
            }
        }

        private void btn_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus to the next control and Up to the previous one, counting tab stops
            // only, searching nested controls and wrapping at either end.
            if (e.KeyData == Keys.Down)
            {
                ParentForm.SelectNextControl(ParentForm.ActiveControl, true, true, true, true);
            }
            else if (e.KeyData == Keys.Up)
            {
                ParentForm.SelectNextControl(ParentForm.ActiveControl, false, true, true, true);
            }
            else if (e.KeyData == Keys.Space)
            {
                // A Space press draws the pressed colours with a weaker bottom glow of 50 than the
                // mouse press.
                draw(_down, _downBottom, _foreDown, 80, 20, 50);
            }
        }

        private void btn_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Up and Down are dialog keys; marked as input keys, they reach btn_KeyDown.
            if (e.KeyData == Keys.Down || e.KeyData == Keys.Up)
            {
                e.IsInputKey = true;
            }
        }

        private void btn_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                // On Space release the enter colours are drawn with a glow of 50, not the on state
                // that mouse up uses.
                draw(_enter, _enterBottom, _foreEnter, 230, 130, 50);
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // Nothing happens when no handler is attached.
            if (clicked != null)
                clicked(sender, e);
        }

        private void SpecialButton_Leave(object sender, EventArgs e)
        {
            // Focus leaving and focus entering both show the on state.
            draw(_on, _onBottom, _foreOn, 230, 130, 200);
        }

        private void SpecialButton_Enter(object sender, EventArgs e)
        {
            draw(_on, _onBottom, _foreOn, 230, 130, 200);
        }
    }
}
