using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of the game, from the scene where it starts.
public class Jobs
{
	[Fact]
	public void MenuTitleDropsInThenPlayOpensTheHouseChoice()
	{
		Game.New();
		Game.Do("click play");
		Assert.Equal("mainmenu", Game.Scene);
		Game.Do("wait 1.1");
		Assert.Equal(0.68f, Game.Get("txt").transform.position.y, 2);
		Assert.True(Game.Enabled("play") && Game.Enabled("rate"));
		Game.Do("click play");
		Assert.Equal("scene1", Game.Scene);
	}

	[Fact]
	public void RateAnswersInOneLineAndMoreGamesOpensTheDeveloperPage()
	{
		Game.New();
		Game.Do("wait 1.1", "click rate", "click moreGame");
		Assert.Contains("TsAdsManager: rate us - no store here, nothing rated", Game.Logged);
		Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/developer?id=Example+App+Maker", Game.Logged);
	}

	[Fact]
	public void EscapeBringsTheExitDialogNoPutsItAwayYesQuits()
	{
		Game.New();
		Game.Do("wait 1.1", "key escape", "wait 1.6");
		Assert.Equal(0f, Game.Get("dialoge").transform.position.x, 2);
		Assert.False(Game.Enabled("play") || Game.Enabled("rate") || Game.Enabled("moreGame"));
		Game.Do("click play");
		Assert.Equal("mainmenu", Game.Scene);
		Game.Do("click no", "wait 1.6");
		Assert.Equal(10.6f, Game.Get("dialoge").transform.position.x, 2);
		Assert.True(Game.Enabled("play") && Game.Enabled("rate") && Game.Enabled("moreGame"));
		Game.Do("key escape", "wait 1.6", "click yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MusicStaysAcrossScenesAndTheSecondOneDestroysItself()
	{
		Game.New();
		GameObject music = Game.Get("bgsound");
		Game.Do("wait 1.1", "click play");
		Assert.Same(music, Game.Get("bgsound"));
		Game.Do("key escape", "wait 0.1");
		Assert.Equal("mainmenu", Game.Scene);
		Assert.Single(Engine.Objects, o => o.name == "bgsound");
		Assert.Same(music, Game.Get("bgsound"));
		Assert.True(Game.Playing("bgsound"));
	}

	[Fact]
	public void MenuEffectsPulseWobbleBlinkAndScroll()
	{
		Game.New();
		List<float> alpha = new List<float>(), arrow = new List<float>(), wobble = new List<float>();
		for (int i = 0; i < 200; i++)
		{
			Game.Do("wait 0.02");
			alpha.Add(Game.Get<tk2dSprite>("star").color.a);
			arrow.Add(Game.Get("arrow").transform.localScale.x);
			float z = Game.Get("moreGame").transform.rotation.eulerAngles.z;
			wobble.Add(z > 180 ? z - 360 : z);
		}
		Assert.Contains(0f, alpha);
		Assert.Contains(1f, alpha);
		Assert.Equal(0.98f, arrow.Min(), 3);
		Assert.True(arrow.Max() > 0.995f);
		Assert.Equal(-5f, wobble.Min(), 1);
		Assert.Equal(5f, wobble.Max(), 1);
		Assert.Equal(Mathf.Repeat(Time.time * 0.1f, 1), Game.Get<Renderer>("bg").sharedMaterial.GetTextureOffset("_MainTex").x, 2);
		foreach (string particles in new[] { "collision", "partical1" })
		{
			Assert.True(Game.Get<ParticleSystem>(particles).isPlaying);
			Assert.Equal(50, Game.Get<Renderer>(particles).sortingOrder);
		}
	}

	[Fact]
	public void HouseChoiceSetsTheHouseFillsTheBarAndOpensTheMachineChoice()
	{
		Game.New("scene1");
		Game.Do("click t2", "wait 1");
		Assert.Equal(2, GameManager.Instance.lv);
		Assert.False(Game.Enabled("t1") || Game.Enabled("t2") || Game.Enabled("t3"));
		Assert.True(Game.Get("bad").activeSelf);
		Assert.InRange(Game.Get<tk2dClippedSprite>("fill").ClipRect.width, 0.25f, 0.35f);
		Game.Do("wait 2.5");
		Assert.Equal("scene2", Game.Scene);
	}

	[Fact]
	public void MachineChoicePlacesThreeMachinesAndAPickShowsTheAdAndOpensItsScene()
	{
		Game.New("scene2");
		List<int> placed = Game.Get<scene2>("scene2").usedValues;
		Assert.Equal(3, placed.Distinct().Count());
		Assert.All(placed, m => Assert.InRange(m, 1, 5));
		Assert.Equal(0.4f, Game.Get("machine" + placed[0]).transform.localPosition.y, 3);
		Game.Do("click machine" + placed[1], "wait 1");
		Assert.All(Enumerable.Range(1, 5), m => Assert.False(Game.Enabled("machine" + m)));
		Assert.True(Game.Get("bad").activeSelf);
		Game.Do("wait 2.5");
		Assert.Contains("TsAdsManager: interstitial - no ad service here, no ad shown", Game.Logged);
		Assert.Equal(new[] { "", "scene7", "scene3", "scene5", "scene4", "scene6" }[placed[1]], Game.Scene);
	}

	[Fact]
	public void FerrisWheelTurnsWhileDraggedDropsSnowAndSnowInTheDumperShowsInTheTruck()
	{
		Game.New("scene3");
		Game.Do("press 300 500", "move 340 420");
		HingeJoint2D wheel = Game.Get<HingeJoint2D>("jhola");
		Assert.Equal(110, wheel.motor.motorSpeed);
		Assert.True(Game.Playing("feriWheelSound"));
		Game.Do("release", "wait 1.1");
		Assert.Equal(0, wheel.motor.motorSpeed);
		Assert.False(Game.Playing("feriWheelSound"));
		Game.Do("wait 1");
		Assert.Equal(2, Game.Count("snow(Clone)"));
		Game.Do("trigger snow(Clone) dumper");
		Assert.Equal(1, GameManager.Instance.count);
		Assert.True(scene3.instance.SnowInTruck[1].activeSelf);
		Assert.Equal(1, Game.Count("snow(Clone)"));
	}

	[Fact]
	public void LifterFollowsTheDragItsHandlePicksSnowAndTipsItIntoTheTruck()
	{
		Game.New("scene4");
		Game.Do("press " + Game.At("jhola"), "move 300 300", "wait 1");
		Assert.True(Game.Playing("lifter_sound"));
		Game.Do("release");
		Assert.InRange(Game.Get("jhola").transform.position.x, -28.9f, -28.1f);
		Assert.False(Game.Playing("lifter_sound"));
		Game.Do("collide handlef snow1");
		Assert.Equal("pully", Game.Get<Animator>("handle").state);
		Assert.True(Game.Get("load").activeSelf);
		Assert.False(Game.Get("snow1").activeSelf);
		Game.Do("trigger handle top", "event handle throughSnow");
		Assert.Equal("pulyagainst", Game.Get<Animator>("handle").state);
		Assert.False(Game.Get("load").activeSelf);
		Assert.True(Game.Get<ParticleSystem>("snowp").isPlaying);
		Game.Do("particle snowp jeep");
		Assert.True(scene4.instance.SnowInTruck[1].activeSelf);
	}

	[Fact]
	public void CraneDrivesWithTheMouseMakesTheMountainAndBringsThePileBack()
	{
		Game.New("scene5");
		GameObject[] mountain = Engine.Objects.Where(o => o.name == "snow(Clone)" && o.activeSelf).ToArray();
		Assert.Equal(50, mountain.Length);
		Assert.All(mountain, o => Assert.Equal(0, o.GetComponent<Rigidbody2D>().mass));
		Game.Do("press 1000 300", "wait 0.1");
		cranemovement crane = Game.Get<cranemovement>("jhola");
		Assert.Equal("blade1", Game.Get<Animator>("blade").state);
		Assert.Equal(-300, crane.F_wheel.motor.motorSpeed);
		Assert.True(Game.Playing("crane_sound"));
		Game.Do("trigger snow3 dumper");
		Assert.False(Game.Get("snow3").activeSelf);
		Assert.True(scene5.instance.SnowInTruck[1].activeSelf);
		Game.Do("move 100 300");
		Assert.Equal("blade2", Game.Get<Animator>("blade").state);
		Assert.Equal(300, crane.F_wheel.motor.motorSpeed);
		Assert.True(Game.Get("snow3").activeSelf);
		Assert.Equal(Game.Get("snowing").transform.position, Game.Get("snow3").transform.position);
	}

	[Fact]
	public void GrinderGrindsTheDraggedItemIntoTenSnowPiecesAndTheNextItemComes()
	{
		Game.New("scene6");
		Game.Do("wait 1.2");
		GameObject item = Game.Get("item*");
		Assert.NotNull(item.GetComponent<drag6>());
		Game.Do("press " + Game.At(item), "move 392 240");
		Assert.False(item.GetComponent<HingeJoint2D>().enabled);
		Assert.True(item.transform.position.y < -1);
		Game.Do("trigger item* grinder", "wait 0.6");
		Assert.True(Game.Get<Animator>("machine").enabled);
		Assert.True(Game.Playing("grinder_sound"));
		Game.Do("wait 2");
		Assert.Equal(10, Game.Count("snow(Clone)"));
		Game.Do("trigger snow(Clone) dumper");
		Assert.True(scene6.instance.SnowInTruck[1].activeSelf);
		Game.Do("wait 3", "release", "wait 1.2");
		Assert.True(item == null);
		Assert.NotNull(Game.Get("item*").GetComponent<drag6>());
	}

	[Fact]
	public void ClawFollowsTheDragPicksSnowDropsItOverTheTruckAndTheBirdSings()
	{
		Game.New("scene7");
		Game.Do("press 600 300", "move 500 200", "wait 1", "release");
		Assert.True(Game.Get("jhola").transform.position.x < -25.5f);
		Assert.InRange(Game.Get("claw_base").transform.position.x, -26.365f, -25.01f);
		Game.Do("trigger cliper-1 snow1");
		Assert.False(Game.Get("snow1").activeSelf);
		Assert.Equal("clawinghavingobject", Game.Get<Animator>("claw_anim").state);
		Assert.True(Game.Playing("picker_sound"));
		Game.Do("trigger Claw top");
		Assert.Equal("clawing", Game.Get<Animator>("claw_anim").state);
		Assert.True(Game.Playing("dump_sound") && Game.Get<ParticleSystem>("snowp").isPlaying);
		Game.Do("particle snowp jeep");
		Assert.True(scene7.instance.SnowInTruck[1].activeSelf);
		Game.Do("trigger jeep point4");
		Assert.Equal("bird", Game.Get<Animator>("bird").state);
		Assert.True(Game.Playing("birdsound"));
	}

	[Fact]
	public void TruckDrivesToTheHouseTipsTheSnowAndTheHouseGrowsByAThird()
	{
		Game.New("scene3");
		Game.Do("wait 0.6", "trigger snow(Clone) dumper", "click go", "press 1000 400", "wait 0.1");
		carmovement car = Game.Get<carmovement>("jeep");
		Assert.True(car.enabled && Game.Get<Animator>("carton").enabled);
		Assert.Equal(RigidbodyType2D.Dynamic, Game.Get<Rigidbody2D>("jeep").bodyType);
		Assert.Equal(-600, car.B_wheel.motor.motorSpeed);
		Assert.Equal("face2", Game.Get<SpriteRenderer>("face").sprite.name);
		Assert.True(Game.Playing("truck_sound"));
		Game.Do("move 100 400");
		Assert.Equal(400, car.B_wheel.motor.motorSpeed);
		Assert.Equal("face3", Game.Get<SpriteRenderer>("face").sprite.name);
		Assert.True(Game.Playing("reverse_sound"));
		Game.Do("release");
		Assert.Equal(0, car.F_wheel.motor.motorSpeed);
		Game.Do("collide jeep point3", "wait 2.6");
		Assert.False(car.enabled || Game.Get<CamerFollow>("Main Camera").enabled);
		Assert.Equal(28f, Game.Get("dumpers").transform.rotation.eulerAngles.z, 2);
		Assert.True(Game.Playing("greet1") && Game.Playing("task1") && Game.Get<ParticleSystem>("housep").isPlaying);
		Game.Do("wait 3.5");
		Assert.InRange(Game.Get<tk2dClippedSprite>("house1").ClipRect.height, 0.33f, 0.34f);
		Assert.True(Game.Enabled("next"));
		Game.Do("click next", "wait 0.02");
		Assert.Equal("scene2", Game.Scene);
	}

	[Fact]
	public void DecoratingHangsItemsTakesThemOnTheHouseAndTheTickEndsIt()
	{
		Game.New("scene8", 2);
		Assert.True(Game.Get("house2").activeSelf);
		Assert.False(Game.Get("house1").activeSelf || Game.Get("house3").activeSelf);
		Game.Do("wait 1.2");
		GameObject item = Game.Get("item*");
		Assert.NotNull(item.GetComponent<drag8>());
		Assert.Equal(Game.Get("chain2").transform.position.y - 2.37f, item.transform.position.y, 2);
		Game.Do("press " + Game.At(item), "move " + Game.At("home2"), "trigger item* home2");
		Assert.Equal(2, item.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.False(item.GetComponent<Rigidbody2D>().simulated || Game.Get<PolygonCollider2D>("home2").enabled);
		Game.Do("release", "wait 1.6");
		Assert.Equal("Untagged", item.tag);
		Assert.Null(item.GetComponent<Rigidbody2D>());
		Assert.Equal(Game.Get("home2").transform.position, item.transform.position);
		Assert.True(Game.Playing("greet1"));
		Assert.NotSame(item, Game.Get("item*"));
		Game.Do("click tick", "wait 0.7");
		Assert.Contains("TsAdsManager: Chartboost - no ad service here, no ad shown", Game.Logged);
		Assert.True(Game.Enabled("replay") && Game.Enabled("home") && Game.Enabled("rate_us"));
		Game.Do("click rate_us", "click replay");
		Assert.Contains("TsAdsManager: rate us", Game.Logged);
		Assert.Equal("scene1", Game.Scene);
	}
}
