/*
 * Shows one row of an installation result: a status icon, the component name in bold and an info
 * text. Callers fill the row through SetName, SetInfo and SetCode. SetCode turns an installer exit
 * code into a success or failure image.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Properties;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    /// <summary>
    /// Status of components
    /// </summary>
    public class CtrlComponentResult : UserControl
    {
        /// <summary>
        /// Installation exit codes
        /// </summary>
        /// <remarks>
        /// <see href="https://msdn.microsoft.com/en-us/library/windows/desktop/aa376931(v=vs.85).aspx"/>
        /// </remarks>
        static readonly IList<int> INSTALLED_EXIT_CODES = new List<int>
        {
            0, // ERROR_SUCCESS
            (int)ExitCode.ExistVersionNewThanInstalled
        };

        /// <summary>
        /// Holds designer components, and Dispose releases it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label Component;
        private Label Info;
        /// <summary>
        /// Stays empty until SetCode picks the success or failure picture.
        /// </summary>
        private PictureEdit Status;

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlComponentResult" /> class.
        /// </summary>
        public CtrlComponentResult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set component name
        /// </summary>
        /// <param name="name">name</param>
        public void SetName(string name)
        {
            Component.Text = name;
        }

        /// <summary>
        /// Set component info
        /// </summary>
        /// <param name="info">info</param>
        public void SetInfo(string info)
        {
            Info.Text = info;
        }

        /// <summary>
        /// Set exit code
        /// </summary>
        /// <param name="exitCode">exit code</param>
        public void SetCode(int exitCode)
        {
            // Exit code 0 and the code for an existing newer version both count as installed and
            // show the success image. Any other value, such as 1, shows the failure image.
            if (INSTALLED_EXIT_CODES.Contains(exitCode))
            {
                Status.Image = Resources.Successful;
            }
            else
            {
                Status.Image = Resources.Failed;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class releases the child controls after the container is disposed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The icon sits at x 8, the name at x 45 and the info at x 255 in a row 596 by 34.
        /// BeginInit/EndInit and Suspend/ResumeLayout batch the setup.
        /// </summary>
        private void InitializeComponent()
        {
            Component = new Label();
            Info = new Label();
            Status = new PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(Status.Properties)).BeginInit();
            SuspendLayout();
            // 
            // Component
            // 
            Component.AutoSize = true;
            Component.Font = new Font(DefaultFont.FontFamily, 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            Component.Location = new Point(45, 7);
            Component.Name = nameof(Component);
            Component.Size = new Size(135, 17);
            Component.TabIndex = 0;
            Component.Text = string.Empty;
            // 
            // Info
            // 
            Info.AutoSize = true;
            Info.Location = new Point(255, 9);
            Info.Name = nameof(Info);
            Info.Size = new Size(65, 13);
            Info.TabIndex = 1;
            Info.Text = string.Empty;
            // 
            // Status
            // 
            Status.Cursor = Cursors.Default;
            Status.Location = new Point(8, 4);
            Status.Name = nameof(Status);
            Status.Properties.BorderStyle = BorderStyles.NoBorder;
            Status.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
            Status.Properties.ZoomAccelerationFactor = 1D;
            Status.Size = new Size(26, 26);
            Status.TabIndex = 2;
            // 
            // CtrlComponentResult
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Status);
            Controls.Add(Info);
            Controls.Add(Component);
            Name = nameof(CtrlComponentResult);
            Size = new Size(596, 34);
            ((System.ComponentModel.ISupportInitialize)(Status.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
