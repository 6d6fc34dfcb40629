/*
 * Checks the library's custom WinForms controls: buttons, check and radio tiles, menu tiles, text
 * and combo boxes, labels, a clock, a filtering flow panel, a search control, a movable table
 * tile, an image pool and cell-value readers. Each test sends mouse, key or focus input and then
 * checks properties, raised events or drawn pixels. Most tests place the control inside a Ui.Host
 * call, either alone or stacked by Holder, and run their steps in its callback. Pixel checks
 * render the control with Draw and test the bitmap with Same and Dark. A few tests write fixed
 * file names into the temp folder, and the image pool test works on a shared singleton.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZENMETOR.Util;

namespace ZENMETOR.Util.Tests
{
    /// <summary>
    /// Putting the class in xUnit's "Library" collection stops its tests from running in parallel
    /// with other tests of that collection.
    /// </summary>
    [Collection("Library")]
    public class ControlTests
    {
        /// <summary>
        /// One click with zero wheel delta; the button defaults to left so press helpers need only
        /// the position.
        /// </summary>
        private static MouseEventArgs Mouse(int x, int y, MouseButtons button = MouseButtons.Left)
        {
            return new MouseEventArgs(button, 1, x, y, 0);
        }

        /// <summary>
        /// Sends only a down and an up at the same point, so any Click the control reports comes
        /// from its own handling of these two.
        /// </summary>
        private static void Press(Control control, int x, int y)
        {
            Ui.Invoke(control, "OnMouseDown", Mouse(x, y));
            Ui.Invoke(control, "OnMouseUp", Mouse(x, y));
        }

        private static Bitmap Solid(Color color)
        {
            var image = new Bitmap(8, 8);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(color);
            }
            return image;
        }

        private static Bitmap Draw(Control control)
        {
            var image = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(image, new Rectangle(Point.Empty, control.Size));
            return image;
        }

        /// <summary>
        /// Compares ARGB values because Color equality also compares how a colour was named, so
        /// Color.Red and a pixel read back as 255,0,0 would not be equal.
        /// </summary>
        private static bool Same(Color a, Color b)
        {
            return a.ToArgb() == b.ToArgb();
        }

        /// <summary>
        /// Counts opaque pixels whose R+G+B is below 200. Black text (0) and Navy (0+0+128=128)
        /// count, while LightYellow or White backgrounds do not. The area's Right and Bottom are
        /// exclusive and the area must lie inside the image.
        /// </summary>
        private static int Dark(Bitmap image, Rectangle area)
        {
            int count = 0;
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    Color c = image.GetPixel(x, y);
                    count += c.A > 0 && c.R + c.G + c.B < 200 ? 1 : 0;
                }
            }
            return count;
        }

        /// <summary>
        /// Puts all controls under one parent, so grouped controls such as the radio tiles can
        /// uncheck each other. Stacking them 60 pixels apart keeps them from overlapping.
        /// </summary>
        private static Panel Holder(params Control[] controls)
        {
            var holder = new Panel { Dock = DockStyle.Fill };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Top = i * 60;
                holder.Controls.Add(controls[i]);
            }
            return holder;
        }

        [Fact]
        public void PosButtonRoundsItsFaceAndShowsItsClickedImageOnlyWhenUnlocked()
        {
            Bitmap up = Solid(Color.Blue), down = Solid(Color.Red);
            var button = new POSButton { usepos = true, Size = new Size(100, 40), BackgroundImage = up, CImage = down };
            Ui.Host(button, () =>
            {
                Draw(button);
                // After one draw, the rounded region leaves out the corner pixel (0,0) but
                // contains the centre (50,20) of the 100x40 face.
                Assert.False(button.Region.IsVisible(0, 0));
                Assert.True(button.Region.IsVisible(50, 20));
                Ui.Invoke(button, "OnMouseDown", Mouse(5, 5));
                // With IMGLOCK left at its initial value, a press keeps the up image, so the lock
                // starts engaged.
                Assert.Same(up, button.BackgroundImage);
                Ui.Invoke(button, "OnMouseUp", Mouse(5, 5));
                button.IMGLOCK = false;
                Ui.Invoke(button, "OnMouseDown", Mouse(5, 5));
                Assert.Same(down, button.BackgroundImage);
                Ui.Invoke(button, "OnMouseUp", Mouse(5, 5));
                Assert.Same(up, button.BackgroundImage);
            });
        }

        [Fact]
        public void CheckButtonTogglesItsColourAndImageUnlessLocked()
        {
            Bitmap on = Solid(Color.Red), off = Solid(Color.Blue);
            var button = new POSCHKButton { ColorChk = Color.Gold, ChkImage = on, ColorUnChk = Color.Silver, UnChkImage = off };
            Ui.Host(button, () =>
            {
                // Before any click the unchecked colour already shows.
                Assert.Equal(Color.Silver, button.BackColor);
                Ui.Click(button);
                Assert.True(button.Checked);
                Assert.Equal(Color.Gold, button.BackColor);
                Assert.Same(on, button.Image);
                Ui.Click(button);
                Assert.False(button.Checked);
                Assert.Equal(Color.Silver, button.BackColor);
                Assert.Same(off, button.Image);
                button.CHKLOCK = true;
                // With CHKLOCK set, a click changes neither Checked nor the colour.
                Ui.Click(button);
                Assert.False(button.Checked);
                Assert.Equal(Color.Silver, button.BackColor);
            });
        }

        [Fact]
        public void C1ButtonShowsItsClickedImageWhilePressedWhenUnlocked()
        {
            Bitmap up = Solid(Color.Blue), down = Solid(Color.Red);
            // IMGLOCK is cleared in the initializer, so the very first press already swaps in the
            // clicked image.
            var button = new POSc1Button { BackgroundImage = up, CImage = down, IMGLOCK = false };
            Ui.Host(button, () =>
            {
                Ui.Invoke(button, "OnMouseDown", Mouse(5, 5));
                Assert.Same(down, button.BackgroundImage);
                Ui.Invoke(button, "OnMouseUp", Mouse(5, 5));
                Assert.Same(up, button.BackgroundImage);
            });
        }

        [Fact]
        public void RadioButtonShowsItsCheckedImageAndRestoresItWhenAnotherIsPicked()
        {
            Bitmap on = Solid(Color.Red), off = Solid(Color.Blue);
            // The first button has no UnChkImage, only a starting BackgroundImage, while the
            // second has an UnChkImage and no BackgroundImage.
            var first = new POSRadioButton { ChkImage = on, BackgroundImage = off };
            var second = new POSRadioButton { ChkImage = on, UnChkImage = off };
            Ui.Host(Holder(first, second), () =>
            {
                Ui.Click(first);
                Assert.Same(on, first.BackgroundImage);
                Ui.Click(second);
                Assert.False(first.Checked);
                // The first button had no UnChkImage, so this image is its own starting
                // BackgroundImage coming back once it is unchecked.
                Assert.Same(off, first.BackgroundImage);
                Assert.Same(on, second.BackgroundImage);
                // The checked image goes to BackgroundImage only and Image stays unset.
                Assert.Null(second.Image);
            });
        }

        [Fact]
        public void CheckBoxClickIsReadAsOneOrZero()
        {
            var box = new POSCheckBox();
            Ui.Host(box, () =>
            {
                Ui.Click(box);
                // chktoint reads a checked box as 1 and an unchecked one as 0.
                Assert.Equal(1, clsUtil.chktoint(box));
                Ui.Click(box);
                Assert.Equal(0, clsUtil.chktoint(box));
            });
        }

        [Fact]
        public void MenuTileDrawsNameAndPriceOrItsPictureFromThePath()
        {
            string path = Path.Combine(Path.GetTempPath(), "zen-menu.png");
            // Writes an 8x8 red file under a fixed temp name, overwriting it on each run.
            Solid(Color.Red).Save(path);
            var tile = new PMenuButton { Size = new Size(100, 100), BottomHeight = 30, BaseColor = Color.LightYellow, MenuName = "Coffee", MenuPrice = "3.50" };
            Ui.Host(tile, () =>
            {
                Bitmap plain = Draw(tile);
                // With a 100 pixel height and BottomHeight 30, the bottom strip spans y 70..99, so
                // (5,80) lies in it and shows BaseColor.
                Assert.True(Same(Color.LightYellow, plain.GetPixel(5, 80)));
                // Dark pixels above the strip (y 2..66) and inside it (y 71..97) show that both
                // the name and the price are drawn.
                Assert.True(Dark(plain, new Rectangle(2, 2, 96, 65)) > 0);
                Assert.True(Dark(plain, new Rectangle(2, 71, 96, 27)) > 0);
                tile.MenuImagePath = path;
                Assert.NotNull(tile.MenuImage);
                // Once the picture is loaded, the upper-area pixel (50,35) is red from the image.
                Assert.True(Same(Color.Red, Draw(tile).GetPixel(50, 35)));
                tile.MenuImagePath = path + ".missing";
                // A path that does not exist leaves MenuImage null instead of throwing.
                Assert.Null(tile.MenuImage);
            });
        }

        [Fact]
        public void CheckedMenuTileTogglesOnEachClickAndPaintsItsCheckedColour()
        {
            var tile = new PMenuCheckedButton { Size = new Size(100, 100), BottomHeight = 30, BaseColor = Color.White, CheckedBaseColor = Color.Orange };
            int changes = 0;
            tile.CheckedChanged += (s, e) => changes++;
            Ui.Host(tile, () =>
            {
                Ui.Click(tile);
                Assert.True(tile.Checked);
                // (5,80) lies in the 30 pixel bottom strip, which turns CheckedBaseColor while
                // checked and returns to BaseColor when unchecked.
                Assert.True(Same(Color.Orange, Draw(tile).GetPixel(5, 80)));
                Ui.Click(tile);
                Assert.False(tile.Checked);
                Assert.True(Same(Color.White, Draw(tile).GetPixel(5, 80)));
                // Each of the two clicks raises CheckedChanged once.
                Assert.Equal(2, changes);
            });
        }

        [Fact]
        public void RadioMenuTilesKeepOneCheckedAndPaintItsCheckedColour()
        {
            var first = new PMenuRadioButton { Size = new Size(100, 50), BottomHeight = 20, CheckedBaseColor = Color.Orange };
            var second = new PMenuRadioButton { Size = new Size(100, 50), BottomHeight = 20, CheckedBaseColor = Color.Orange };
            Ui.Host(Holder(first, second), () =>
            {
                Ui.Click(first);
                Ui.Click(second);
                Assert.False(first.Checked);
                Assert.True(second.Checked);
                // A 50 pixel tile with BottomHeight 20 has its strip at y 30..49, so (5,40) shows
                // the checked colour only on the tile that holds the check.
                Assert.True(Same(Color.Orange, Draw(second).GetPixel(5, 40)));
                Assert.False(Same(Color.Orange, Draw(first).GetPixel(5, 40)));
            });
        }

        [Fact]
        public void MenuTilesDrawNothingWhenTheBottomStripFillsThem()
        {
            var tiles = new Control[]
            {
                new PMenuButton { BaseColor = Color.Orange },
                new PMenuCheckedButton { BaseColor = Color.Orange },
                new PMenuRadioButton { BaseColor = Color.Orange },
            };
            Ui.Host(Holder(tiles), () =>
            {
                foreach (Control tile in tiles)
                {
                    tile.Size = new Size(50, 50);
                    // The three tile types share no base exposing BottomHeight, so it is set by
                    // reflection on each.
                    tile.GetType().GetProperty("BottomHeight").SetValue(tile, 49);
                    // A strip of 49 on a 50 pixel tile leaves a one pixel upper area. The centre
                    // (25,25) not being orange shows the tile painted nothing rather than its
                    // BaseColor.
                    Assert.False(Same(Color.Orange, Draw(tile).GetPixel(25, 25)));
                }
            });
        }

        [Fact]
        public void ImageButtonRaisesDownClickAndUpAndTogglesItsCheckedImage()
        {
            Bitmap on = Solid(Color.Red), off = Solid(Color.Blue);
            var button = new POSKButton2 { UseChecked = true, CheckedImage = on, UnCheckedImage = off, Text0_Text = "Cola", Text1_Text = "2.00" };
            var seen = new List<string>();
            button.MouseDown += (s, v) => seen.Add("down");
            button.CheckedChanged += (s, v) => seen.Add("checked " + v);
            button.Click += (s, v) => seen.Add("click");
            button.MouseUp += (s, v) => seen.Add("up " + (s == button));
            Ui.Host(button, () =>
            {
                // Pressing the inner label must surface as the button's own events.
                Press(Ui.Find<Label>(button, "lblText1"), 5, 5);
                // Order is down, checked, click, up, and the up event names the button itself as
                // sender, not the label.
                Assert.Equal(new[] { "down", "checked True", "click", "up True" }, seen);
                Assert.Same(on, Ui.Find<Panel>(button, "pnlMain").BackgroundImage);
                // A second press, this time on the picture, toggles back and restores the
                // unchecked image.
                Press(Ui.Find<PictureBox>(button, "picImage"), 5, 5);
                Assert.False(button.Checked);
                Assert.Same(off, Ui.Find<Panel>(button, "pnlMain").BackgroundImage);
            });
        }

        [Fact]
        public void TextBoxHighlightsWhileFocusedAndCanSwallowEnter()
        {
            var box = new POSTextBox { NoEnter = true };
            var other = new TextBox();
            Ui.Host(Holder(box, other), () =>
            {
                box.Focus();
                Ui.Pump();
                // The highlight colour is compared by ARGB for the same naming reason as Same.
                Assert.Equal(Color.FromArgb(255, 192, 128).ToArgb(), box.BackColor.ToArgb());
                other.Focus();
                Ui.Pump();
                Assert.Equal(Color.White.ToArgb(), box.BackColor.ToArgb());
                var enter = new KeyPressEventArgs('\r');
                Ui.Invoke(box, "OnKeyPress", enter);
                // With NoEnter set, an Enter key press is marked handled; with it cleared, the
                // press passes on.
                Assert.True(enter.Handled);
                box.NoEnter = false;
                enter = new KeyPressEventArgs('\r');
                Ui.Invoke(box, "OnKeyPress", enter);
                Assert.False(enter.Handled);
            });
        }

        [Fact]
        public void AutoCompleteSuggestsAsYouTypeAndAPickFillsTheBox()
        {
            var box = new POSTextAutoComplete { Width = 30, Values = new[] { "Apple", "Banana", "Pineapple", "Grape" } };
            Action<string> type = text =>
            {
                box.Text = text;
                Ui.Invoke(box, "OnKeyUp", new KeyEventArgs(Keys.A));
            };
            Ui.Host(box, () =>
            {
                type("ap");
                ListBox list = box.Parent.Controls.OfType<ListBox>().Single();
                Assert.True(list.Visible);
                // Matching keeps the order of Values and is not limited to prefixes, so "ap" also
                // finds Pineapple and Grape. Banana lacks "ap" and is left out.
                Assert.Equal(new[] { "Apple", "Pineapple", "Grape" }, list.Items.Cast<string>());
                // The list keeps the width of its longest entry, not of the box.
                using (Graphics g = list.CreateGraphics())
                {
                    Assert.True(list.Width >= g.MeasureString("Pineapple", list.Font).Width);
                }
                Ui.Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Ui.Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Ui.Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
                // Two Down presses end on index 1, so the first one selects index 0. Return copies
                // that item into the box and hides the list.
                Assert.Equal("Pineapple", box.Text);
                Assert.False(list.Visible);
                type("nan");
                Ui.Invoke(list, "OnMouseMove", Mouse(3, list.Height + 30, MouseButtons.None));
                Ui.Invoke(list, "OnMouseDown", Mouse(3, list.Height + 30));
                // A press below every item picks nothing, and the typed text stays as it was.
                Assert.Equal("nan", box.Text);
                Rectangle item = list.GetItemRectangle(0);
                Ui.Invoke(list, "OnMouseMove", Mouse(3, item.Top + 2, MouseButtons.None));
                Ui.Invoke(list, "OnMouseDown", Mouse(3, item.Top + 2));
                // "nan" leaves only Banana, so pressing inside item 0's rectangle fills the box
                // with it and closes the list.
                Assert.Equal("Banana", box.Text);
                Assert.False(list.Visible);
            });
        }

        [Fact]
        public void LabelComboDrawsItsTextFromTheCentre()
        {
            var label = new POSLabelCombo { Size = new Size(200, 60), Text = "Table 7", ForeColor = Color.Navy };
            Ui.Host(label, () =>
            {
                Bitmap image = Draw(label);
                // In the 200x60 label no dark pixel lies left of x 100 or above y 30, so the text
                // starts at the centre point instead of being centred around it.
                Assert.Equal(0, Dark(image, new Rectangle(0, 0, 100, 60)) + Dark(image, new Rectangle(100, 0, 100, 30)));
                Assert.True(Dark(image, new Rectangle(100, 30, 100, 30)) > 0);
                // The text takes the ForeColor set after construction.
                Assert.Contains(Enumerable.Range(100, 100).SelectMany(x => Enumerable.Range(30, 30).Select(y => image.GetPixel(x, y))), c => c.B > c.R + 60);
            });
        }

        [Fact]
        public void FlexibleLabelShrinksItsFontToFitAndNeverToZero()
        {
            var label = new POSLabel { IsFlexible = true, Size = new Size(80, 30), Font = new Font("Arial", 24f), Text = "A long caption" };
            Ui.Host(label, () =>
            {
                Draw(label);
                Size size = TextRenderer.MeasureText(label.Text, label.Font);
                // The font must shrink below 24 until TextRenderer's measure fits inside 80x30.
                Assert.True(label.Font.Size < 24f && size.Width <= 80 && size.Height <= 30);
                float before = label.Font.Size;
                label.Size = new Size(2, 100);
                label.Text = "Wide text";
                Draw(label);
                // At width 2 no size can fit the text, and the font keeps its last size instead of
                // shrinking toward zero, which a Font constructor would reject.
                Assert.Equal(before, label.Font.Size);
            });
        }

        [Fact]
        public void ClockShowsTheDateAndTimeOnItsTick()
        {
            var clock = new POSClock();
            Func<DateTime, string> shown = t => t.ToString("d") + "     " + t.ToShortTimeString();
            Ui.Host(clock, () =>
            {
                DateTime until = DateTime.Now.AddSeconds(15);
                // Waits up to 15 seconds, in 50 ms steps, for the first tick to fill the text; if
                // none comes, the empty text fails the check below.
                while (clock.Text == "" && DateTime.Now < until)
                {
                    Ui.Pump();
                    Thread.Sleep(50);
                }
                // The text may also match five seconds ago, which covers a minute rolling over
                // between the tick and this check.
                Assert.Contains(clock.Text, new[] { shown(DateTime.Now), shown(DateTime.Now.AddSeconds(-5)) });
            });
        }

        [Fact]
        public void ComboBoxListsPairsFromTheCodeOrItsSql()
        {
            var combo = new POSComboBox { CODE = "FM" };
            Ui.Host(combo, () =>
            {
                combo.init();
                // Items come from the "FM" code list, with Quantity first, FM101 Unit Price and
                // FM102 Amount.
                Assert.Equal("Quantity", combo.Items[0]);
                Assert.Equal("FM101", combo.getcode("Unit Price"));
                combo.setdesc("FM102");
                Assert.Equal("Amount", combo.Text);
                combo.CODE = "";
                // The SQL source needs a BAS_D row with code 100 named Store under header code CF.
                combo.SQL = "SELECT BASD_CODE, NAME FROM BAS_D WHERE BASH_CODE = 'CF'";
                combo.init();
                Assert.Equal("Store", combo.getdesc("100"));
                // Calling init again with SQL replaces the code list instead of adding to it.
                Assert.DoesNotContain("Quantity", combo.Items.Cast<string>());
                // An unknown description yields an empty code.
                Assert.Equal("", combo.getcode("Nothing"));
            });
        }

        [Fact]
        public void ComboBox2ListsPairsAndShowsItsHelpButtonOnBhelp()
        {
            var combo = new POSComboBox2 { CODE = "FM" };
            var bySql = new POSComboBox2 { SQL = "SELECT BASD_CODE, NAME FROM BAS_D WHERE BASH_CODE = 'CF'" };
            Ui.Host(Holder(combo, bySql), () =>
            {
                combo.init();
                bySql.init();
                Assert.Equal("Quantity", Ui.Find<ComboBox>(combo, "comboBox1").Items[0]);
                Assert.Equal("FM102", combo.getcode("Amount"));
                combo.setdesc("FM101");
                Assert.Equal("Unit Price", Ui.Find<ComboBox>(combo, "comboBox1").Text);
                // Unlike getcode's empty result, setdesc with an unknown code throws
                // KeyNotFoundException.
                Assert.Throws<KeyNotFoundException>(() => combo.setdesc("ZZ"));
                Assert.Equal("Store", bySql.getdesc("100"));
                combo.BHELP = true;
                // Setting BHELP reveals the inner help button.
                Assert.True(Ui.Find<Button>(combo, "button1").Visible);
            });
        }

        [Fact]
        public void SizeableComboGivesEveryRowItsItemHeightAndDrawsTheText()
        {
            var combo = new SizeableComboBox { ItemHeight = 40 };
            combo.Items.AddRange(new object[] { "Small", "Large" });
            Ui.Host(combo, () =>
            {
                using (var image = new Bitmap(200, 40))
                using (var g = Graphics.FromImage(image))
                {
                    var measure = new MeasureItemEventArgs(g, 1, 13);
                    Ui.Invoke(combo, "OnMeasureItem", measure);
                    // Measuring item 1 with a starting height of 13 comes back with the set
                    // ItemHeight of 40 for every row.
                    Assert.Equal(40, measure.ItemHeight);
                    g.Clear(Color.White);
                    Ui.Invoke(combo, "OnDrawItem", new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 200, 40), 1, DrawItemState.None, Color.Black, Color.White));
                    // Only white in x 0..59 and dark pixels in x 60..139 show the item text is
                    // drawn away from the left edge.
                    Assert.Equal(0, Dark(image, new Rectangle(0, 0, 60, 40)));
                    Assert.True(Dark(image, new Rectangle(60, 0, 80, 40)) > 0);
                }
            });
        }

        [Fact]
        public void FlowPanelFiltersItsButtonsByTheSearchTextAndWidensAgain()
        {
            var search = new TextBox();
            var panel = new POSFlowLayoutPanel { Searchable = true, SearchControl = search, Size = new Size(400, 200) };
            foreach (string name in new[] { "Coffee", "Cola", "Tea", "Cocoa" })
            {
                // Cocoa starts hidden and must stay hidden through every filter, even when its
                // name matches.
                panel.Controls.Add(new POSButton { Name = name, Text = name, Visible = name != "Cocoa" });
            }
            Func<string> shown = () => string.Join(",", panel.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Name));
            Ui.Host(Holder(search, panel), () =>
            {
                panel.Refresh();
                Ui.Pump();
                search.Text = "co";
                // "co" leaves Coffee and Cola; Tea has no match.
                Assert.Equal("Coffee,Cola", shown());
                search.Text = "cof";
                Assert.Equal("Coffee", shown());
                search.Text = "co";
                // Going from "cof" back to "co" brings Cola back, so each filter works on the full
                // set instead of the last result.
                Assert.Equal("Coffee,Cola", shown());
                search.Text = "";
                Assert.Equal("Coffee,Cola,Tea", shown());
            });
        }

        [Fact]
        public void SearchControlReportsTypedTextOrWaitsForItsButton()
        {
            var typed = new SearchControl();
            var withButton = new SearchControl { IncludeButton = true };
            var got = new List<string>();
            typed.SearchButton_Clicked += (s, text) => got.Add("typed " + text);
            withButton.SearchButton_Clicked += (s, text) => got.Add("button " + text);
            Ui.Host(Holder(typed, withButton), () =>
            {
                Ui.Find<TextBox>(typed, "txtSearch").Text = " cola ";
                Ui.Find<TextBox>(withButton, "txtSearch").Text = " tea ";
                Control button = Ui.Find<Control>(withButton, "btnSearch");
                Assert.True(button.Visible);
                // The search button sits in column 2 of the control's table layout.
                Assert.Equal(2, ((TableLayoutPanel)button.Parent).GetColumn(button));
                Ui.Invoke(button, "OnMouseClick", Mouse(5, 5));
                // The typed control reports its text as soon as it changes, while the buttoned one
                // waits for the click. Both report the text trimmed.
                Assert.Equal(new[] { "typed cola", "button tea" }, got);
                // SearchText still holds the untrimmed text.
                Assert.Equal(" tea ", withButton.SearchText);
            });
        }

        [Fact]
        public void TableTileMovesAndResizesOnTheMapInTenPixelSteps()
        {
            var table = new TableCtl { Location = new Point(10, 10) };
            var map = new Panel { Dock = DockStyle.Fill };
            map.Controls.Add(table);
            Ui.Host(map, () =>
            {
                Label face = table.lbl_Size;
                // Moving without a button first lets the tile decide between moving and resizing
                // from the pointer position.
                Ui.Invoke(face, "OnMouseMove", Mouse(20, 20, MouseButtons.None));
                Ui.Invoke(face, "OnMouseDown", Mouse(20, 20));
                Ui.Invoke(face, "OnMouseMove", Mouse(47, 62));
                Ui.Invoke(face, "OnMouseUp", Mouse(47, 62));
                // Dragging by (27,42) from (10,10) would give (37,52). Steps of 10 rounding down
                // turn that into (30,50).
                Assert.Equal(new Point(30, 50), table.Location);
                Point corner = new Point(face.Width - 3, face.Height - 3);
                int height = table.Height;
                Ui.Invoke(face, "OnMouseMove", Mouse(corner.X, corner.Y, MouseButtons.None));
                Ui.Invoke(face, "OnMouseDown", Mouse(corner.X, corner.Y));
                Ui.Invoke(face, "OnMouseMove", Mouse(corner.X - 300, corner.Y + 27));
                Ui.Invoke(face, "OnMouseUp", Mouse(corner.X - 300, corner.Y + 27));
                // A drag from near the bottom-right corner resizes. Height grows by 27, which
                // rounds down to 20. Width would go below zero and stops at 30, and the location
                // does not change.
                Assert.Equal(new Size(30, height + 20), table.Size);
                Assert.Equal(new Point(30, 50), table.Location);
                table.g_Display = false;
                // Hiding the table shows its display check box in red.
                Assert.Equal(Color.Red, Ui.Find<CheckBox>(table, "chkDisplay").ForeColor);
            });
        }

        [Fact]
        public void ImagePoolLoadsEachPathOnceUntilCleared()
        {
            string path = Path.Combine(Path.GetTempPath(), "zen-table.png");
            Solid(Color.Green).Save(path);
            PTableImagePool pool = PTableImagePool.Instance;
            Image first = pool.GetOrAddToPool(path);
            // The pool is one shared instance, so asking twice for a path returns the same Image
            // object.
            Assert.Same(first, PTableImagePool.Instance.GetOrAddToPool(path));
            // A missing file gives null and is not cached as an image.
            Assert.Null(pool.GetOrAddToPool(path + ".missing"));
            pool.ClearPool();
            // After ClearPool the same path loads a new Image.
            Assert.NotSame(first, pool.GetOrAddToPool(path));
        }

        [Fact]
        public void EditBoxReadsCellValuesAsText()
        {
            Assert.Equal("", CEditBox.Gf_Get_Text(null));
            Assert.Equal("12", CEditBox.Gf_Get_Text(12));
            // Null and a blank string both read as "0", and booleans read as "1" and "0".
            Assert.Equal(new[] { "0", "0", "1", "0", "3.5" }, new object[] { null, " ", true, false, 3.5 }.Select(CEditBox.Gf_Get_Value));
        }
    }
}
