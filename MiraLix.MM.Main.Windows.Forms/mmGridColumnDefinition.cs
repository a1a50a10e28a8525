/*
 * Holds the settings for one grid column as a component that can be edited in the designer: header
 * text, bound member, width, alignment, format string and the text shown for null values. The
 * class has no behavior of its own; other code reads these values. The attributes place each
 * property in a property grid category and declare a default. The designer leaves out of generated
 * code any value equal to that default, so each field initializer must match its DefaultValue
 * attribute. If they differed, a value equal to the attribute would not be saved and would come
 * back as the initializer value on reload.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using MiraLix.MM.Main.Builders;


namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
    /// DesignTimeVisible(false) keeps these components out of the designer's component tray.
    /// </summary>
    [DesignTimeVisible(false),
    DefaultProperty("Name")]
    public class mmGridColumnDefinition : System.ComponentModel.Component
    {
        #region fields
        string _bindingSourceMember = null;
        HorizontalAlignment _alignment = HorizontalAlignment.Left;
        string _format = null;
        string _headerText = null;
        /// <summary>
        /// Must stay equal to DefaultValue("(null)") on NullText.
        /// </summary>
        string _nullText = "(null)";
        /// <summary>
        /// Must stay equal to DefaultValue(75) on Width.
        /// </summary>
        int _width = 75;
        #endregion

        #region properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        DefaultValue(HorizontalAlignment.Left),
        Category("Display"),
        Description("Column horizontal alignment")]
        public HorizontalAlignment Alignment
        {
            get
            {
                return _alignment;
            }
            set
            {
                _alignment = value;
            }
        }

        /// <summary>
        /// Editor makes the property grid edit this value through mmBindingSourceMemberTypeEditor,
        /// not as plain text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        DefaultValue((string)null),
        Category("Data"),
        Description("The source business object member to bind this control to."),
        Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BindingSourceMember
        {
            get
            {
                return _bindingSourceMember;
            }
            set
            {
                _bindingSourceMember = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        DefaultValue((string)null),
        Category("Misc"),
        Description("Column text format")]
        public string Format
        {
            get
            {
                return _format;
            }
            set
            {
                _format = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        DefaultValue((string)null),
        Category("Display"),
        Description("Column header text")]
        public string HeaderText
        {
            get
            {
                return _headerText;
            }
            set
            {
                _headerText = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        DefaultValue("(null)"),
        Category("Data"),
        Description("Column null text")]
        public string NullText
        {
            get
            {
                return _nullText;
            }
            set
            {
                _nullText = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        DefaultValue(75),
        Category("Layout"),
        Description("Grid column header width")]
        public int Width
        {
            get
            {
                return _width;
            }
            // Any int is stored as given, including zero or a negative value.
            set
            {
                _width = value;
            }
        }
        #endregion

        #region constructors, destructors
        /// <summary>
        /// The designer uses this parameterless form; every field keeps its initializer value.
        /// </summary>
        public mmGridColumnDefinition()
        {
        }

        /// <summary>
        /// Only three properties are set here; the rest keep their defaults. For example, ("Total",
        /// "Amount", 120) yields a left-aligned column 120 wide, with a null format and "(null)" as
        /// its null text.
        /// </summary>
        public mmGridColumnDefinition(string headerText, string bindingSourceMember, int columnWidth)
        {
            this.HeaderText = headerText;
            this.BindingSourceMember = bindingSourceMember;
            this.Width = columnWidth;
        }
        #endregion
    }
}
