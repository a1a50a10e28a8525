// Stand-in for Infragistics: the editors, each on the plain Windows Forms control closest to it.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		public ScrollBars Scrollbars
		{
			get { return ScrollBars; }
			set { ScrollBars = value; }
		}

		// Nothing waits for the end of initialization.
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class UltraCheckEditor : CheckBox
	{
	}

	public class UltraColorPicker : Control
	{
	}

	public class UltraComboEditor : ComboBox
	{
	}

	public class UltraCurrencyEditor : NumericUpDown
	{
	}

	public class UltraDateTimeEditor : DateTimePicker
	{
	}

	public class UltraFontNameEditor : ComboBox
	{
	}

	public class UltraNumericEditor : NumericUpDown
	{
	}

	/// <summary>A set of options; Items are the choices.</summary>
	public class UltraOptionSet : Panel, ISupportInitialize
	{
		private readonly ValueListItemsCollection items = new ValueListItemsCollection();

		public ValueListItemsCollection Items { get { return items; } }

		// Nothing waits for the end of initialization.
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class UltraPictureBox : PictureBox
	{
	}

	public class UltraTimeZoneEditor : ComboBox
	{
	}
}

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	public class UltraCalculator : Control
	{
	}

	public class UltraCalculatorDropDown : TextBox
	{
	}
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
	public class UltraMaskedEdit : MaskedTextBox
	{
	}
}
