/*
 * Checks the click, layout, drawing, state and focus behaviour of SpecialButton by driving its
 * inner btn with raw window messages and reading pixels from the face bitmap. Host puts the
 * buttons on a shown form so they have handles. Send and Press deliver mouse and key messages
 * synchronously, so each assertion can follow the message that caused it. Top and Bottom sample
 * the ends of the background gradient, and Near compares those samples with a tolerance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using specialButtons;
using Xunit;

namespace Miladi2Shamsi.Tests
{
    public class SpecialButtonTests
    {
        const int WM_KEYDOWN = 0x0100;
        const int WM_KEYUP = 0x0101;
        const int WM_LBUTTONDOWN = 0x0201;
        const int WM_LBUTTONUP = 0x0202;

        /// <summary>
        /// Stacks the buttons 40 pixels apart in the order given, so the focus test's first, second
        /// and last follow this order. Showing the form creates the window handles that Send needs.
        /// </summary>
        static Form Host(params SpecialButton[] buttons)
        {
            Form form = new Form();
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Top = i * 40;
                form.Controls.Add(buttons[i]);
            }
            form.Show();
            return form;
        }

        // As the message loop does: the control may take the message first, else its window gets it.
        static void Send(Control target, int msg, int wParam, int lParam)
        {
            Message m = Message.Create(target.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
            if (target.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
            {
                // WindowTarget.OnMessage runs the control's message handling at once, so the face
                // or focus has already changed when Send returns.
                target.WindowTarget.OnMessage(ref m);
            }
        }

        /// <summary>
        /// Sends the key-up as well as the key-down, because the tests expect the Space click only
        /// after the full keystroke.
        /// </summary>
        static void Press(Control target, Keys key)
        {
            Send(target, WM_KEYDOWN, (int)key, 0);
            Send(target, WM_KEYUP, (int)key, 0);
        }

        // Column 0 of the face holds only the background gradient: row 1 is its top colour.
        static Color Top(SpecialButton b)
        {
            return ((Bitmap)b.btn.BackgroundImage).GetPixel(0, 1);
        }

        /// <summary>
        /// Reads the next-to-last row of column 0, at the bottom end of the gradient.
        /// </summary>
        static Color Bottom(SpecialButton b)
        {
            return ((Bitmap)b.btn.BackgroundImage).GetPixel(0, b.btn.Height - 2);
        }

        static void Near(Color expected, Color actual)
        {
            // Alpha is ignored, and each of R, G and B may be off by up to 23. For example,
            // GreenYellow (173,255,47) accepts a drawn (190,240,60), with gaps of 17, 15 and 13.
            Assert.True(Math.Abs(expected.R - actual.R) < 24 && Math.Abs(expected.G - actual.G) < 24 && Math.Abs(expected.B - actual.B) < 24, expected + " expected, " + actual + " drawn");
        }

        /// <summary>
        /// The button is not put on a form, so the style test reads faces that are drawn as soon as
        /// the style or theme is set.
        /// </summary>
        static SpecialButton Normal(SpecialButton.ColorTheme theme)
        {
            SpecialButton b = new SpecialButton();
            b.buttonStyle = SpecialButton.ButtonStyle.normal;
            b.colorTheme = theme;
            return b;
        }

        [Fact]
        public void clicked_is_raised_by_a_mouse_click_and_by_Space()
        {
            SpecialButton b = new SpecialButton();
            int clicks = 0;
            object from = null;
            b.clicked += (sender, e) => { clicks++; from = sender; };
            using (Form form = Host(b))
            {
                // lParam holds y in the high word and x in the low word, so 10 << 16 | 10 is the
                // point (10,10) inside the button. A wParam of 1 marks the left button as held.
                Send(b.btn, WM_LBUTTONDOWN, 1, 10 << 16 | 10);
                Send(b.btn, WM_LBUTTONUP, 0, 10 << 16 | 10);
                Assert.Equal(1, clicks);
                Press(b.btn, Keys.Space);
                Assert.Equal(2, clicks);
                // The sender is the inner btn and not the SpecialButton itself.
                Assert.Same(b.btn, from);
            }
        }

        [Fact]
        public void icon_sits_left_of_a_caption_and_in_the_middle_without_one_and_an_index_outside_the_list_is_ignored()
        {
            ImageList icons = new ImageList();
            icons.Images.Add(new Bitmap(16, 16));
            SpecialButton withCaption = new SpecialButton();
            withCaption.text = "Go";
            withCaption.ImageList = icons;
            withCaption.ImageIndex = 0;
            SpecialButton iconOnly = new SpecialButton();
            iconOnly.text = "";
            iconOnly.ImageList = icons;
            iconOnly.ImageIndex = 0;
            SpecialButton outside = new SpecialButton();
            outside.ImageList = icons;
            // Index 1 is outside a list that holds one image, so the inner button gets no
            // ImageList and its text stays centred.
            outside.ImageIndex = 1;
            using (Form form = Host(withCaption, iconOnly, outside))
            {
                // Lets pending messages run before the alignments are read.
                Application.DoEvents();
                Assert.Equal("Go", withCaption.btn.Text);
                Assert.Same(icons, withCaption.btn.ImageList);
                Assert.Equal(0, withCaption.btn.ImageIndex);
                Assert.Equal(ContentAlignment.MiddleLeft, withCaption.btn.ImageAlign);
                Assert.Equal(ContentAlignment.MiddleRight, withCaption.btn.TextAlign);
                Assert.Equal(ContentAlignment.MiddleCenter, iconOnly.btn.ImageAlign);
                Assert.Null(outside.btn.ImageList);
                Assert.Equal(ContentAlignment.MiddleCenter, outside.btn.TextAlign);
            }
        }

        [Fact]
        public void each_style_takes_its_own_drawing_branch()
        {
            SpecialButton normal = Normal(SpecialButton.ColorTheme.green);
            Assert.Equal(normal.btn.Size, normal.btn.BackgroundImage.Size);
            Assert.Equal(0, normal.btn.FlatAppearance.BorderSize);
            Near(Color.DarkGray, Top(normal));
            Near(Color.LightGray, Bottom(normal));

            SpecialButton glass = Normal(SpecialButton.ColorTheme.green);
            glass.buttonStyle = SpecialButton.ButtonStyle.glass;
            Assert.Equal(glass.btn.Size, glass.btn.BackgroundImage.Size);
            // An alpha below 255 at the top means the glass face is translucent.
            Assert.True(Top(glass).A < 255);

            SpecialButton classic = Normal(SpecialButton.ColorTheme.green);
            classic.buttonStyle = SpecialButton.ButtonStyle.classic;
            // Classic and system draw no bitmap. Classic uses a flat one-pixel border, and system
            // uses the standard look.
            Assert.Null(classic.btn.BackgroundImage);
            Assert.Equal(FlatStyle.Flat, classic.btn.FlatStyle);
            Assert.Equal(1, classic.btn.FlatAppearance.BorderSize);

            SpecialButton system = Normal(SpecialButton.ColorTheme.green);
            system.buttonStyle = SpecialButton.ButtonStyle.system;
            Assert.Null(system.btn.BackgroundImage);
            Assert.Equal(FlatStyle.Standard, system.btn.FlatStyle);
        }

        [Fact]
        public void each_colour_theme_gives_its_own_face()
        {
            SpecialButton green = Normal(SpecialButton.ColorTheme.green);
            SpecialButton blue = Normal(SpecialButton.ColorTheme.blue);
            SpecialButton red = Normal(SpecialButton.ColorTheme.red);
            SpecialButton yellow = Normal(SpecialButton.ColorTheme.yellow);
            using (Form form = Host(green, blue, red, yellow))
            {
                // The four buttons share one form, and each theme is told apart by the bottom
                // colour of its resting face.
                Near(Color.GreenYellow, Bottom(green));
                Near(Color.Cyan, Bottom(blue));
                Near(Color.Pink, Bottom(red));
                Near(Color.Yellow, Bottom(yellow));
            }
        }

        [Fact]
        public void face_follows_the_mouse_Space_and_resizing()
        {
            SpecialButton b = Normal(SpecialButton.ColorTheme.green);
            using (Form form = Host(b))
            {
                Near(Color.GreenYellow, Bottom(b));
                Send(b.btn, WM_LBUTTONDOWN, 1, 10 << 16 | 10);
                // While the button is held, the top of the face turns dark green. Releasing it
                // brings the resting bottom back.
                Near(Color.DarkGreen, Top(b));
                Send(b.btn, WM_LBUTTONUP, 0, 10 << 16 | 10);
                Near(Color.GreenYellow, Bottom(b));
                Send(b.btn, WM_KEYDOWN, (int)Keys.Space, 0);
                Near(Color.DarkGreen, Top(b));
                Send(b.btn, WM_KEYUP, (int)Keys.Space, 0);
                // After a Space key-up the bottom reads (150,200,50), not the GreenYellow seen
                // after a mouse-up.
                Near(Color.FromArgb(150, 200, 50), Bottom(b));
                // Resizing the SpecialButton redraws the face bitmap at the new width.
                b.Width = 200;
                Assert.Equal(200, b.btn.BackgroundImage.Width);
            }
        }

        [Fact]
        public void disabling_draws_the_grey_face_and_enabling_again_the_resting_face()
        {
            SpecialButton b = Normal(SpecialButton.ColorTheme.green);
            SpecialButton resting = Normal(SpecialButton.ColorTheme.green);
            using (Form form = Host(b))
            {
                b.Enabled = false;
                Near(Color.Gray, Top(b));
                Near(Color.Gray, Bottom(b));
                Assert.Equal(Color.DimGray, b.btn.ForeColor);
                b.Enabled = true;
                // Exact equality: after re-enabling, the face must match a fresh unhosted button
                // of the same style and theme pixel for pixel.
                Assert.Equal(Top(resting), Top(b));
                Assert.Equal(Bottom(resting), Bottom(b));
                Assert.Equal(Color.Black, b.btn.ForeColor);
            }
        }

        [Fact]
        public void Down_and_Up_move_the_focus_through_the_form_and_wrap_at_the_ends()
        {
            SpecialButton first = new SpecialButton();
            SpecialButton second = new SpecialButton();
            SpecialButton last = new SpecialButton();
            using (Form form = Host(first, second, last))
            {
                first.btn.Focus();
                Assert.True(first.btn.Focused);
                Press(first.btn, Keys.Down);
                Assert.True(second.btn.Focused);
                Press(second.btn, Keys.Up);
                Assert.True(first.btn.Focused);
                // Up on the first button wraps to the last, and Down on the last wraps back to the
                // first.
                Press(first.btn, Keys.Up);
                Assert.True(last.btn.Focused);
                Press(last.btn, Keys.Down);
                Assert.True(first.btn.Focused);
            }
        }
    }
}
