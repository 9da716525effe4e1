/*
 * A WinForms user control for picking a length unit from four fixed radio-button choices or typing
 * a free value. The Unit property turns the checked button into a number on read and selects the
 * matching button on write. The free-value text box is enabled only while its own radio button is
 * checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.Utility.Controls
{
	public class UnitControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExUnitFreeDev;
		private System.Windows.Forms.RadioButton myRadioButtonFreeDev;
		private System.Windows.Forms.RadioButton myRadioButton1_1000;
		private System.Windows.Forms.RadioButton myRadioButton1_100;
		private System.Windows.Forms.RadioButton myRadioButton1_40;
		private System.Windows.Forms.RadioButton myRadioButton1mil;
	
		public UnitControl()
		{
			InitializeComponent();
		}

		[	Category("Apperance"),
				Description("Eingabe der Einheit") ]
		public double Unit
		{
			// The buttons are tested in a fixed order, and the free text is used only when none of
			// the four fixed buttons is checked.
			get{ 
                if(myRadioButton1mil.Checked)
                {
                    return 0.0254;
                }else if(myRadioButton1_40.Checked)
                {
                    return 0.025;
                }else if(myRadioButton1_100.Checked)
                {
                    return 0.01;
                }else if(myRadioButton1_1000.Checked)
                {
					return 0.001;
				}else
				{
					// Single.Parse uses the current culture and throws on empty or non-numeric
					// text. The float is widened to double, so "0.1" reads back as about
					// 0.10000000149.
					return Single.Parse( TextBoxExUnitFreeDev.Text);
				}
			}
			set{ 
				TextBoxExUnitFreeDev.Enabled=false;
				// Comparing as float lets a double such as 0.025 match its button despite
				// rounding. Any other value, zero included, goes to the free branch.
				if((float)value==0.0254f)
                {
                    myRadioButton1mil.Checked=true;
                }else if((float)value==0.025f)
                {
                    myRadioButton1_40.Checked=true;
                }else if((float)value==0.01f)
                {
                    myRadioButton1_100.Checked=true;
                }else if((float)value==0.001f)
				{
					myRadioButton1_1000.Checked=true;
				}else{
					TextBoxExUnitFreeDev.Enabled=true;
					myRadioButtonFreeDev.Checked=true;
					TextBoxExUnitFreeDev.Text=value.ToString();
				}
			}
		}


        public string UnitFreeDev
        { get { return TextBoxExUnitFreeDev.Text; } }
        public bool IsFreeDevChecked
        { get { return myRadioButtonFreeDev.Checked; } }

		private void myRadioButtonFreeDev_CheckedChanged(object sender, System.EventArgs e)
		{
			TextBoxExUnitFreeDev.Enabled = myRadioButtonFreeDev.Checked;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitControl));
			this.TextBoxExUnitFreeDev = new De.Selmerex.TextBox.TextBoxEx();
			this.myRadioButtonFreeDev = new System.Windows.Forms.RadioButton();
			this.myRadioButton1_1000 = new System.Windows.Forms.RadioButton();
			this.myRadioButton1_100 = new System.Windows.Forms.RadioButton();
			this.myRadioButton1_40 = new System.Windows.Forms.RadioButton();
			this.myRadioButton1mil = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// TextBoxExUnitFreeDev
			// 
			this.TextBoxExUnitFreeDev.AccessibleDescription = null;
			this.TextBoxExUnitFreeDev.AccessibleName = null;
			resources.ApplyResources(this.TextBoxExUnitFreeDev, "TextBoxExUnitFreeDev");
			this.TextBoxExUnitFreeDev.BackgroundImage = null;
			this.TextBoxExUnitFreeDev.DecimalOnly = true;
			this.TextBoxExUnitFreeDev.DefaultText = true;
			this.TextBoxExUnitFreeDev.DigitOnly = false;
			this.TextBoxExUnitFreeDev.Font = null;
			this.TextBoxExUnitFreeDev.Name = "TextBoxExUnitFreeDev";
			this.TextBoxExUnitFreeDev.SignDecimalOnly = false;
			// 
			// myRadioButtonFreeDev
			// 
			this.myRadioButtonFreeDev.AccessibleDescription = null;
			this.myRadioButtonFreeDev.AccessibleName = null;
			resources.ApplyResources(this.myRadioButtonFreeDev, "myRadioButtonFreeDev");
			this.myRadioButtonFreeDev.BackgroundImage = null;
			this.myRadioButtonFreeDev.Font = null;
			this.myRadioButtonFreeDev.Name = "myRadioButtonFreeDev";
			this.myRadioButtonFreeDev.CheckedChanged += new System.EventHandler(this.myRadioButtonFreeDev_CheckedChanged);
			// 
			// myRadioButton1_1000
			// 
			this.myRadioButton1_1000.AccessibleDescription = null;
			this.myRadioButton1_1000.AccessibleName = null;
			resources.ApplyResources(this.myRadioButton1_1000, "myRadioButton1_1000");
			this.myRadioButton1_1000.BackgroundImage = null;
			this.myRadioButton1_1000.Font = null;
			this.myRadioButton1_1000.Name = "myRadioButton1_1000";
			// 
			// myRadioButton1_100
			// 
			this.myRadioButton1_100.AccessibleDescription = null;
			this.myRadioButton1_100.AccessibleName = null;
			resources.ApplyResources(this.myRadioButton1_100, "myRadioButton1_100");
			this.myRadioButton1_100.BackgroundImage = null;
			this.myRadioButton1_100.Font = null;
			this.myRadioButton1_100.Name = "myRadioButton1_100";
			// 
			// myRadioButton1_40
			// 
			this.myRadioButton1_40.AccessibleDescription = null;
			this.myRadioButton1_40.AccessibleName = null;
			resources.ApplyResources(this.myRadioButton1_40, "myRadioButton1_40");
			this.myRadioButton1_40.BackgroundImage = null;
			this.myRadioButton1_40.Font = null;
			this.myRadioButton1_40.Name = "myRadioButton1_40";
			// 
			// myRadioButton1mil
			// 
			this.myRadioButton1mil.AccessibleDescription = null;
			this.myRadioButton1mil.AccessibleName = null;
			resources.ApplyResources(this.myRadioButton1mil, "myRadioButton1mil");
			this.myRadioButton1mil.BackgroundImage = null;
			this.myRadioButton1mil.Font = null;
			this.myRadioButton1mil.Name = "myRadioButton1mil";
			// 
			// UnitControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.TextBoxExUnitFreeDev);
			this.Controls.Add(this.myRadioButtonFreeDev);
			this.Controls.Add(this.myRadioButton1mil);
			this.Controls.Add(this.myRadioButton1_1000);
			this.Controls.Add(this.myRadioButton1_40);
			this.Controls.Add(this.myRadioButton1_100);
			this.Font = null;
			this.Name = "UnitControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
