/*
 * Checks that UnitControl shows a unit value by checking a matching radio button, and otherwise
 * falls back to a free-entry box that accepts only digits.
 */
using System.Reflection;
using System.Windows.Forms;
using De.Selmerex.Utility.Controls;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class UnitControlTests
	{
		[Fact]
		public void UnitSelectsTheMatchingChoice()
		{
			UnitControl cControl = new UnitControl();
			Assert.Equal(6, cControl.Controls.Count);
			// A new control starts with 0.025, and it holds six child controls.
			Assert.Equal(0.025f, (float)cControl.Unit);

			cControl.Unit = 0.01;
			Assert.True(((RadioButton)cControl.Controls["myRadioButton1_100"]).Checked);
			Assert.False(cControl.IsFreeDevChecked);
			Assert.Equal(0.01f, (float)cControl.Unit);

			cControl.Unit = 0.0254;
			Assert.True(((RadioButton)cControl.Controls["myRadioButton1mil"]).Checked);
			// Setting a new value unchecks the button checked before it.
			Assert.False(((RadioButton)cControl.Controls["myRadioButton1_100"]).Checked);
		}

		[Fact]
		public void AFreeValueIsReadBackFromTheBox()
		{
			UnitControl cControl = new UnitControl();
			// The value 0.5 matches none of the choices, so the free option is chosen and its box
			// is enabled.
			cControl.Unit = 0.5;

			Assert.True(cControl.IsFreeDevChecked);
			Assert.True(cControl.Controls["TextBoxExUnitFreeDev"].Enabled);
			// The value read back comes from the box's text, so it is compared to six decimal
			// places.
			Assert.Equal(0.5, cControl.Unit, 6);
		}

		[Fact]
		public void LettersTypedIntoTheFreeBoxAreRefused()
		{
			UnitControl cControl = new UnitControl();
			cControl.Unit = 0.5;
			Control cBox = cControl.Controls["TextBoxExUnitFreeDev"];
			// OnKeyPress is protected, so the test calls it through reflection to feed keys to the
			// box directly.
			MethodInfo cOnKeyPress = typeof(System.Windows.Forms.TextBox).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);

			foreach (char cKey in "a-.5")
			{
				KeyPressEventArgs cArgs = new KeyPressEventArgs(cKey);
				cOnKeyPress.Invoke(cBox, new object[] { cArgs });
				// Only the digit 5 is let through. The letter, the minus sign and the dot are all
				// marked handled, which means they are refused.
				Assert.Equal(cKey != '5', cArgs.Handled);
			}
		}
	}
}
