/*
 * An enum with no named members, so only its zero default exists.
 */
namespace De.Selmerex.Platform
{
	public enum Dimension
	{
	}
}
