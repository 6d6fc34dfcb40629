/*
 * Windows Forms helpers: a control that paints its text starting at its centre point, a text box
 * with a suggestion list, and a process-wide image cache. The text box places its suggestion list
 * in its parent, just below itself. Key events drive the list: each key release rebuilds it when
 * the text has changed, and arrow keys move the selection. Return, Tab or a mouse click copy the
 * selected item into the text and hide the list. The image cache loads each path once and hands
 * out the same instance until ClearPool disposes them all.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    /// <summary>
    /// Label that draws its text from the centre of the control.
    /// </summary>
    public class POSLabelCombo : Control
    {
        /// <summary>
        /// Reused for every paint and disposed with the control; OnPaint refreshes its colour from
        /// ForeColor each time.
        /// </summary>
        private SolidBrush textBrush;

        public POSLabelCombo()
        {
            //set custom styles.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // Repaints on every resize, because the text position depends on Width and Height.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);

            textBrush = new SolidBrush(ForeColor);
        }

        /// <summary>
        /// Integer division: a width of 201 gives 100.
        /// </summary>
        public int CenterX { get { return Width / 2; } }
        public int CenterY { get { return Height / 2; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            textBrush.Color = ForeColor;
            // The point passed to DrawString is the text's top-left corner, shifted by the
            // margins. With Width 200, Height 40, Margin.Left 10 and the other margins 0, the text
            // starts at (110, 20).
            e.Graphics.DrawString(this.Text, Font, textBrush, CenterX + Margin.Left - Margin.Right, CenterY + Margin.Top - Margin.Bottom);
        }

        protected override void Dispose(bool disposing)
        {
            // The brush always exists here, because the constructor creates it.
            textBrush.Dispose();
            base.Dispose(disposing);
        }

    }

    /// <summary>
    /// TextBox control with auto complete feature.
    /// </summary>
    public class POSTextAutoComplete : POSTextBox
    {
        /// <summary>
        /// Created in InitializeComponent; it is added to the parent's controls on first show, not
        /// to this text box.
        /// </summary>
        private ListBox _listBox;
        /// <summary>
        /// Ensures the list is added and positioned only once; if this box moves later, the list
        /// stays where it was first placed.
        /// </summary>
        private bool _isAdded;
        private string[] _values;

        //declare invoked event.
        [Category("Action")]
        [Description("Invoked when user mouse hovers over list box")]
        [Browsable(true)]
        public event EventHandler selectedValueChanged;

        /// <summary>
        /// Text as of the last rebuild or accepted item. UpdateListBox compares against it, so key
        /// releases that leave the text unchanged, such as arrow keys, do not rebuild the list.
        /// </summary>
        private string _formerValue = string.Empty; //create variable to carry former value

        public POSTextAutoComplete()
        {
            InitializeComponent();

            // Starts hidden, so nothing shows until text is typed.
            ResetListBox();
        }

        //create our own list box.
        private void InitializeComponent()
        {
            _listBox = new ListBox();

            this._listBox.SelectedIndexChanged += new EventHandler(_listBox_SelectedIndexChanged);

            _listBox.MouseDown += new MouseEventHandler(DropDown_Click);
            _listBox.MouseMove += new MouseEventHandler(DropDown_Hover);

            this.KeyDown += new KeyEventHandler(this_KeyDown);
            this.KeyUp += new KeyEventHandler(this_KeyUp);

        }

        private void _listBox_Click(object sender, EventArgs e)
        {
            ResetListBox();
        }

        private void _listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moving the mouse off the items sets SelectedIndex to -1; HoverValue then keeps its
            // last value while the event still fires.
            if (_listBox.SelectedIndex >= 0)
            {
                HoverValue = _listBox.Items[_listBox.SelectedIndex].ToString();
            }
            if (this.selectedValueChanged != null)
            {
                this.selectedValueChanged(this, e);
            }
        }

        //all controlled methods.
        public string HoverValue
        {
            get;
            private set;
        }

        //show list box.
        private void ShowListBox()
        {
            if (!_isAdded)
            {

                // Parent must be non-null; the list becomes a sibling placed just under this box's
                // bottom edge, in the parent's coordinates.
                this.Parent.Controls.Add(_listBox);
                _listBox.Left = this.Left;
                _listBox.Top = this.Top + this.Height;
                _isAdded = true;

            }

            _listBox.Visible = true;

            //always bring to front.
            _listBox.BringToFront();
        }

        //reset list box.
        private void ResetListBox()
        {
            _listBox.Visible = false;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            ResetListBox();
            base.OnLostFocus(e);
        }

        private void this_KeyUp(object sender, KeyEventArgs e)
        {
            //set to update.
            UpdateListBox();
        }

        /// <summary>
        /// Return or Tab while the list is open accepts the selection first; the key still goes on
        /// to base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //handle special key.
            if (keyData == Keys.Return || keyData == Keys.Tab)
            {
                if (_listBox.Visible == true)
                {
                    //assgin
                    Accept();
                }
            }

            //handle special key.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Arrow keys are always marked handled, so the text box ignores them; with the list hidden
        /// they do nothing.
        /// </summary>
        private void this_KeyDown(object sender, KeyEventArgs e)
        {
            //check key.
            switch (e.KeyCode)
            {
                case Keys.Tab:
                case Keys.Return:

                    if (_listBox.Visible)
                    {
                        Accept();
                        e.Handled = true;
                    }

                    break;
                case Keys.Down:

                    // From no selection (-1), Down selects the first item; Down stops at the last
                    // item and Up stops at index 0.
                    if (_listBox.Visible && _listBox.SelectedIndex < _listBox.Items.Count - 1)
                    {
                        _listBox.SelectedIndex += 1;
                    }

                    e.Handled = true;

                    break;
                case Keys.Up:

                    if (_listBox.Visible && _listBox.SelectedIndex > 0)
                    {
                        _listBox.SelectedIndex -= 1;
                    }

                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Runs on mouse-down and uses the item that hovering already selected. Recording the text
        /// in _formerValue keeps the next UpdateListBox from reopening the list.
        /// </summary>
        private void DropDown_Click(object sender, EventArgs e)
        {
            if (_listBox.SelectedItem == null)
                return;
            //assign
            this.Text = _listBox.SelectedItem.ToString();

            ResetListBox();

            //carry former data.
            _formerValue = this.Text;

            //move cursor to end.
            this.Select(this.Text.Length, 0);
        }

        /// <summary>
        /// IndexFromPoint returns ListBox.NoMatches (-1) away from any item, which clears the
        /// selection.
        /// </summary>
        private void DropDown_Hover(object sender, MouseEventArgs e)
        {
            //get position.
            var indexP = _listBox.IndexFromPoint(e.Location);

            //update.
            _listBox.SelectedIndex = indexP;
        }

        /// <summary>
        /// With nothing selected it only hides the list and leaves the typed text as it is.
        /// </summary>
        private void Accept()
        {
            if (_listBox.SelectedItem == null)
            {
                ResetListBox();
                return;
            }

            //assign
            this.Text = _listBox.SelectedItem.ToString();

            ResetListBox();

            //carry former data.
            _formerValue = this.Text;

            //move cursor to end.
            this.Select(this.Text.Length, 0);
        }
        /// <summary>
        /// Tab counts as an input key only while the list is open, so it reaches KeyDown instead of
        /// moving focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                return _listBox.Visible;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Builds case-insensitive prefix matches first, then the other substring matches. With
        /// Values {"Apple", "Pineapple", "Grape"} and text "ap", the list is Apple, Pineapple,
        /// Grape. Empty text, null Values or no match hides the list.
        /// </summary>
        private void UpdateListBox()
        {
            if (this.Text == _formerValue)
            {
                return;
            }

            _listBox.Font = this.Font;

            //carry former data.
            _formerValue = this.Text;

            var word = this.Text;

            // none empty.
            if (_values != null && word.Length > 0)
            {
                //get ones that start with.
                var newOnes1 = Array.FindAll(_values, x => x.ToLower().StartsWith(word.ToLower()));

                //get all values that match
                var newOnes2 = Array.FindAll(_values, x => x.ToLower().Contains(word.ToLower()));

                // Except removes the prefix matches and also collapses duplicate values among the
                // substring matches.
                newOnes2 = newOnes2.Except(newOnes1).ToArray();

                //concat.
                var list = newOnes1.Concat(newOnes2).ToArray();

                if (list.Length > 0)
                {
                    this.ShowListBox();
                    _listBox.BeginUpdate();
                    _listBox.Items.Clear();

                    //update items.
                    Array.ForEach(list, (x) => { _listBox.Items.Add(x); });

                    // Size is rebuilt from zero. Height sums the heights of at most the first 20
                    // items, and width takes the widest item, measured with an extra '_' as
                    // padding.
                    _listBox.Height = 0;
                    _listBox.Width = 0;

                    //update size of DDL
                    this.Focus();


                    using (var g = _listBox.CreateGraphics())
                    {
                        for (int i = 0; i < _listBox.Items.Count; i++)
                        {
                            //height
                            if (i < 20)
                            {
                                _listBox.Height += _listBox.GetItemHeight(i);
                            }

                            //width
                            var itemWidth = (int)g.MeasureString((string)_listBox.Items[i] + '_', _listBox.Font).Width;

                            _listBox.Width = _listBox.Width < itemWidth ? itemWidth : _listBox.Width;
                        }
                    }

                    //ensure this value is not too large.
                    if (_listBox.Items.Count > 4)
                    {
                        // Replaces the summed height whenever there are more than 4 items: three
                        // 13-pixel items give 39, while ten items give 80.
                        _listBox.Height = 80;
                    }

                    _listBox.EndUpdate();
                }
                else
                {
                    ResetListBox();
                }

            }
            else
            {
                ResetListBox();
            }
        }

        /// <summary>
        /// Null disables suggestions. The array reference is stored as given, so later changes to
        /// its elements affect the next rebuild.
        /// </summary>
        public string[] Values
        {
            get { return _values; }
            set { _values = value; }
        }

        public System.Collections.Generic.List<string> SelectedValues
        {
            get
            {
                // Builds a new list on each get, splitting on spaces and dropping empties: "red
                // blue " gives ["red", "blue"].
                return new System.Collections.Generic.List<string>(this.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }
    }

    /// <summary>
    /// Cache created on first access through Instance; it loads each path once and returns the same
    /// Image instance on later requests.
    /// </summary>
    public class PTableImagePool
    {
        public static PTableImagePool instance;

        private readonly System.Collections.Generic.Dictionary<string, Image> pools = new System.Collections.Generic.Dictionary<string, Image>();

        public static PTableImagePool Instance => instance ?? (instance = new PTableImagePool());

        public Image GetOrAddToPool(string path)
        {
            if (pools.ContainsKey(path))
                return pools[path];

            // Missing files and null results are not cached, so a later call tries the load again.
            var img = System.IO.File.Exists(path) ? clsUtil.GetCopyOfImage(path) : null;
            if(img != null) pools.Add(path, img);
            return img;
        }

        /// <summary>
        /// Disposes every cached image, ignoring dispose errors, and then empties the cache.
        /// Callers still holding those shared instances must not use them afterwards.
        /// </summary>
        public void ClearPool()
        {
            foreach (var img in pools.Values)
            {
                try { img?.Dispose(); } catch { }
            }
            pools.Clear();
        }
    }
}
