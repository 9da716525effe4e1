using De.Selmerex.Source;

namespace De.Selmerex.Utility.CNC
{
    /// <summary>
    /// Definition of all Hpgl properties.
    /// </summary>
	public class HpglProperties
    {
		/// <summary>
		/// Default false: the pump is not held on permanently.
		/// </summary>
		private bool myPumpAlwaysOn    = false; //default -> pumpe läuft im Fahre mit Werkzeug
		private bool myPumpOnAfterPD = false;
		/// <summary>
		/// The three times are plain integers with no unit fixed in this class, and all start at 0.
		/// </summary>
		private int  mySpindleAccelerationTime; 
        private int  myTimePostToolLowering; 
        private int  myTimePostToolHigher;
		/// <summary>
		/// The first line sent defaults to "IN;". The setter stores any string without checks,
		/// including null.
		/// </summary>
		private string myHpglFirstLine = "IN;";
		/// <summary>
		/// Size of one X/Y step in millimetres. 0.025 is one fortieth, which UnitControl offers as
		/// its 1/40 preset.
		/// </summary>
		private double myUnit=0.025;                //Einheit für X/Y Werte
        /// <summary>
        /// Defaults to true, so the settings from the central panel are written back unless a
        /// caller turns this off.
        /// </summary>
        private bool myViewPropertiesDialog = true; //Aussendung des HPGL Properties Dialog in Mainpanel -> HpglPropertiesControl_Selected
        /// <summary>
        /// All state comes from the field initialisers. Neither this constructor nor any setter
        /// validates a value.
        /// </summary>
        public HpglProperties()
        {}
        #region public properties
        /// <summary>
        /// First line of hpgl file.<br/>
        /// This is default IN; or -IN;. But if using an other tool than mill or laser<ol>
        /// <li>for mill IN11;IN;</li>
        /// <li>for laser IN22;IN;</li>
        /// <li>for cutter IN33;IN;</li>
        /// </ol>
        /// May be appropriate.
        /// </summary>
		public string HpglFirstLine
        {
			get { return myHpglFirstLine; }
			set { myHpglFirstLine = value; }
        }
        /// <summary>
        /// In mill, laser, cutter HPGL files i default <code>0.025mm</code> or <code>0.001mm</code> or
		/// <code>0.0001inch</code> appropriate. For surface editor and milling cutter the unit can defined freely.
        /// </summary>
		public double Unit
        {
            get { return myUnit; }
            set { myUnit = value; }
        }
        #region eine gewisse Verschleierung der PP. Eigentlich sollten die nicht public sein aber sind.
        /// <summary>
        /// Pump is allways on till pump switch off.
        /// </summary>
		public bool PumpAlwaysOn
        {
            get { return myPumpAlwaysOn; }
            set { myPumpAlwaysOn = value; }
        }
        /// <summary>
        /// Delayed pump activation to spindle acceleration after pen down command.
        /// </summary>
        public bool PumpOnAfterPD
        {
            get { return myPumpOnAfterPD; }
            set { myPumpOnAfterPD = value; }
        }
        /// <summary>
        /// Time for accereration of milling cautter coming from other tool.
        /// <br>Used only when <see cref="PumpOnAfterPD"/> is true. In other cases ignored.</br>
        /// </summary>
        public int SpindleAccelerationTime
        {
            get { return mySpindleAccelerationTime; }
            set { mySpindleAccelerationTime = value; }
        }
        /// <summary>
        /// Time for milling cauter to get down.
        /// </summary>
        public int TimePostToolLowering
        {
            get { return myTimePostToolLowering; }
            set { myTimePostToolLowering = value; }
        }
        /// <summary>
        /// Time for milling cauter to get up.
        /// </summary>
        public int TimePostToolHigher
        {
            get { return myTimePostToolHigher; }
            set { myTimePostToolHigher = value; }
        }
        #endregion
        /// <summary>
        /// In der Standardvorgabe wird bei einem CNC HPGL Emitter die Hpgl Eigenschaften
        /// in einer zentralen Hpgl Panele festgelegt (Checkboxen). Diese werden von dort
        /// nur bei ViewPropertiesDialog=true ausgewählt und entsprechend über den HpglProperties zurückgeschrieben.
        /// </summary>
        public bool ViewPropertiesDialog
        {
            get { return myViewPropertiesDialog; }
            set { myViewPropertiesDialog = value; }
        }
        #endregion
    }
}
