namespace De.Selmerex.Source
{
	/// <summary>
	/// How finely curves are divided; MiddleStandard, the default, is the same as Medium:
	/// 15 points a curve in Bezier.
	/// </summary>
	public enum ArcDetail
	{
		Low,
		Medium,
		High,
		VeryHigh,
		MiddleStandard = Medium
	}
}
