/*
 * A fixed, modal-style dialog with a numeric millisecond field and OK and Cancel buttons that
 * close it with the matching DialogResult; callers set the value before showing it and read it
 * back through Interval.
 */
using System.Windows.Forms;

namespace SimpleImageViewer
{
    /// <summary>
    /// Lets the user enter the loop interval.
    /// </summary>
    public class LoopIntervalDialog : System.Windows.Forms.Form
    {
        private Label intervalLabel;
        private NumericUpDown intervalField;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LoopIntervalDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets/Sets the interval in milliseconds shown in the field.
        /// </summary>
        public int Interval {
            get { return (int)intervalField.Value; }
            // The field keeps its default minimum of zero, so a negative value is out of range and
            // throws.
            set { intervalField.Value = value; }
        }

        /// <summary>
        /// Creates the label, the interval field and the OK and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.intervalLabel = new System.Windows.Forms.Label();
            this.intervalField = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.intervalField)).BeginInit();
            this.SuspendLayout();
            // 
            // intervalLabel
            // 
            this.intervalLabel.Location = new System.Drawing.Point(12, 15);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Size = new System.Drawing.Size(110, 20);
            this.intervalLabel.Text = "Interval (ms):";
            // 
            // intervalField
            // 
            this.intervalField.Location = new System.Drawing.Point(128, 13);
            this.intervalField.Maximum = int.MaxValue;
            this.intervalField.Name = "intervalField";
            this.intervalField.Size = new System.Drawing.Size(100, 20);
            this.intervalField.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(72, 50);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(153, 50);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // LoopIntervalDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(240, 85);
            this.Controls.Add(this.intervalLabel);
            this.Controls.Add(this.intervalField);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoopIntervalDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Loop Interval";
            ((System.ComponentModel.ISupportInitialize)(this.intervalField)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
