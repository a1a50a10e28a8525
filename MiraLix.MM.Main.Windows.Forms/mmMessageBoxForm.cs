/*
 * Builds a dialog that stands in for the standard message box. Each constructor runs
 * InitializeComponent and then one SetDisplay overload. That overload stores the language key and
 * default button, then calls SetIcon, SetText, SetCaption, SetButtons, SizeForm and PlayBeep in
 * that order. The steps share layout state on the form itself: SetIcon shifts the label right,
 * SetText wraps the label and grows the form's height, SetButtons places the row from that height
 * and records ButtonWidth, and SizeForm combines ButtonWidth, label width and icon into the final
 * width. Each activation moves focus to the default button, and every button carries a
 * DialogResult and closes the form when clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Microsoft.VisualBasic;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
    /// mmMessageBox replacement.
    /// </summary>
    public class mmMessageBoxForm : System.Windows.Forms.Form
    {
        #region Constants
        private const int ButtonSpacing = 7;    //space between buttons
        private const int BottomMargin = 18;    //space between last button and bottom edge of form. This includes the error thickness and caption height.
        private const int FormMargin = 15;      //space around border of the label. This also accounts for icon border.
        private const int IconTextMargin = 10;  //margin on the right and left side of the icon, and between icon and label.
        /// <summary>
        /// SizeForm adds this once to the height when an icon exists, and also moves the label down
        /// by FormMargin / 2, which is 7 pixels after integer division.
        /// </summary>
        private const int IconAdditionalHeight = 18; //amount of additional height to the form when an icon is displayed.
        #endregion

        #region Declarations
        /// <summary>
        /// Total width of the button row, buttons plus gaps; SetButtons computes it and SizeForm
        /// reads it, and it stays 0 until SetButtons runs.
        /// </summary>
        protected int ButtonWidth;
        /// <summary>
        /// Read from system metrics once per instance; SetButtons subtracts the caption height from
        /// the outer form height to find the top of the button row.
        /// </summary>
        protected int CaptionHeight = System.Windows.Forms.SystemInformation.CaptionHeight;
        protected int BorderSize = System.Windows.Forms.SystemInformation.BorderSize.Width;
        /// <summary>
        /// Button1 unless the six-argument SetDisplay overload replaces it; OnActivated reads it on
        /// every activation.
        /// </summary>
        protected MessageBoxDefaultButton ButtonDefault = MessageBoxDefaultButton.Button1;
        /// <summary>
        /// Holds the buttons in the left-to-right order SetButtons lays them out, and
        /// SetDefaultButton picks the focused one by index into it.
        /// </summary>
        protected Button[] Buttons;
        protected mmLabel lblText;
        /// <summary>
        /// Stays null when no icon is requested, and SizeForm tests it for null to choose its width
        /// formula.
        /// </summary>
        protected mmPictureBox pctIcon;
        protected mmMessageBoxAbortButton btnAbort;
        protected mmMessageBoxCancelButton btnCancel;
        protected mmMessageBoxIgnoreButton btnIgnore;
        protected mmMessageBoxNoButton btnNo;
        protected mmMessageBoxOKButton btnOK;
        protected mmMessageBoxRetryButton btnRetry;
        protected mmMessageBoxYesButton btnYes;   
        /// <summary>
        /// Language key handed to the message manager for the caption and to each button's
        /// constructor, so SetDisplay stores it before any other step.
        /// </summary>
        protected object CurrentLanguage = null;
        /// <summary>
        /// PlayBeep checks this flag; it is true unless a derived class changes it.
        /// </summary>
        protected bool PlayDialogBeep = true;

        
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Designer support constructor.
        /// </summary>
        public mmMessageBoxForm()
        {
            // Only the designer layout is built here; SetDisplay is not called, so no icon,
            // buttons or sizing are applied.
            InitializeComponent();
        }

        /// <summary>Displays a message box with specified text.</summary>
        /// <param name="text">The text to display in the window.</param>
        public mmMessageBoxForm(string text, string caption, MessageBoxButtons buttons, object languagePK)
        {
            InitializeComponent();
            // Same sequence as the other overloads minus the icon, so the label keeps its designer
            // position.
            SetDisplay(text, caption, buttons, languagePK);
        }

        /// <summary>Displays a message box with specified text.</summary>
        /// <param name="text">The text to display in the window.</param>
        public mmMessageBoxForm(string text, string caption, MessageBoxButtons buttons, 
            MessageBoxIcon icon, object languagePK)
        {
            InitializeComponent();
            // No default-button argument, so ButtonDefault keeps Button1.
            SetDisplay(text, caption, buttons, icon, languagePK);
        }

        /// <summary>Displays a message box with specified text.</summary>
        /// <param name="text">The text to display in the window.</param>
        public mmMessageBoxForm(string text, string caption, MessageBoxButtons buttons, 
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, object languagePK)
        {
            InitializeComponent();
            SetDisplay(text, caption, buttons, icon, defaultButton, languagePK);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base class then disposes the form
            // and the controls it holds.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer Code
        /// <summary>
        /// The label starts at (14, 14) in a 792 by 75 client area, and the MaximumSize width of
        /// 1000 is what SetText later uses to cap the wrapped label width.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText = new mmLabel();

            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = false;
            this.lblText.BindingSource = null;
            this.lblText.BindingSourceMember = null;
            this.lblText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblText.Localize = false;
            this.lblText.Location = new System.Drawing.Point(14, 14);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(26, 16);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "Text";
            // 
            // mmMessageBoxForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 75);
            this.ControlBox = false;
            this.Controls.Add(this.lblText);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 5000);
            this.MinimizeBox = false;
            this.Name = "mmMessageBoxForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Caption";
            this.ResumeLayout(false);

        }
        #endregion

        #region Control Behaviors
        protected override void OnActivated(EventArgs e)
        {
            // Focus is set on activation rather than in the constructor, since a button can take
            // focus only once the form is shown.
            SetDefaultButton(ButtonDefault);
        }
        #endregion
        
        #region Helper Methods
        protected virtual void SetDisplay(string text, 
            string caption, 
            MessageBoxButtons buttons, 
            object languagePK)
        {
            // Stored first because SetCaption and the Create*Button methods read it.
            CurrentLanguage = languagePK;
            SetText(text);
            SetCaption(caption);
            SetButtons(buttons);
            SizeForm();
            PlayBeep();
        }

        protected virtual void SetDisplay(string text, 
            string caption, 
            MessageBoxButtons buttons,
            MessageBoxIcon icon,
            object languagePK)
        {
            CurrentLanguage = languagePK;
            // The icon goes in before SetText because moving the label right shrinks the wrap
            // width that SetText derives from lblText.Left.
            SetIcon(icon);
            SetText(text);
            SetCaption(caption);
            SetButtons(buttons);
            SizeForm();
            PlayBeep();
        }

        protected virtual void SetDisplay(string text, 
            string caption, 
            MessageBoxButtons buttons,
            MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton,
            object languagePK)
        {
            CurrentLanguage = languagePK;
            // Stored here but applied only when the form is activated.
            ButtonDefault = defaultButton;
            SetIcon(icon);
            SetText(text);
            SetCaption(caption);
            // SetButtons reads this.Height after SetText has grown it, and SizeForm must follow
            // SetButtons because it reads ButtonWidth.
            SetButtons(buttons);
            SizeForm();
            PlayBeep();
        }

        //Supports autowrapping and autosizing of the label.
        protected virtual void SetText(string text)
        {
            int intLHeight, intLWidth, intMaxWidth;
            // With AutoSize on and the one-line designer text still in place, the label height is
            // a single line, kept as the baseline for growth.
            lblText.AutoSize = true;
            intLHeight = lblText.Height;

            lblText.Text = text;
            // Setting the text while AutoSize is on yields the unwrapped single-line width.
            intLWidth = lblText.Width;

            // Wrap width is the form's maximum width less the label's left offset on both sides,
            // e.g. 1000 - 14 * 2 = 972 without an icon.
            intMaxWidth = this.MaximumSize.Width - (lblText.Left * 2);
            lblText.AutoSize = false;
            System.Drawing.Font lfont = this.Font;
            System.Drawing.SizeF ssize = new SizeF(intMaxWidth, 5000);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(lblText.Handle);
            // MeasureString bounded to the wrap width, with a 5000-pixel height limit, returns the
            // height the text needs when wrapped in the form's font.
            System.Drawing.SizeF RectSize = g.MeasureString(text, lfont, ssize);
            g.Dispose();
            lblText.Height = (int)RectSize.Height;

            // The width returns to the single-line width and is clamped below when that exceeds
            // the wrap width.
            lblText.Width = intLWidth;
            if (lblText.Height > intLHeight)
            {
                // The form grows only by the extra lines, e.g. a 16-pixel line measured as 48
                // wrapped adds 32 to the height.
                this.Height += lblText.Height - intLHeight;
            }

            if (lblText.Width > intMaxWidth)
            {
                lblText.Width = intMaxWidth;
            }
        }

        protected virtual void SetCaption(string caption)
        {
            // With localization on, the caption is used as a key for the message manager in the
            // current language; either way surrounding whitespace is trimmed.
            if (mmAppBase.Localize)
                this.Text = mmAppBase.MessageMgr.GetMessage(caption, CurrentLanguage).Trim();
            else
                this.Text = caption.Trim();

            // A caption that trims to empty becomes a single space, so Text is never empty.
            if (this.Text.Length == 0)
            {
                this.Text = " ";
            }
        }

        protected virtual void SetButtons(MessageBoxButtons buttons)
        {
            // Each case creates its buttons in display order; a value not listed creates none and
            // leaves Buttons as it was.
            switch (buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    CreateAbortButton();
                    CreateRetryButton();
                    CreateIgnoreButton();
                    Buttons = new Button[] { btnAbort, btnRetry, btnIgnore };
                    SetButtons(Buttons);
                    break;
                case MessageBoxButtons.OK:
                    CreateOKButton();
                    Buttons = new Button[] { btnOK };
                    SetButtons(Buttons);
                    break;
                case MessageBoxButtons.OKCancel:
                    CreateOKButton();
                    CreateCancelButton();
                    Buttons = new Button[] { btnOK, btnCancel };
                    SetButtons(Buttons);
                    break;
                case MessageBoxButtons.RetryCancel:
                    CreateRetryButton();
                    CreateCancelButton();
                    Buttons = new Button[] { btnRetry, btnCancel };
                    SetButtons(Buttons);
                    break;
                case MessageBoxButtons.YesNo:
                    CreateYesButton();
                    CreateNoButton();
                    Buttons = new Button[] { btnYes, btnNo };
                    SetButtons(Buttons);
                    break;
                case MessageBoxButtons.YesNoCancel:
                    CreateYesButton();
                    CreateNoButton();
                    CreateCancelButton();
                    Buttons = new Button[] { btnYes, btnNo, btnCancel };
                    SetButtons(Buttons);
                    break;
            }
        }

        protected virtual void SetButtons(Button[] buttons)
        {
            // The row's top is measured from the outer form height less caption bar, bottom margin
            // and the first button's height, so every button is placed as if as tall as the first.
            int buttonTop = this.Height - CaptionHeight - BottomMargin - buttons[0].Height;
            ButtonWidth = 0;
            int buttonLeft;

            //Set the width
            foreach (Button b in buttons)
            {
                ButtonWidth += b.Width;
            }
            //Add the spacing
            ButtonWidth += (buttons.Length - 1) * ButtonSpacing;

            //Get the lefthand starting position.
            buttonLeft = (this.Width - BorderSize * 2 - ButtonWidth) / 2;

            foreach (Button b in buttons)
            {
                b.Location = new System.Drawing.Point(buttonLeft, buttonTop);
                // Anchored only to the bottom, so when SizeForm later resizes the form the buttons
                // follow the bottom edge and, with no left or right anchor, shift by half the
                // width change, keeping the row centred.
                b.Anchor = AnchorStyles.Bottom;
                this.Controls.Add(b);
                // The next button starts after this one's width plus the 7-pixel gap.
                buttonLeft += b.Width + ButtonSpacing;
            }
        }

        /// <summary>Sets the message box icon.</summary>
        /// <param name="icon">The MessageBoxIcon to use.</param>
        protected virtual void SetIcon(MessageBoxIcon icon)
        {
            // None adds nothing and leaves pctIcon null.
            if (icon != MessageBoxIcon.None)
            {
                //Set the icon
                pctIcon = new mmPictureBox();
                pctIcon.Location = new System.Drawing.Point(IconTextMargin, IconTextMargin);
                // AutoSize gives the picture box the bitmap's size, which the label offset below
                // then relies on.
                pctIcon.SizeMode = PictureBoxSizeMode.AutoSize;

                ResourceManager resources = new System.Resources.ResourceManager(typeof(mmMessageBoxForm));
                System.IO.Stream stm = null;
                string resourcePath = "MiraLix.MM.Main.Windows.Forms.Images.";

                // Information, Error, Stop and Warning share enum values with Asterisk, Hand and
                // Exclamation, so they land in these cases too; each loads an embedded bitmap by
                // namespace-prefixed name, Hand using Error.bmp.
                switch (icon)
                {
                    case MessageBoxIcon.Asterisk:
                        stm = this.GetType().Assembly.GetManifestResourceStream(resourcePath + "Asterisk.bmp");
                        pctIcon.Image = new Bitmap(stm);
                        break;

                    case MessageBoxIcon.Hand:
                        stm = this.GetType().Assembly.GetManifestResourceStream(resourcePath + "Error.bmp");
                        pctIcon.Image = new Bitmap(stm);
                        break;

                    case MessageBoxIcon.Exclamation:
                        stm = this.GetType().Assembly.GetManifestResourceStream(resourcePath + "Exclamation.bmp");
                        pctIcon.Image = new Bitmap(stm);
                        break;

                    case MessageBoxIcon.Question:
                        stm = this.GetType().Assembly.GetManifestResourceStream(resourcePath + "Question.bmp");
                        pctIcon.Image = new Bitmap(stm);
                        break;
                }

                // The label moves right by the icon width plus a 10-pixel gap, e.g. 14 + 32 + 10 =
                // 56 for a 32-pixel icon, and SetText later subtracts twice that offset from the
                // wrap width.
                lblText.Left = lblText.Left + pctIcon.Width + IconTextMargin;
                this.Controls.Add(pctIcon);
            }
        }

        protected virtual void SetDefaultButton(MessageBoxDefaultButton defaultButton)
        {
            // Focus goes to the button at the chosen index, falling back to the first when the row
            // is shorter, e.g. Button3 on an OK/Cancel box focuses OK.
            switch (defaultButton)
            {
                case MessageBoxDefaultButton.Button1:
                    if (Buttons.Length > 0)
                    {
                        Buttons[0].Focus();
                    }
                    break;
                    
                case MessageBoxDefaultButton.Button2:
                    if (Buttons.Length > 1)
                        Buttons[1].Focus();
                    else
                        Buttons[0].Focus();
                    break;

                case MessageBoxDefaultButton.Button3:
                    if (Buttons.Length > 2)
                        Buttons[2].Focus();
                    else
                        Buttons[0].Focus();
                    break;
            }
        }

        protected virtual void SizeForm()
        {
            int icoBorder;
            //Set the width of the form

            if (pctIcon == null)
            {
                // Width of the widest content: the label, or icon plus gap plus label, against the
                // button row.
                icoBorder = (lblText.Width > ButtonWidth) ? lblText.Width : ButtonWidth;
            }
            else
            {
                // Example: a 32-pixel icon, a 200-pixel label and a 157-pixel row give 32 + 10 +
                // 200 = 242, so the form becomes 242 + 15 + 15 = 272 wide.
                icoBorder = ((pctIcon.Width + IconTextMargin + lblText.Width) 
                    > ButtonWidth) ? 
                    (pctIcon.Width + IconTextMargin + lblText.Width) : 
                    ButtonWidth;
            }

            this.Width = icoBorder + FormMargin + FormMargin;

            if (pctIcon != null)
            {
                // Extra height for the icon, with the label nudged down to sit beside it.
                this.Height += IconAdditionalHeight;
                lblText.Top += FormMargin / 2;
            }

            //Prevent horizontal resizing.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        /// <summary>
        /// Each Create method builds its button with the language key, hooks a Click handler that
        /// closes the form, and sets DialogResult so a ShowDialog caller can read which button
        /// ended the dialog.
        /// </summary>
        protected virtual void CreateAbortButton()
        {
            btnAbort = new mmMessageBoxAbortButton(CurrentLanguage);
            btnAbort.Click += new EventHandler(btnAbort_Click);
            btnAbort.DialogResult = DialogResult.Abort;
        }

        protected virtual void CreateCancelButton()
        {
            btnCancel = new mmMessageBoxCancelButton(CurrentLanguage);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
        }

        protected virtual void CreateIgnoreButton()
        {
            btnIgnore = new mmMessageBoxIgnoreButton(CurrentLanguage);
            btnIgnore.Click += new EventHandler(btnIgnore_Click);
            btnIgnore.DialogResult = DialogResult.Ignore;
        }

        protected virtual void CreateNoButton()
        {
            btnNo = new mmMessageBoxNoButton(CurrentLanguage);
            btnNo.Click += new EventHandler(btnNo_Click);
            btnNo.DialogResult = DialogResult.No;
        }

        protected virtual void CreateOKButton()
        {
            btnOK = new mmMessageBoxOKButton(CurrentLanguage);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnOK.DialogResult = DialogResult.OK;
        }

        protected virtual void CreateRetryButton()
        {
            btnRetry = new mmMessageBoxRetryButton(CurrentLanguage);
            btnRetry.Click += new EventHandler(btnRetry_Click);
            btnRetry.DialogResult = DialogResult.Retry;
        }

        protected virtual void CreateYesButton()
        {
            btnYes = new mmMessageBoxYesButton(CurrentLanguage);
            btnYes.Click += new EventHandler(btnYes_Click);
            btnYes.DialogResult = DialogResult.Yes;
        }

        protected virtual void PlayBeep()
        {
            if (PlayDialogBeep)
            {
                // Sounds the system beep through the Visual Basic runtime; derived classes can
                // silence it with PlayDialogBeep or by overriding this method.
                Interaction.Beep();
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The handlers only close the form; the result the caller sees comes from the clicked
        /// button's DialogResult.
        /// </summary>
        protected void btnAbort_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void btnIgnore_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void btnNo_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void btnRetry_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void btnYes_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
