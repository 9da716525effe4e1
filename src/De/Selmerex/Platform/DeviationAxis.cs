namespace De.Selmerex.Platform
{
	public enum DeviationAxis
	{
	}
}
