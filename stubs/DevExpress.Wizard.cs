// Stand-in for DevExpress.XtraWizard: a WinForms wizard that pages through its pages with
// Back, Next, Cancel and Finish and raises the events this program handles. Not DevExpress's code.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }
    public enum Direction { Forward, Backward }

    public class BaseWizardPage : Panel
    {
        private bool _allowNext = true, _allowBack = true, _allowCancel = true;

        public BaseWizardPage() { Visible = false; }

        public bool AllowNext { get => _allowNext; set { _allowNext = value; Changed(); } }
        public bool AllowBack { get => _allowBack; set { _allowBack = value; Changed(); } }
        public bool AllowCancel { get => _allowCancel; set { _allowCancel = value; Changed(); } }

        protected void Changed() => (Parent as WizardControl)?.UpdateCommands();
    }

    public class WizardPage : BaseWizardPage
    {
        private string _descriptionText;
        public string DescriptionText { get => _descriptionText; set { _descriptionText = value; Changed(); } }
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        private string _introductionText, _proceedText;
        public string IntroductionText { get => _introductionText; set { _introductionText = value; Changed(); } }
        public string ProceedText { get => _proceedText; set { _proceedText = value; Changed(); } }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        private string _finishText, _proceedText;
        public string FinishText { get => _finishText; set { _finishText = value; Changed(); } }
        public string ProceedText { get => _proceedText; set { _proceedText = value; Changed(); } }
    }

    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        public void AddRange(BaseWizardPage[] pages) { foreach (var page in pages) Add(page); }
    }

    public class WizardImageOptions
    {
        public Image Image { get; set; }
        public int ImageWidth { get; set; }
    }

    public class WizardHeaderImageOptions
    {
        public Image Image { get; set; }
    }

    public class WizardButton
    {
        internal WizardButton(Button button) { Button = button; }
        public Control Button { get; }
    }

    public class WizardPageChangingEventArgs : CancelEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; }
    }

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
    }

    public class CustomizeCommandButtonsEventArgs : EventArgs
    {
        public CustomizeCommandButtonsEventArgs(BaseWizardPage page, WizardButton nextButton)
        {
            Page = page;
            NextButton = nextButton;
        }
        public BaseWizardPage Page { get; }
        public WizardButton NextButton { get; }
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);
    public delegate void WizardCustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);

    /// <summary>
    /// Shows the selected page under a header of its title and description, with Back, Next and
    /// Cancel below; Next reads Finish on the last page.
    /// </summary>
    public class WizardControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 64, ButtonsHeight = 44;
        private readonly Label _title = new Label { Font = new Font(Control.DefaultFont, FontStyle.Bold), AutoSize = false };
        private readonly Label _description = new Label { AutoSize = false };
        private readonly PictureBox _headerImage = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
        /// <summary>
        /// Button captions are fixed English text in this stub. DevExpress takes them from its
        /// localizer and lets them be changed.
        /// </summary>
        private readonly Button _back = new Button { Text = "< Back" };
        private readonly Button _next = new Button { Text = "Next >" };
        private readonly Button _cancel = new Button { Text = "Cancel" };
        private BaseWizardPage _selectedPage;
        private string _finishText = "Finish";

        public WizardControl()
        {
            Controls.AddRange(new Control[] { _title, _description, _headerImage, _back, _next, _cancel });
            _back.Click += (s, e) => Go(Direction.Backward);
            _next.Click += (s, e) => Go(Direction.Forward);
            _cancel.Click += (s, e) => CancelClick?.Invoke(this, new CancelEventArgs());
        }

        public WizardHeaderImageOptions HeaderImageOptions { get; } = new WizardHeaderImageOptions();
        /// <summary>
        /// The side image and its width are only stored and never drawn. DevExpress shows this
        /// image beside welcome and completion pages.
        /// </summary>
        public WizardImageOptions ImageOptions { get; } = new WizardImageOptions();
        public WizardPageCollection Pages { get; } = new WizardPageCollection();
        public bool ShowHeaderImage { get; set; }
        /// <summary>
        /// WizardStyle, AllowTransitionAnimation and ImageLayout are only stored, so pages always
        /// use the one layout below and switch without animation. In DevExpress the Aero style and
        /// animated transitions change how the wizard looks and moves.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        public bool AllowTransitionAnimation { get; set; }
        public Image HeaderImage { get => HeaderImageOptions.Image; set => HeaderImageOptions.Image = value; }
        public ImageLayout ImageLayout { get; set; }
        public int ImageWidth { get => ImageOptions.ImageWidth; set => ImageOptions.ImageWidth = value; }
        public string FinishText { get => _finishText; set { _finishText = value; UpdateCommands(); } }

        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler CancelClick;
        public event CancelEventHandler FinishClick;
        public event WizardCustomizeCommandButtonsEventHandler CustomizeCommandButtons;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (_selectedPage == null && Pages.Count > 0) Select(Pages[0]);
        }

        private void Go(Direction direction)
        {
            var index = Pages.IndexOf(_selectedPage);
            if (direction == Direction.Forward && index == Pages.Count - 1)
            {
                FinishClick?.Invoke(this, new CancelEventArgs());
                return;
            }
            var target = index + (direction == Direction.Forward ? 1 : -1);
            if (target < 0 || target >= Pages.Count) return;
            var args = new WizardPageChangingEventArgs(_selectedPage, Pages[target], direction);
            SelectedPageChanging?.Invoke(this, args);
            if (!args.Cancel && args.Page != null) Select(args.Page);
        }

        private void Select(BaseWizardPage page)
        {
            foreach (var each in Pages) each.Visible = each == page;
            _selectedPage = page;
            PerformLayout();
            UpdateCommands();
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(page));
            CustomizeCommandButtons?.Invoke(this, new CustomizeCommandButtonsEventArgs(page, new WizardButton(_next)));
        }

        internal void UpdateCommands()
        {
            var page = _selectedPage;
            if (page == null) return;
            var isLast = Pages.IndexOf(page) == Pages.Count - 1;
            _back.Enabled = page.AllowBack && Pages.IndexOf(page) > 0;
            _next.Enabled = page.AllowNext || isLast;
            _next.Text = isLast ? _finishText : "Next >";
            _cancel.Enabled = page.AllowCancel;
            _title.Text = page.Text;
            switch (page)
            {
                case WizardPage wizardPage:
                    _description.Text = wizardPage.DescriptionText;
                    break;
                // Welcome and completion texts go into the header description in this stub.
                // DevExpress shows them in the page body beside the side image.
                case WelcomeWizardPage welcome:
                    _description.Text = welcome.IntroductionText + Environment.NewLine + welcome.ProceedText;
                    break;
                case CompletionWizardPage completion:
                    _description.Text = completion.FinishText + Environment.NewLine + completion.ProceedText;
                    break;
            }
            _headerImage.Image = ShowHeaderImage ? HeaderImageOptions.Image : null;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var width = ClientSize.Width;
            var height = ClientSize.Height;
            _headerImage.Bounds = new Rectangle(width - HeaderHeight, 4, HeaderHeight - 8, HeaderHeight - 8);
            _title.Bounds = new Rectangle(12, 6, width - HeaderHeight - 16, 18);
            _description.Bounds = new Rectangle(20, 26, width - HeaderHeight - 24, HeaderHeight - 28);
            foreach (var page in Pages) page.Bounds = new Rectangle(0, HeaderHeight, width, Math.Max(0, height - HeaderHeight - ButtonsHeight));
            var top = height - ButtonsHeight + 10;
            _cancel.Bounds = new Rectangle(width - 90, top, 80, 25);
            _next.Bounds = new Rectangle(width - 180, top, 80, 25);
            _back.Bounds = new Rectangle(width - 265, top, 80, 25);
        }
    }
}
