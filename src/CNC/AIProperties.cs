namespace De.Selmerex.Utility.CNC
{
	using System;
	using System.Xml.Serialization;
	using De.Selmerex.Source;

	#region ProjektInfo

	/// <summary>
	/// AIProperties stored the properties for saving the ArcSolution
	/// </summary>
	[Serializable()]
	public class AIProperties
	{
		/// <summary>
		/// Serialised settings; the field defaults apply whenever an element is absent from the
		/// XML.
		/// </summary>
		private De.Selmerex.Source.ArcDetail myArcSolution = ArcDetail.MiddleStandard;
		/// <summary>
		/// Starts as true, so the dialog shows until this is switched off.
		/// </summary>
		Boolean myViewPropertiesDialog = true;	// Is it one time clicked to cross ==  no view

		public AIProperties(){}

		#region Properties

		public De.Selmerex.Source.ArcDetail ArcSolution
		{
			get{ return myArcSolution;}
			
			set{ myArcSolution = value;}
		}
		
		public System.Boolean ViewPropertiesDialog
		{
			get{ return myViewPropertiesDialog;}
			
			set{ myViewPropertiesDialog = value;}
		}
		#endregion
	}

	#endregion ProjektInfo
}
