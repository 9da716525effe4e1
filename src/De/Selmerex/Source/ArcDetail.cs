namespace De.Selmerex.Source
{
	/// <summary>
	/// How finely curves are divided; Bezier keeps 15 points a curve for MiddleStandard.
	/// </summary>
	public enum ArcDetail
	{
		Low,
		Medium,
		High,
		VeryHigh,
		MiddleStandard
	}
}
