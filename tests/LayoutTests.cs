/*
 * Checks that gui_item maps reference rects onto a 1920x1200 screen at 1.5 on both axes. It also
 * checks that ConvertToMousePoints flips y, so 100 becomes 1200 - 100 = 1100.
 */
using UnityEngine;
using Xunit;

// The engine stand-in is static, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LayoutTests
{
	[Fact]
	public void RectsMapFromTheirReferenceLayoutToTheScreen()
	{
		Screen.width = 1920;
		Screen.height = 1200;
		var item = new gui_item(null, null, new Rect(100, 90, 200, 72));
		Assert.Equal(new Rect(150, 150, 300, 120), item.mRect);
		item = new gui_item(null, null, new Rect(100, 80, 200, 40), true);
		Assert.Equal(new Rect(150, 120, 300, 60), item.mRect);
		// setRect remaps in the same way: height 800 becomes 1200, the full screen.
		item.setRect(new Rect(10, 400, 20, 800));
		Assert.Equal(new Rect(15, 600, 30, 1200), item.mRect);
		Assert.Equal(1100, CommonMethods.ConvertToMousePoints(new Vector2(5, 100)).y);
	}
}
