using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class Rules
{
	[Fact]
	public void HouseChoiceIgnoresASecondPickAndEscapeGoesBackToTheMenu()
	{
		Game.New("scene1");
		Game.Do("click t2", "click t3");
		// Re-enabling t3 shows that the second pick is ignored even with its button live, so lv
		// keeps the first choice of 2.
		Game.Get<tk2dButton>("t3").enabled = true;
		Game.Do("click t3");
		Assert.Equal(2, GameManager.Instance.lv);
		Game.Do("key escape");
		Assert.Equal("mainmenu", Game.Scene);
	}

	[Fact]
	public void EachMachineOpensItsSceneAndEscapeGoesBackToTheHouseChoice()
	{
		// Index 0 is a placeholder so machine m opens scenes[m].
		string[] scenes = { "", "scene7", "scene3", "scene5", "scene4", "scene6" };
		for (int m = 1; m <= 5; m++)
		{
			Game.New("scene2");
			Game.Do("click machine" + m, "wait 3.5");
			Assert.Equal(scenes[m], Game.Scene);
		}
		Game.New("scene2");
		Game.Do("key escape");
		Assert.Equal("scene1", Game.Scene);
	}

	[Fact]
	public void DumpersShowSnowOnlyUpToTheirCaps()
	{
		foreach ((string scene, int cap) in new[] { ("scene3", 70), ("scene5", 40), ("scene6", 70) })
		{
			Game.New(scene);
			// One below the cap: the first dump shows child number cap (70 or 40), and the second
			// still counts to cap + 1 without failing.
			GameManager.Instance.count = cap - 1;
			Game.Do("trigger " + Game.Snow() + " dumper");
			Assert.True(Game.Get("dumpers").transform.GetChild(cap).gameObject.activeSelf);
			Game.Do("trigger " + Game.Snow() + " dumper");
			Assert.Equal(cap + 1, GameManager.Instance.count);
			Assert.Equal(1, Game.Count("truck_snow"));
			Assert.DoesNotContain("Exception", Game.Logged);
		}
	}

	[Fact]
	public void HandleStopsPickingAfterTenUntilItTipsAndItsCountStartsAgain()
	{
		Game.New("scene4");
		// Nine picks leave count at 9; the tenth switches the handle collider off and resets count
		// to 0.
		for (int i = 1; i <= 9; i++)
			Game.Do("collide handlef snow" + i);
		Assert.Equal(9, GameManager.Instance.count);
		Game.Do("collide handlef snow10");
		Assert.False(Game.Get<PolygonCollider2D>("handlef").enabled);
		Assert.Equal(0, GameManager.Instance.count);
		Assert.True(Game.Get("snow10").activeSelf);
		// With the collider off, a further hit adds nothing.
		Game.Do("collide handlef snow10");
		Assert.Equal(0, GameManager.Instance.count);
		// Tipping at the top restores picking after about a second.
		Game.Do("trigger handle top", "wait 1.1");
		Assert.True(Game.Get<PolygonCollider2D>("handlef").enabled);
		Assert.False(Game.Get<Animator>("handle").enabled);
	}

	[Fact]
	public void GoWithNoSnowLoadedLeavesTheTruckParked()
	{
		foreach (string scene in new[] { "scene3", "scene4", "scene6", "scene5", "scene7" })
		{
			Game.New(scene);
			Game.Do("click go", "wait 0.1");
			Assert.False(Game.Get<carmovement>("jeep").enabled);
			Assert.Equal(RigidbodyType2D.Kinematic, Game.Get<Rigidbody2D>("jeep").bodyType);
		}
		Assert.False(GameManager.Instance.p1 || Game.Get<drag7>("jhola").enabled);
		Game.New("scene5");
		Game.Do("click go");
		Assert.False(GameManager.Instance.p1 || Game.Get<cranemovement>("jhola").enabled);
		Game.New("scene3");
		// Here p1 is set even while parked; only snow in the dumper starts the jeep.
		Game.Do("click go", "wait 0.6");
		Assert.True(GameManager.Instance.p1);
		Game.Do("trigger snow(Clone) dumper");
		Assert.True(Game.Get<carmovement>("jeep").enabled);
		Assert.False(Game.Get<FerisWheelHolding>("jhola").enabled);
	}

	[Fact]
	public void SnowDropsOnlyWhileLoading()
	{
		Game.New("scene3");
		Game.Do("wait 0.6", "trigger snow(Clone) dumper", "click go", "wait 2");
		// After go, loading has stopped and no dropped snow is left.
		Assert.False(GameManager.Instance.pasueinvoke);
		Assert.Equal(0, Game.Count("snow(Clone)"));
	}

	[Fact]
	public void HouseGrowsToTheDeliveredHeightOnlyAndNextGoesOnByIt()
	{
		// Each delivery adds about 0.33 of height: from 0.33, next returns to scene2; from 0.66,
		// next goes to scene8.
		foreach ((float before, string next) in new[] { (0.33f, "scene2"), (0.66f, "scene8") })
		{
			Game.New("scene3", 3, before);
			Assert.Equal(before, Game.Get<tk2dClippedSprite>("house3").ClipRect.height, 3);
			Game.Do("wait 0.6", "trigger snow(Clone) dumper", "click go", "collide jeep point3", "wait 9");
			Assert.InRange(Game.Get<tk2dClippedSprite>("house3").ClipRect.height, before + 0.33f, before + 0.34f);
			Game.Do("click next", "wait 0.02");
			Assert.Equal(next, Game.Scene);
		}
	}

	[Fact]
	public void VoicesCycleThroughSixBackToTheFirst()
	{
		Game.New("scene3");
		// From 5 the next event plays set 6, and the one after wraps to 1.
		GameManager.Instance.snd = 5;
		Game.Do("event particles all_sound");
		Assert.True(Game.Playing("greet6") && Game.Playing("task6") && Game.Get<ParticleSystem>("pr6").isPlaying);
		Game.Do("event particles all_sound");
		Assert.Equal(1, GameManager.Instance.snd);
		Assert.True(Game.Playing("greet1") && Game.Playing("task1") && Game.Get<ParticleSystem>("pr1").isPlaying);
	}

	[Fact]
	public void OnlyTheChosenHouseTakesAnItemAndAPlacedItemDraggedAgainDropsOntoTheGround()
	{
		Game.New("scene8", 1);
		Game.Do("wait 1.2");
		GameObject item = Game.Get("item*");
		GameManager.Instance.lv = 2;
		Game.Do("press " + Game.At(item), "move " + Game.At("home1"), "trigger item* home1");
		Assert.True(item.GetComponent<Rigidbody2D>().simulated && Game.Get<PolygonCollider2D>("home1").enabled);
		// A placed item dragged again lands on the ground at (1.25, -3).
		Game.Do("release", "press " + Game.At(item), "move 700 500", "release");
		Assert.Equal(1.25f, item.transform.position.x, 2);
		Assert.Equal(-3f, item.transform.position.y, 2);
		Game.Do("click tick", "wait 0.7", "click home");
		Assert.Equal("mainmenu", Game.Scene);
	}
}
