namespace De.Selmerex.Platform
{
	/// <summary>
	/// Stand-in for the platform's enum; only the default value is named, so that XmlSerializer
	/// can write a PositionList.
	/// </summary>
	public enum DeviationAxis
	{
		None
	}
}
