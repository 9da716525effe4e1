namespace De.Selmerex.Platform
{
	public enum DataFrom
	{
	}
}
