/*
 * Adds image, security ID and original-text properties to menu items and paints those items
 * itself. Setting an image index, or a control ID while the application runs, turns the item to
 * OwnerDraw and hooks MeasureItem and DrawItem. Those events run through CalcHeight and CalcWidth,
 * then DrawBackground, DrawSeparator or DrawMenu. Security calls act on the shared CurrentMenuItem
 * field, which SetControlID, OnClick and SetMenuSecuritySetup set before SetAccessFull,
 * SetAccessNone or SetAccessReadOnly can run. SetTextOriginal records each item's text, translates
 * it when localization is on, and links the extender to an mmMainMenu once.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
    [ToolboxBitmap (typeof (MainMenu))]
    [ProvideProperty ("ImageIndex", typeof (Component))]
    [ProvideProperty ("ControlID", typeof (Component))]
    [ProvideProperty ("TextOriginal", typeof (Component))]
    public class mmMenuExtender : mmMenuExtenderBase, IExtenderProvider, ImmUISecurity
	{
        public mmMenuExtender(){}
        /// <summary>
        /// The container overload adds the extender to the form's components container, so it is
        /// disposed along with that container.
        /// </summary>
        public mmMenuExtender(IContainer container){container.Add (this);}

		/// <summary>
		/// The menu item that the SetAccess methods act on. It is non-null only while OnClick,
		/// SetControlID or SetMenuSecuritySetup is working on an item, and it is null at other
		/// times.
		/// </summary>
		protected MenuItem CurrentMenuItem;
		/// <summary>
		/// Pixel sizes shared by measuring and drawing. CalcWidth and DrawMenuText both use
		/// LeftBufferWidth, ImageBufferSize and MenuPadBufferWidth, so a change here moves the
		/// measured width and the drawn text together.
		/// </summary>
		protected int ArrowWidth = 15;
		protected int BorderWidth = 1;
		protected int BorderSize = 2;
		protected int LeftBufferWidth = 15;
		/// <summary>
		/// Width of the image column before the text, for example 16 + 10 = 26 pixels with a
		/// 16-pixel small icon.
		/// </summary>
		protected int ImageBufferSize = SystemInformation.SmallIconSize.Width + 10;
		protected int ImageHeight = SystemInformation.SmallIconSize.Height;
		protected int ImageWidth = SystemInformation.SmallIconSize.Width;		
		protected int ShortcutBufferSize = 20;
		protected int MenuPadBufferWidth = 5;
		protected int SeparatorHeight = 8;
		/// <summary>
		/// Maps each menu item to its image index. Having an entry also means the owner-draw
		/// handlers were hooked by SetImageIndex.
		/// </summary>
		protected Hashtable ImageIndex = new Hashtable();		
  
		/// <summary>
		/// Overrides the built-in arrow icon. When it is set, GetSubMenuImage returns it and does
		/// not load the embedded resource.
		/// </summary>
		public Image RightArrowImage{get{return _rightArrowImage;}set{_rightArrowImage = value;}}
        /// <summary>
        /// Only MenuItem instances receive the extended properties.
        /// </summary>
        public override bool CanExtend(object extendee) 
		{
            if (extendee is MenuItem) return true;
            else return false;
		}

        [Browsable(false)]
        public override mmSecurityAccessLevel AccessLevel
        {
            get {return _accessLevel;}
            // Applies the level only when CurrentMenuItem is set, because the SetAccess methods
            // dereference it.
            set
            {
                _accessLevel = value;
                if (CurrentMenuItem != null) mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }

        [DefaultValue(null)]
        public virtual ImageList MenuImageList
        {
            get {return _menuImageList;}
            set {_menuImageList = value;}
        }

        [DefaultValue(false)]
        public virtual bool DisplayMenuImages
        {
            get {return _displayMenuImages;}
            set {_displayMenuImages = value;}
        }

        [DefaultValue(-1)]
		[Browsable(true)]
		[Category("Appearance")]
        [Description("Index of the image to be displayed")]
        public virtual int GetImageIndex(Component component)
		{
			if (ImageIndex.Contains(component)) return (int)ImageIndex[component];
			else return -1;
		}

		[Description("Index of the image to be displayed")]
		[Category("Appearance")]
		[Browsable(true)]
		[DefaultValue(-1)]
        public virtual void SetImageIndex(Component component, int indexValue)
		{
			if (!ImageIndex.Contains(component))
			{
				ImageIndex.Add(component,indexValue);
				MenuItem m = (MenuItem)component;
				m.OwnerDraw = true;
                m.MeasureItem += new MeasureItemEventHandler(OnMeasureItem);
                m.DrawItem += new DrawItemEventHandler(OnDrawItem);
			}
			else
			{
				ImageIndex[component] = indexValue;
			}
		}
				
		/// <summary>
		/// Keeps CurrentMenuItem set only for the duration of the base handling, so security calls
		/// made there target the clicked or popped-up item.
		/// </summary>
		protected override void OnClick(object sender, EventArgs e)
		{
			CurrentMenuItem = (MenuItem)sender;
			base.OnClick(sender,e);
			CurrentMenuItem = null;
		}

        /// <summary>
        /// A set Selected bit in the item state chooses the highlight colors. Separators get only
        /// the background and a line; other items also get text, arrow, check box or image.
        /// </summary>
        private void OnDrawItem(object sender, DrawItemEventArgs e)
		{
			MenuItem m = (MenuItem)sender;
			bool selected = ((e.State & DrawItemState.Selected) > 0);
            DrawBackground(m, e.Bounds, selected, e.Graphics);
			if (IsSeparator(m)) DrawSeparator(e.Bounds, e.Graphics);
			else
			{
				int indexValue = GetMenuImageIndex(sender);
				DrawMenu(m,e.Graphics, e.Bounds, selected, indexValue);
			}
		}

        private void OnMeasureItem(object sender, MeasureItemEventArgs e)
		{				
			MenuItem m = (MenuItem)sender;
			// Height and width come from CalcHeight and CalcWidth, which use the same layout
			// fields as drawing.
			e.ItemHeight = CalcHeight(m);
			e.ItemWidth = CalcWidth(m, e.Graphics);
		}

        /// <summary>
        /// Separators are SeparatorHeight tall. Other items take the larger of the menu font height
        /// and the small icon height, plus BorderSize. For example, a 15-pixel font and a 16-pixel
        /// icon give 16 + 2 = 18.
        /// </summary>
        public virtual int CalcHeight(MenuItem menuItem)
		{
			
			if (IsSeparator(menuItem)) return SeparatorHeight;
			else
			{
				if (SystemInformation.MenuFont.Height > SystemInformation.SmallIconSize.Height)
				{
					return SystemInformation.MenuFont.Height + BorderSize;
				}
				else
				{
					return SystemInformation.SmallIconSize.Height + BorderSize;
				}
			}
		}

        /// <summary>
        /// Text is measured with a 1000-pixel layout width. Top-level items use a default
        /// StringFormat, whose HotkeyPrefix is None, so an ampersand is measured as a character.
        /// That width is then reduced by MenuPadBufferWidth.
        /// </summary>
        public virtual int CalcWidth(MenuItem menuItem, Graphics graphics)
		{
			if (IsMenuPad(menuItem))
			{
				StringFormat textSpacing = new StringFormat();
				int textWidth = (int)graphics.MeasureString(menuItem.Text, SystemInformation.MenuFont, 1000, textSpacing).Width;
				return textWidth - MenuPadBufferWidth;
			}
			else
			{
				StringFormat textSpacing = new StringFormat();
				// With HotkeyPrefix.Show the ampersand is not measured, which matches how
				// DrawMenuText draws the text.
				textSpacing.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				int textWidth = (int)graphics.MeasureString(menuItem.Text, SystemInformation.MenuFont, 1000, textSpacing).Width;
				int shortcutWidth = (int)graphics.MeasureString(GetShortcutText(menuItem), SystemInformation.MenuFont, 1000, textSpacing).Width;
				int leftSpacing = LeftBufferWidth;
				// In this branch the item is never top-level, so spacing is the image column when
				// images are shown, otherwise LeftBufferWidth.
				if (!IsMenuPad(menuItem)) leftSpacing = DisplayMenuImages ? ImageBufferSize : LeftBufferWidth;
				// Example: 26 + 60 text + 20 + 30 shortcut gives 136 pixels. GetShortcutText
				// starts with a tab character, and that tab is included in the shortcut width.
				return leftSpacing + textWidth + ShortcutBufferSize + shortcutWidth;
			}
		}

        /// <summary>
        /// Returns the stored index only when an image list is assigned and the index is inside its
        /// Images count. For example, index 5 with 3 images gives -1, so DrawMenu draws no image.
        /// </summary>
        private int GetMenuImageIndex(object sender)
        {
            int indexValue = GetImageIndex(sender as Component); 
            if (MenuImageList != null && indexValue >= 0)
            {
                if (indexValue >= 0 && indexValue < MenuImageList.Images.Count)
                {
                    return indexValue;
                }
            }
            return -1;
        }

        private void DrawArrow(Image menuImage, Rectangle bounds, Graphics graphics)
        {
            // Places the arrow ArrowWidth pixels in from the right edge and centers it vertically.
            // For example, an 18-pixel row with a 16-pixel image starts 1 pixel below the top.
            graphics.DrawImage(menuImage, bounds.Left + bounds.Width - ArrowWidth, bounds.Top + ((bounds.Height - ImageHeight) / 2), ImageWidth, ImageHeight);
        }

        /// <summary>
        /// Selected items get the highlight color. Otherwise top-level items use the control color
        /// and items inside submenus use the menu color.
        /// </summary>
        public virtual void DrawBackground (
            MenuItem menuItem, 
            Rectangle bounds, 
            bool selected, 
            Graphics graphics)
		{
			if (selected)
			{
				graphics.FillRectangle(SystemBrushes.Highlight, bounds);
			}
			else
			{
				if (IsMenuPad((MenuItem)menuItem))
				{
					graphics.FillRectangle(SystemBrushes.Control, bounds);
				}
				else
				{
					graphics.FillRectangle(SystemBrushes.Menu, bounds);
				}
			}
		}

        /// <summary>
        /// ButtonState flags are combined, so a checked, disabled item draws as flat, checked and
        /// inactive.
        /// </summary>
        private void DrawCheckBox(MenuItem menuItem, Graphics graphics, Rectangle bounds)
		{
			ButtonState state = ButtonState.Flat;
			if (menuItem.Checked)
			{
				state |= ButtonState.Checked;
			}
			if (!menuItem.Enabled)
			{
				state |= ButtonState.Inactive;
			}
			ControlPaint.DrawCheckBox(graphics, bounds.Left + BorderWidth, bounds.Top + ((bounds.Height - ImageHeight ) / 2), ImageWidth, ImageHeight, state);
		}

        /// <summary>
        /// Enabled images are scaled to ImageWidth by ImageHeight. The disabled variant has no size
        /// arguments and draws the image at its own size over the menu color.
        /// </summary>
        private void DrawImage(MenuItem menuItem, Graphics graphics, Image menuImage, Rectangle bounds)
		{
			if (menuItem.Enabled)
			{
				graphics.DrawImage(menuImage, bounds.Left + BorderWidth, bounds.Top + ((bounds.Height - ImageHeight ) / 2), ImageWidth, ImageHeight);
			}
			else
			{
				ControlPaint.DrawImageDisabled(graphics, menuImage, bounds.Left + BorderWidth, bounds.Top + ((bounds.Height - ImageHeight ) / 2), SystemColors.Menu);
			}
		}

        /// <summary>
        /// Text is drawn first for every item. Only items inside submenus go on to the arrow and
        /// image slot.
        /// </summary>
        public virtual void DrawMenu(
            MenuItem menuItem, 
            Graphics graphics, 
            Rectangle bounds, 
            bool selected, 
            int indexValue)
        {		
            Image menuImage;

            // draw item logic
            if (IsMenuPad(menuItem)) // bar level without arrow
            { 
                DrawMenuText(menuItem, graphics, bounds, selected); 
            }
            else
            {
                DrawMenuText(menuItem, graphics, bounds, selected); 

                // parent level image
                if (!IsMenuPad(menuItem) && menuItem.IsParent) 
                { 
                    // Items that open a submenu get the right-arrow image at the right edge.
                    menuImage = GetSubMenuImage();
                    DrawArrow(menuImage, bounds, graphics); 
                }

                // item level image
                if (menuItem.Checked) { DrawCheckBox(menuItem, graphics, bounds); }
                else if (DisplayMenuImages && !IsMenuPad(menuItem) && indexValue > -1)
                {
                    // Reached only for unchecked items, because a check box takes the image slot.
                    // When called from OnDrawItem, indexValue > -1 means GetMenuImageIndex found a
                    // non-null image list and an in-range index.
                    menuImage = null;
                    menuImage = MenuImageList.Images[(indexValue)];
                    DrawImage(menuItem, graphics, menuImage, bounds);
                }
            }
		}

        private void DrawMenuText(
                MenuItem menuItem, 
                Graphics graphics, 
                Rectangle bounds, 	
                bool selected)
		{
			// font and color
			Font menuFont = SystemInformation.MenuFont;
			// Brush precedence: disabled text is gray, selected text uses the highlight text
			// color, and otherwise the normal menu text color is used, with one exception
			// described below.
			SolidBrush colorBrush = null;
			if (!menuItem.Enabled) colorBrush = new SolidBrush(SystemColors.GrayText);
			else
			{
				if (selected) 
				{
					colorBrush = new SolidBrush(SystemColors.HighlightText);
				}
				else
				{
                    // override only in SetupMode
                    if (mmAppDesktop.SecuritySetupMode)
                    {
                        // While security setup mode is on, items that have a non-empty control ID
                        // are drawn in SecureMenuItemColor, which marks them as secured.
                        Guid controlID = GetControlID(menuItem);
                        if (controlID != Guid.Empty)
                        {
                            colorBrush = new SolidBrush(SecureMenuItemColor);
                        }
                    }
					if (colorBrush == null)
					{
						colorBrush = new SolidBrush(SystemColors.MenuText);
					}
				}
			}
        
			// draw logic
            int leftSpacing = MenuPadBufferWidth;
			// The text starts after MenuPadBufferWidth on the menu bar; inside submenus it starts
			// after the image column or LeftBufferWidth, matching CalcWidth.
			if (!IsMenuPad(menuItem)) 
			{				
				leftSpacing = DisplayMenuImages ? ImageBufferSize : LeftBufferWidth;
			}
			StringFormat hotKeySpacing = new StringFormat();
			hotKeySpacing.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			// Vertically centers the text. For example, an 18-pixel row with a 15-pixel font
			// starts 1 pixel below the top, because integer division drops the half pixel.
			graphics.DrawString(menuItem.Text, menuFont, colorBrush, bounds.Left + leftSpacing, bounds.Top + ((bounds.Height - menuFont.Height ) / 2), hotKeySpacing); 

			// Shortcut text is skipped only for a top-level item that has a shortcut. Every other
			// item goes through GetShortcutText.
			if (!(IsMenuPad(menuItem) && HasShortcut(menuItem)))
			{
				StringFormat shortcutSpacing = new StringFormat();
				shortcutSpacing.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				// Right-to-left layout anchors the shortcut near the right edge, at bounds.Width
				// minus LeftBufferWidth.
				shortcutSpacing.FormatFlags = shortcutSpacing.FormatFlags | System.Drawing.StringFormatFlags.DirectionRightToLeft;
				int shortcutWidth = (int)graphics.MeasureString(GetShortcutText(menuItem), menuFont, 1000, shortcutSpacing).Width;
				graphics.DrawString(GetShortcutText(menuItem), menuFont, colorBrush,  bounds.Width  - LeftBufferWidth, bounds.Top + ((bounds.Height - menuFont.Height ) / 2), shortcutSpacing);
			}
		}

        /// <summary>
        /// Draws a horizontal line at the vertical middle, starting after the image column when
        /// images are shown. For example, bounds with top 40 and height 8 put the line at y 44.
        /// </summary>
        public virtual void DrawSeparator(Rectangle bounds, Graphics graphics)
		{	
			Pen pen = new Pen(SystemColors.ControlDark);	
			int imageBuffer = DisplayMenuImages ? ImageBufferSize : 0;
			int menuLeft = bounds.Left + imageBuffer;
			int menuRight = menuLeft + bounds.Width;
			int menuMiddle = bounds.Top + (bounds.Height / 2);
			graphics.DrawLine(pen, menuLeft, menuMiddle, menuRight , menuMiddle);
		}

        /// <summary>
        /// Loads the embedded arrow icon only on first use and caches it in _rightArrowImage, so
        /// later draws reuse the same Image.
        /// </summary>
        protected virtual Image GetSubMenuImage()
        {
            if (_rightArrowImage == null)
            {
                Stream stream = this.GetType().Assembly.GetManifestResourceStream("MiraLix.MM.Main.Windows.Forms.Images.RightArrow.ico");
                _rightArrowImage = Image.FromStream(stream);
            }
            return _rightArrowImage;
        }

        /// <summary>
        /// Returns a tab followed by the key name from the Keys type converter, for example a tab
        /// then "Ctrl+S". It returns null when the shortcut is hidden or set to None.
        /// </summary>
        public virtual string GetShortcutText(MenuItem menuItem)
        {
            if (menuItem.ShowShortcut  && menuItem.Shortcut != Shortcut.None) 
            {
                Keys key = (Keys)menuItem.Shortcut;
                return Convert.ToChar(Keys.Tab) + TypeDescriptor.GetConverter(key.GetType()).ConvertToString(key);
            }
            else return null;
        }

        public virtual bool HasShortcut(MenuItem menuItem)
        {
            return menuItem.ShowShortcut && menuItem.Shortcut != Shortcut.None;
        }

        /// <summary>
        /// A menu item whose text is a single hyphen counts as a separator.
        /// </summary>
        public virtual bool IsSeparator(MenuItem menuItem) 
        {
            return menuItem.Text == "-";
        }

        /// <summary>
        /// Only items whose parent is a MainMenu are top-level items; items in submenus have a
        /// MenuItem parent.
        /// </summary>
        public static bool IsMenuPad(MenuItem menuItem)
        {
            if (menuItem.Parent is MainMenu) return true;
            return false;
        }

        #region Controls.Security

        private mmSecurityAccessLevel _accessLevel;
        private ImageList _menuImageList = null;
        private bool _displayMenuImages = false;
        private Image _rightArrowImage;

        /// <summary>
        /// Each SetAccess method needs CurrentMenuItem set first.
        /// </summary>
        public override void SetAccessFull()
        {
            CurrentMenuItem.Visible = true;
            CurrentMenuItem.Enabled = true;
        }

        /// <summary>
        /// Only hides the item; its Enabled state is left as it was.
        /// </summary>
        public override void SetAccessNone()
        {
            CurrentMenuItem.Visible = false;
        }

        public override void SetAccessReadOnly()
        {
            CurrentMenuItem.Visible = true;
            CurrentMenuItem.Enabled = false;
        }

        /// <summary>
        /// CurrentMenuItem points at the item for the base call. Owner-drawing and click routing
        /// are hooked only while the application is running, not in the designer.
        /// </summary>
        public override void SetControlID (Component component, Guid controlID)
        {
            CurrentMenuItem = (MenuItem)component;
            base.SetControlID(component, controlID);
            if (mmAppBase.IsRunning)
            {
                CurrentMenuItem.OwnerDraw = true;
                CurrentMenuItem.MeasureItem += new MeasureItemEventHandler(OnMeasureItem);
                CurrentMenuItem.DrawItem += new DrawItemEventHandler(OnDrawItem);
                // Top-level items route their Popup event into OnClick; submenu items route their
                // Click event.
                if (IsMenuPad(CurrentMenuItem)) CurrentMenuItem.Popup += new EventHandler(OnClick);
                else CurrentMenuItem.Click += new EventHandler(OnClick);
            }
            // Cleared afterwards so later access-level changes do not act on this item.
            CurrentMenuItem = null;
        }

        /// <summary>
        /// Walks the menu tree depth first. When enabled, every item gets full access. Otherwise
        /// each item's stored control ID becomes ControlID and the item is registered for security
        /// again. CurrentMenuItem is left on the last item visited.
        /// </summary>
        public virtual void SetMenuSecuritySetup(Menu.MenuItemCollection menuItems, bool enabled) 
        {
            foreach (MenuItem menuItem in menuItems)
            {
                CurrentMenuItem = menuItem;
                if (enabled) SetAccessFull();
                else 
                {
                    ControlID = GetControlID(menuItem);
                    RegisterSecurity();
                }
                if (menuItem.MenuItems.Count > 0) SetMenuSecuritySetup(menuItem.MenuItems, enabled);
            }
        }

        #endregion

        #region Controls.Localization

        /// <summary>
        /// Ignores the passed text and records the item's current Text as its original, overwriting
        /// any earlier entry. When the application runs with localization on and the text is not
        /// empty, the item's Text is then replaced with the translated message for the current
        /// language.
        /// </summary>
        [Browsable(false)]
        public override void SetTextOriginal (Component component, string text)
		{
            MenuItem menuItem = (MenuItem)component;
            // On the first call whose item belongs to an mmMainMenu, that menu receives this
            // extender; MainMenuLinked then stops further linking.
            if (!MainMenuLinked)
            {
                MainMenu m = menuItem.GetMainMenu();
                if (m is mmMainMenu)
                {
                    mmMainMenu mm = (mmMainMenu)m;
                    mm.MenuExtender = this;
                    MainMenuLinked = true;
                }
            }

            // get original text
			text = menuItem.Text;
			if (OriginalText.Contains (component)) OriginalText[component] = text;
			else OriginalText.Add (component, text);

            // localize text
            if (mmAppBase.IsRunning && mmAppBase.Localize && !mmString.Empty(text)) 
                menuItem.Text = mmAppBase.MessageMgr.GetMessage(text, mmAppBase.LanguageMgr.CurrentLanguage);
		}

        #endregion
	}
}
