/*
 * Tests press, release and draw gui controls one frame at a time, reading the printed draw lines
 * back from a captured Console. The test class itself is the click listener, so each click lands
 * in clicks. Each test builds its controls on a 1920x1200 screen, where the reference layout
 * scales by 1.5 on both axes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ControlFreak2;
using UnityEngine;
using Xunit;

// The test is the listener: it records each click, with the toggle's state as the listener sees it.
public class GuiTests : gui_button.ButtonClickEventListner, gui_toggle_button.ButtonClickEventListner1
{
	/// <summary>
	/// Layout (100, 90, 200, 72) times 1.5 gives (150, 150, 300, 120), the rect every expected draw
	/// line prints.
	/// </summary>
	const string At = " at (x:150.00, y:150.00, width:300.00, height:120.00)";
	static Rect layout = new Rect(100, 90, 200, 72);
	List<string> clicks = new List<string>();
	gui_toggle_button toggle;
	StringWriter output = new StringWriter();

	public GuiTests()
	{
		Screen.width = 1920;
		Screen.height = 1200;
		// Console is shared process-wide, which is one reason the assembly disables parallel
		// tests.
		Console.SetOut(output);
	}

	/// <summary>
	/// Appending toggle.isPressed lets the toggle test check that the state flipped before the
	/// callback ran.
	/// </summary>
	public void onClick(string buttonName) => clicks.Add(buttonName + (toggle == null ? "" : " " + toggle.isPressed));

	static Texture2D Blank(string name) => new Texture2D(1, 1) { name = name };

	// One frame with one touch, in bottom-up touch coordinates: y 1000 is inside the rect, y 800 below it.
	static void Touch(gui_button button, TouchPhase phase, float y)
	{
		// x 200 lies inside the scaled span 150 to 450.
		CF2Input.touches = new[] { new Touch { phase = phase, position = new Vector2(200, y) } };
		button.checkInputTouches();
	}

	string Drawn(gui_button button)
	{
		// Clearing first makes Drawn return only this draw's line.
		output.GetStringBuilder().Clear();
		button.DrawTexture();
		return output.ToString().Trim();
	}

	[Fact]
	public void ButtonClicksOnAPressReleasedInsideOnly()
	{
		var button = new gui_button(Blank("up"), Blank("down"), layout, "Play", this, true);
		Touch(button, TouchPhase.Began, 1000);
		Assert.Equal("draw down" + At, Drawn(button));
		Touch(button, TouchPhase.Ended, 1000);
		Assert.Equal(new[] { "Play" }, clicks);
		Assert.Equal("draw up" + At, Drawn(button));

		Touch(button, TouchPhase.Began, 1000);
		// Releasing outside cancels the press, and a later Ended inside without a Began gives no
		// click.
		Touch(button, TouchPhase.Ended, 800);
		Assert.Equal("draw up" + At, Drawn(button));
		Touch(button, TouchPhase.Ended, 1000);
		Assert.Single(clicks);

		// A disabled button ignores touches and draws nothing.
		button.isDisabled = true;
		Touch(button, TouchPhase.Began, 1000);
		Touch(button, TouchPhase.Ended, 1000);
		Assert.Single(clicks);
		Assert.Equal("", Drawn(button));
	}

	[Fact]
	public void LockedButtonDrawsItsLockedTextureAndIgnoresTouches()
	{
		var locked = new gui_button(Blank("open"), Blank("locked"), layout, "Level2", true);
		Touch(locked, TouchPhase.Began, 1000);
		Touch(locked, TouchPhase.Ended, 800);
		Assert.Equal("draw locked" + At, Drawn(locked));
		Assert.Equal("draw open" + At, Drawn(new gui_button(Blank("open"), Blank("locked"), layout, "Level2", false)));
	}

	[Fact]
	public void ToggleFlipsOnAReleaseInsideBeforeItsListenerIsCalled()
	{
		toggle = new gui_toggle_button(Blank("on"), Blank("off"), layout, "Sound", this, true);
		// A release outside is ignored. A release inside flips the toggle even without a Began.
		Touch(toggle, TouchPhase.Ended, 800);
		Assert.Empty(clicks);
		Touch(toggle, TouchPhase.Ended, 1000);
		Assert.Equal(new[] { "Sound True" }, clicks);
		Assert.Equal("draw off" + At, Drawn(toggle));
	}

	[Fact]
	public void BarDrawsTheTextureOfItsStateAndNothingOutsideZeroToFive()
	{
		var bar = new gui_bar(Blank("t0"), Blank("t1"), Blank("t2"), Blank("t3"), Blank("t4"), Blank("t5"), layout, "Health");
		bar.DrawTexture(4);
		// State 6 is out of range, so t4 is the only line printed.
		bar.DrawTexture(6);
		Assert.Equal("draw t4" + At, output.ToString().Trim());
	}
}
