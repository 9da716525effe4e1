using System;
using System.Globalization;
using System.Windows.Forms;

namespace De.Selmerex.TextBox
{
	/// <summary>
	/// A TextBox that refuses keys outside its kind: DigitOnly takes digits, DecimalOnly a
	/// decimal number, SignDecimalOnly a decimal number with a leading minus. With DefaultText
	/// a box left empty gets back the text it had when DefaultText was switched on.
	/// </summary>
	public class TextBoxEx : System.Windows.Forms.TextBox
	{
		private bool myDigitOnly;
		private bool myDecimalOnly;
		private bool mySignDecimalOnly;
		private bool myDefaultText;
		private string myDefault = "";

		public bool DigitOnly
		{
			get { return myDigitOnly; }
			set { myDigitOnly = value; }
		}

		public bool DecimalOnly
		{
			get { return myDecimalOnly; }
			set { myDecimalOnly = value; }
		}

		public bool SignDecimalOnly
		{
			get { return mySignDecimalOnly; }
			set { mySignDecimalOnly = value; }
		}

		public bool DefaultText
		{
			get { return myDefaultText; }
			set
			{
				myDefaultText = value;
				myDefault = Text;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!Char.IsControl(e.KeyChar) && (myDigitOnly || myDecimalOnly || mySignDecimalOnly))
			{
				string cSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
				string cText = Text.Remove(SelectionStart, SelectionLength);
				bool cTaken = Char.IsDigit(e.KeyChar);
				if (!myDigitOnly && e.KeyChar.ToString() == cSeparator)
					cTaken = cText.IndexOf(cSeparator) == -1;
				if (mySignDecimalOnly && e.KeyChar == '-')
					cTaken = SelectionStart == 0 && cText.IndexOf('-') == -1;
				e.Handled = !cTaken;
			}
			base.OnKeyPress(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			if (myDefaultText && Text.Length == 0)
				Text = myDefault;
			base.OnLeave(e);
		}
	}
}
