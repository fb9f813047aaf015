/*
 * Shows a small wait window that runs an installation step and mirrors the worker's progress,
 * status text, dialogs and completion. Attach stores the work and subscribes to the worker's
 * events. Showing the form fires Load, which creates the marshalling delegates and calls the work
 * method. Worker events may arrive on another thread, so each public method checks InvokeRequired
 * and forwards to its Internal twin. Invoke is used where a result is returned, BeginInvoke for
 * progress and closing. OnComplete unsubscribes and stores the outcome in DialogResult, Message,
 * WorkerRet and WorkerException, then closes the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Deploy.Utils;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Properties;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Language;
using WizardEvents;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    /// <summary>
    /// Form class
    /// </summary>
    public class FrmAuto : XtraForm
    {
        /// <summary>
        /// Message
        /// </summary>
        public string Message;
       
        /// <summary>
        /// Exception
        /// </summary>
        public Exception WorkerException;

        /// <summary>
        /// Worker result
        /// </summary>
        public object WorkerRet;

        /// <summary>
        /// Attach stores these work inputs and Load hands them to _method.
        /// </summary>
        private string _message;
        private Action<string, IList<ComponentInfo>, ActivationInfo> _method;
        /// <summary>
        /// The worker whose events drive this form. It is cleared on completion so that a repeated
        /// completion is ignored.
        /// </summary>
        private IWizardNotifier _worker;
        /// <summary>
        /// These delegates point at the Internal methods and are assigned in Load. A cross-thread
        /// call made before Load has no delegate to invoke.
        /// </summary>
        private Func<object, string, DialogEventArgs, DialogResult> _dialogDelegate;
        private Func<object, string, FormEventArgs, FormReturnArgs> _formDelegate;
        private Action<string> _setStatusMsgDelegate;
        private Action _stepProgressDelegate;
        /// <summary>
        /// Progress is counted in the worker's own units, and the bar shows it as a rounded
        /// percentage of _progressMaximum.
        /// </summary>
        private long _progressMaximum;
        private Action<long> _setProgressMaximumDelegate;
        private Action<long> _setProgressValueDelegate;
        private long _currentProgress;
        private ActivationInfo _activationInfo;
        private CloseDelegate _closeForm;
        private IList<ComponentInfo> _components;

        private IContainer components;
        private GroupBox groupBox;
        private PictureBox pictureLoader;
        private Label lblMessage;
        private ProgressBarControl progressControl;

        /// <summary>
        /// Form Constructor
        /// </summary>
        public FrmAuto()
        {
            InitializeComponent();
            // Set after InitializeComponent so that this icon replaces the one the designer loads.
            SetIcon();
        }

        private void SetIcon()
        {
            Icon = Resources.Client;
        }

        /// <summary>
        /// Create params
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // CS_NOCLOSE on the window class disables the close button, so the window is
                // closed through CloseForm.
                cp.ClassStyle |= Win32API.CS_NOCLOSE;
                return cp;
            }
        }

        private void AutoForm_Load(object sender, EventArgs e)
        {
            // The title is a localized format string filled with the product name.
            Text = string.Format(LanguageService.GetString(@"Messages.PleaseWaitWhileInstalling"),Constants.ProductName);
            // The delegates are created before the work starts so that worker events raised from
            // other threads can be marshalled.
            _setStatusMsgDelegate = SetStatusMsgInternal;
            _stepProgressDelegate = StepProgressInternal;
            _setProgressMaximumDelegate = SetProgressMaximumInternal;
            _setProgressValueDelegate = SetProgressValueInternal;
            _dialogDelegate = DialogDisplayInternal;
            _formDelegate = FormDisplayInternal;
            _closeForm = CloseForm;

            // Run 
            if (_method != null)
                try
                {
                    // Called synchronously on the UI thread inside Load, so events raised on this
                    // thread take the direct branches of the setters.
                    _method(_message, _components, _activationInfo); 
                }
                catch (Exception ex)
                {
                    // A failure here is kept and shown, then the form closes; DialogResult keeps
                    // the Cancel set in Attach.
                    WorkerException = ex;
                    // The message box is shown with this form as its owner.
                    PELDEBEXMessageBox.Show(this, ex.Message);
                    // Load runs on the UI thread, so CloseForm closes the form directly.
                    CloseForm();
                }

        }

        /// <summary>
        /// Initialize Installer
        /// </summary>
        /// <param name="installer">installer class</param>
        /// <param name="method">method</param>
        /// <param name="message">message</param>
        /// <param name="components">components</param>
        /// <param name="info">activation info</param>
        internal void Attach(IWizardNotifier installer, Action<string, IList<ComponentInfo>, ActivationInfo> method, string message, IList<ComponentInfo> components, ActivationInfo info)
        {
            _worker = installer;
            _method = method;
            _message = message;
            _components = components;
            _activationInfo = info; 
            // The handlers are added before the form is shown, so events raised as soon as the
            // work starts reach it. OnComplete removes all four. Cancel remains the result unless
            // a successful completion sets OK.
            _worker.OnProgress += _worker_OnProgress;
            _worker.OnDialog += _worker_OnDialog;
            _worker.OnForm += _worker_OnForm;
            _worker.OnComplete += _worker_OnComplete;

            // Set dialog result
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// int.MinValue in Total or Current and null in Message mean "not sent", so a worker can
        /// update one part without touching the others.
        /// </summary>
        private void _worker_OnProgress(object sender, string key, ProgressEventArgs e)
        {
            // Only if is set
            if (e.Total != int.MinValue)
                SetProgressMaximum(e.Total);

            // Only if is set
            if (e.Current != int.MinValue)
                SetProgressValue(e.Current);

            // Only if is set
            if (e.Message != null)
                SetStatusMsg(e.Message);

            // Every progress event overwrites WorkerRet, and the last value or the completion
            // value wins.
            WorkerRet = e.Ret;
        }

        /// <summary>
        /// Dialog and form requests return a value to the worker, so they use the synchronous
        /// Invoke path.
        /// </summary>
        private DialogResult _worker_OnDialog(object sender, string key, DialogEventArgs e)
        {
            return DialogDisplay(sender, key, e);
        }

        private FormReturnArgs _worker_OnForm(object sender, string key, FormEventArgs e)
        {
            return FormDisplay(sender, key, e);
        }

        private void _worker_OnComplete(object sender, string key, CompleteEventArgs e)
        {
            // A null worker means completion was already handled, so a second OnComplete does
            // nothing.
            if (_worker == null)
                return;

            try
            {
                // Unsubscribing first stops further events from reaching a form that is closing.
                _worker.OnComplete -= _worker_OnComplete;
                _worker.OnProgress -= _worker_OnProgress;
                _worker.OnDialog -= _worker_OnDialog;
                _worker.OnForm -= _worker_OnForm; 
                
                // Fills the bar: a value equal to the maximum, such as 200 of 200, gives 100%.
                SetProgressValue(Maximum);

                SetStatusMsg(e.Message);
                // Message keeps the final text for the caller to read after the form closes.
                Message = e.Message;

                // Set result
                DialogResult = e.IfSuccessful ? DialogResult.OK : DialogResult.Cancel;
                // The outcome fields are set before CloseForm so they are ready when the form
                // closes.
                WorkerRet = e.Ret;
                WorkerException = e.Exception;

                // Worker is not set
                _worker = null;
                CloseForm();
            }
            finally
            {
                // finally clears the worker even if an update above throws, so a later completion
                // is still ignored.
                _worker = null;
            }
        }

        /// <summary>
        /// The delegate type used to marshal Close through BeginInvoke.
        /// </summary>
        private delegate void CloseDelegate();


        /// <summary>
        /// Dialog Call back
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="key">key</param>
        /// <param name="e">dialog event arguments</param>
        /// <returns>dialog result</returns>
        public DialogResult DialogDisplay(object sender, string key, DialogEventArgs e)
        {
            // Invoke blocks the calling thread until the user answers, then hands back the
            // DialogResult.
            if (InvokeRequired)
                return (DialogResult)Invoke(_dialogDelegate, sender, key, e);
            
            return DialogDisplayInternal(sender, key, e);
        }

        private DialogResult DialogDisplayInternal(object sender, string key, DialogEventArgs e)
        {
            // Modal requests make this form the owner, and other requests show the box without an
            // owner.
            if (e.IfModal)
                return PELDEBEXMessageBox.Show(this, e.Text, e.Caption, e.Buttons, e.Icon);

            return PELDEBEXMessageBox.Show(e.Text, e.Caption, e.Buttons, e.Icon);
        }

        /// <summary>
        /// Form Call back
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="key">key</param>
        /// <param name="e">form event arguments</param>
        /// <returns>dialog result</returns>
        public FormReturnArgs FormDisplay(object sender, string key, FormEventArgs e)
        {
            if (InvokeRequired)
                return (FormReturnArgs)Invoke(_formDelegate, sender, key, e);

            return FormDisplayInternal(sender, key, e);
        }

        private FormReturnArgs FormDisplayInternal(object sender, string key, FormEventArgs e)
        {
            // The request carries a constructor and its arguments. It is invoked here so that the
            // new form is created on the UI thread.
            Form frm = (Form)e.Constructor.Invoke(e.Arguments);

            // A modal form returns its ShowDialog result and a non-modal one returns None at once.
            // In both cases the instance goes back to the worker.
            if (e.IfModal)
                return new FormReturnArgs(frm.ShowDialog(this), frm);

            frm.Show();
            return new FormReturnArgs(DialogResult.None, frm);
        }

        /// <summary>
        /// Status
        /// </summary>
        public string Status
        {
            set
            {
                // A write-only shortcut for SetStatusMsg.
                SetStatusMsg(value);
            }
        }

        /// <summary>
        /// Set Status function
        /// </summary>
        /// <param name="msg">message</param>
        public void SetStatusMsg(string msg)
        {
            // Use delegate
            if (InvokeRequired)
                Invoke(_setStatusMsgDelegate, msg);
            else
                SetStatusMsgInternal(msg);
        }
        
        private void SetStatusMsgInternal(string msg)
        {
            lblMessage.Text = msg;
            // Invalidate asks the form to repaint so the new text shows.
            this.Invalidate();
        }

        /// <summary>
        /// Step Progress
        /// </summary>
        public void StepProgress()
        {
            // Use delegate
            if (InvokeRequired)
                BeginInvoke(_stepProgressDelegate);
            else
                StepProgressInternal();
        }

        private void StepProgressInternal()
        {
            // Wraps past the maximum: with a maximum of 10, the value 10 becomes 11 and then 1,
            // which shows 10%.
            _currentProgress++; // a rotating progress 
            if (_currentProgress > _progressMaximum)
                _currentProgress -= _progressMaximum; // restart from 0 again
            // Percentage of the maximum, for example 3 of 8 gives 37.5, which rounds to 38.
            int progressValue = (int) Math.Round(_currentProgress*100.0/_progressMaximum);
            progressControl.EditValue = progressValue;
        }

        /// <summary>
        /// Step
        /// </summary>
        /// <param name="msg">message</param>
        public void Step(string msg)
        {
            // Advances one unit and then updates the text, while StepFinish jumps straight to the
            // maximum.
            StepProgress();
            SetStatusMsg(msg);
        }

        /// <summary>
        /// Step Finish
        /// </summary>
        /// <param name="msg">message</param>
        public void StepFinish(string msg)
        {
            SetProgressValue(Maximum);
            SetStatusMsg(msg);
        }

        /// <summary>
        /// Maximum
        /// </summary>
        public long Maximum
        {
            // Reads the field directly, so a set that is still queued may not be reflected yet.
            get { return _progressMaximum; }
            set { SetProgressMaximum(value); }
        }

        /// <summary>
        /// Set Progress Maximum
        /// </summary>
        /// <param name="val">current progress value</param>
        public void SetProgressMaximum(long val)
        {
            // Use delegate
            if (InvokeRequired)
                BeginInvoke(_setProgressMaximumDelegate,val);
            else
                SetProgressMaximumInternal(val);
        }

        private void SetProgressMaximumInternal(long val)
        {
            // Only stores the maximum, so the bar changes on the next value update.
            _progressMaximum = val;
        }

        /// <summary>
        /// Value
        /// </summary>
        public long Value
        {
            get { return _currentProgress; }
            set { SetProgressValue(value); }
        }

        /// <summary>
        /// Set Progress Value
        /// </summary>
        /// <param name="val">progress value</param>
        public void SetProgressValue(long val)
        {
            // Use delegate
            if (InvokeRequired)
                BeginInvoke(_setProgressValueDelegate,val);
            else
                SetProgressValueInternal(val);
        }

        private void SetProgressValueInternal(long val)
        {
            _currentProgress = val;
            // A value above the maximum wraps once: with a maximum of 100, a value of 150 shows
            // 50%.
            if (_currentProgress > _progressMaximum)
                _currentProgress -= _progressMaximum; // restart from 0 again
            int progressValue = (int) Math.Round(_currentProgress*100.0/_progressMaximum);
            progressControl.EditValue = progressValue;
        }

        /// <summary>
        /// Close Form
        /// </summary>
        public void CloseForm()
        {
            // Use delegate
            if (InvokeRequired)
                BeginInvoke(_closeForm);
            else
                Close();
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
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a group box holding the status label, a loader picture and the progress bar,
        /// and wires Load to AutoForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAuto));
            groupBox = new GroupBox();
            pictureLoader = new PictureBox();
            lblMessage = new Label();
            progressControl = new ProgressBarControl();
            groupBox.SuspendLayout();
            ((ISupportInitialize)(pictureLoader)).BeginInit();
            ((ISupportInitialize)(progressControl.Properties)).BeginInit();
            SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.BackColor = Color.Transparent;
            groupBox.Controls.Add(pictureLoader);
            groupBox.Controls.Add(lblMessage);
            groupBox.Controls.Add(progressControl);
            groupBox.Location = new Point(0, 0);
            groupBox.Name = nameof(groupBox);
            groupBox.Size = new Size(539, 78);
            groupBox.TabIndex = 4;
            groupBox.TabStop = false;
            // 
            // pictureLoader
            // 
            pictureLoader.Image = Resources.Loader;
            pictureLoader.Location = new Point(508, 15);
            pictureLoader.Name = nameof(pictureLoader);
            pictureLoader.Size = new Size(16, 16);
            pictureLoader.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureLoader.TabIndex = 3;
            pictureLoader.TabStop = false;
            // 
            // lblMessage
            // 
            lblMessage.Location = new Point(10, 15);
            lblMessage.Name = nameof(lblMessage);
            lblMessage.Size = new Size(490, 16);
            lblMessage.TabIndex = 1;
            lblMessage.Text = string.Empty;
            // 
            // progressControl
            // 
            progressControl.Location = new Point(10, 38);
            progressControl.Name = nameof(progressControl);
            progressControl.Properties.Appearance.Font = new Font(DefaultFont.FontFamily, 8F);
            progressControl.Size = new Size(516, 20);
            progressControl.TabIndex = 0;
            // 
            // FrmAuto
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(538, 80);
            Controls.Add(groupBox);
            Cursor = Cursors.Default;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = nameof(FrmAuto);
            Text = nameof(FrmAuto);
            Load += AutoForm_Load;
            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            ((ISupportInitialize)(pictureLoader)).EndInit();
            ((ISupportInitialize)(progressControl.Properties)).EndInit();
            ResumeLayout(false);
        }
    }
}
