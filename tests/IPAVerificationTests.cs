using System.Linq;
using UnityEngine;
using Xunit;


public class IPAVerificationTests
{
	[Fact]
	public void CheckButtonAsksTheReceiptCheckAndShowsItsRefusal()
	{
		Host.Reset();
		new GameObject("IPAVerification").AddComponent<IPAVerificationDemo>();
		Host.Frame();

		DrawCall button = Host.DrawList.Single(d => d.Kind == "Button" && d.Text == "Check IAp Verification");
		Assert.Equal(new Rect(50, 50, 300, 100), button.Rect);
		Host.Tap(button.Rect.center.x, button.Rect.center.y);
		Host.RunFrames(3);

		DrawCall label = Host.DrawList.Single(d => d.Kind == "Label");
		Assert.Equal("False", label.Text);
		Assert.Contains(Host.Log, l => l.Contains("IsReceiptAuthentic"));
	}
}
