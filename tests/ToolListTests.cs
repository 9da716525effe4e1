/*
 * Checks that ToolList keeps a fixed number of entries, stores tool updates and reports whether
 * the tools used are all off.
 */
using System.Collections;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class ToolListTests
	{
		[Fact]
		public void UpdateToolDecidesIsAllToolsOff()
		{
			ToolList cToolList = new ToolList(5);
			Assert.Equal(5, cToolList.List.Count);
			ArrayList cUsed = new ArrayList { new Txx(1), new Txx(3), new Txx(9) };
			// A new list has no active tools, so IsAllToolsOff is true for any set of used tools.
			Assert.True(cToolList.IsAllToolsOff(cUsed));

			cToolList.UpdateTool(new ToolProperty { T = 3, Name = "Mill", Activ = true });
			// Tool 7 is outside the five entries. The count stays at 5, and the check with tools 1
			// and 7 below stays true because tool 7 was never stored as active.
			cToolList.UpdateTool(new ToolProperty { T = 7, Activ = true });

			Assert.Equal(5, cToolList.List.Count);
			Assert.Equal("Mill", cToolList.GetTool(3).Name);
			Assert.False(cToolList.IsAllToolsOff(cUsed));
			Assert.True(cToolList.IsAllToolsOff(new ArrayList { new Txx(1), new Txx(7) }));
			Assert.Equal(4, cToolList.CreateToolNumber(4));
			// The call expects 4 back for 4, and 0 for 5, which equals the list size.
			Assert.Equal(0, cToolList.CreateToolNumber(5));
		}
	}
}
