/*
 * Small dialog for choosing the orientation and predefined position of a new custom axis. The two
 * combo boxes are public so the caller can read the selection after ShowDialog, and the OK and
 * Cancel buttons close the dialog with the matching DialogResult. Choosing an orientation refills
 * the position list. Loading the form selects the first orientation, so the position list is
 * filled before the dialog first appears.
 */
namespace Xceed.Chart.Core
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Microsoft.Win32;
    using System.Diagnostics;
    using System.Resources;

    using Xceed.Chart.Utilities;
    using Xceed.Chart.Standard;

    [EditorBrowsable( EditorBrowsableState.Never )]
        internal class NAddAxisForm
            : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox OrientationComboBox;
        public System.Windows.Forms.ComboBox PositionComboBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelBtn;
        /// <summary>
        /// Designer component container, released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public NAddAxisForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (NAddAxisForm ));
            this.label1 = new System.Windows.Forms.Label( );
            this.label2 = new System.Windows.Forms.Label( );
            this.OrientationComboBox = new System.Windows.Forms.ComboBox( );
            this.PositionComboBox = new System.Windows.Forms.ComboBox( );
            this.OKButton = new System.Windows.Forms.Button( );
            this.CancelBtn = new System.Windows.Forms.Button( );
            this.SuspendLayout( );
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Orientation:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Predefined Position:";
            // 
            // OrientationComboBox
            // 
            this.OrientationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OrientationComboBox.Items.AddRange(new object[] {
                                                                     "Vertical",
                                                                     "Horizontal"});
            this.OrientationComboBox.Location = new System.Drawing.Point(122, 9);
            this.OrientationComboBox.Name = "OrientationComboBox";
            this.OrientationComboBox.Size = new System.Drawing.Size(121, 21);
            this.OrientationComboBox.TabIndex = 2;
            this.OrientationComboBox.SelectedIndexChanged += new System.EventHandler(this.OrientationComboBox_SelectedIndexChanged);
            // 
            // PositionComboBox
            // 
            this.PositionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PositionComboBox.Location = new System.Drawing.Point(122, 41);
            this.PositionComboBox.Name = "PositionComboBox";
            this.PositionComboBox.Size = new System.Drawing.Size(121, 21);
            this.PositionComboBox.TabIndex = 3;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(86, 79);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(166, 79);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.TabIndex = 5;
            this.CancelBtn.Text = "Cancel";
            // 
            // NAddAxisForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(250, 109);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.PositionComboBox);
            this.Controls.Add(this.OrientationComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "NAddAxisForm";
            this.Text = "Add Custom Axis";
            this.Load += new System.EventHandler(this.NAddAxisForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Rebuilds the position choices for the chosen orientation, where index 0 is Vertical and
        /// 1 is Horizontal, as added in InitializeComponent. It always reselects the first entry,
        /// so an earlier position choice does not survive an orientation change.
        /// </summary>
        private void OrientationComboBox_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            PositionComboBox.Items.Clear();
            switch ( OrientationComboBox.SelectedIndex )
            {
                case 0:
                    PositionComboBox.Items.Add( "FrontLeft" );
                    PositionComboBox.Items.Add( "FrontRight" );
                    PositionComboBox.Items.Add( "BackRight" );
                    break;
                case 1:
                    PositionComboBox.Items.Add( "FrontBottom" );
                    PositionComboBox.Items.Add( "FrontTop" );
                    PositionComboBox.Items.Add( "BackTop" );
                    break;
                default:
                    Debug.Assert( false, "new axis orientation?" );
                    break;
            }

            PositionComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Moving the index from its initial -1 to 0 raises SelectedIndexChanged, which fills
        /// PositionComboBox before the dialog is shown.
        /// </summary>
        private void NAddAxisForm_Load( object sender, System.EventArgs e )
        {
            OrientationComboBox.SelectedIndex = 0;
        }
    }
}
