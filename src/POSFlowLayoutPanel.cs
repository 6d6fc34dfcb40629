/*
 * Filters the buttons inside a flow panel by the text of a linked TextBox. OnPaint attaches the
 * text box's TextChanged handler and, while the box is empty, takes a one-time snapshot of each
 * button's visibility keyed by Name. The handler then shows a button only when its Text contains
 * the search text, ignoring case, and the snapshot recorded it as visible. Clearing the box
 * restores the snapshot. Both steps run only while Searchable is true and SearchControl is set.
 */
namespace ZENMETOR.Util
{
    using POSBANK.CustomControl.Buttons;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public class POSFlowLayoutPanel : FlowLayoutPanel
    {
        /// <summary>
        /// Visibility of each filtered button by Name, captured once; buttons sharing a Name share
        /// one entry, and the last one enumerated wins.
        /// </summary>
        private Dictionary<string, bool> controlsVisibility;

        private IContainer components;

        private bool searchable;
        [Category("POSProperty")]
        [Description("Indicates whether the controls inside can be filtered or not")]
        public bool Searchable
        {
            get
            {
                return searchable;
            }
            set
            {
                searchable = value;
            }
        }

        private TextBox searchControl;
        [Category("POSProperty")]
        [Description("Specify search control to filter based on text entry")]
        public TextBox SearchControl
        {
            get
            {
                return searchControl;
            }
            set
            {
                searchControl = value;
            }
        }


        public POSFlowLayoutPanel()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            if (searchControl != null)
            {
                searchControl.TextChanged += SearchControl_TextChanged;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (searchControl != null && searchable)
            {
                // Removing before adding keeps exactly one subscription although OnPaint runs
                // repeatedly, and it also picks up a search box assigned after construction.
                searchControl.TextChanged -= SearchControl_TextChanged;
                searchControl.TextChanged += SearchControl_TextChanged;
                // While search text is present, the filter is reapplied on every paint, so buttons
                // added later are filtered too; the null arguments mark this as an internal call.
                if (!string.IsNullOrWhiteSpace(searchControl.Text.Trim()))
                {
                    SearchControl_TextChanged(null, null);
                }
                else
                {
                    // The snapshot is taken only while the box is empty and only once, so later
                    // visibility changes made elsewhere are not recorded.
                    if (controlsVisibility == null)
                    {
                        controlsVisibility = new Dictionary<string, bool>();
                        foreach (var control in this.Controls.Cast<Control>().Where(m => { return m is PBButton || m is POSButton || m is PMenuCheckedButton || m is POSc1Button; }))
                        {
                            controlsVisibility[control.Name] = control.Visible;
                        }
                    }
                }
            }
            base.OnPaint(e);
        }

        private void SearchControl_TextChanged(object sender, System.EventArgs e)
        {
            if (searchable && searchControl != null)
            {
                // Lower-cased and trimmed, so matching ignores case and outer spaces.
                var val = searchControl.Text.ToLower().Trim();
                if (!string.IsNullOrWhiteSpace(val))
                {
                    // Every button is tested, so deleting letters widens the filter again; a button
                    // recorded hidden in the snapshot stays hidden.
                    foreach (var control in this.Controls.Cast<Control>().Where(m => { return (m is PBButton || m is POSButton || m is PMenuCheckedButton || m is POSc1Button); }))
                    {
                        if (control != null)
                            control.Visible = control.Text.ToLower().Contains(val) && (controlsVisibility == null || !controlsVisibility.ContainsKey(control.Name) || controlsVisibility[control.Name]);
                    }
                }
                else
                {
                    // On an empty search, buttons in the snapshot get their recorded visibility
                    // back and any others are shown.
                    foreach (var control in this.Controls.Cast<Control>().Where(m => { return (m is PBButton || m is POSButton || m is PMenuCheckedButton || m is POSc1Button); }))
                    {
                        if (control != null)
                        {
                            if (controlsVisibility != null && controlsVisibility.Keys.Any(m => m == control.Name))
                            {
                                control.Visible = controlsVisibility[control.Name];
                            }
                            else
                            {
                                control.Visible = true;
                            }
                        }
                    }
                }
            }
            // Raises the panel's own TextChanged with the text box's event data; the null call
            // from OnPaint raises nothing.
            if (e != null)
                base.OnTextChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
