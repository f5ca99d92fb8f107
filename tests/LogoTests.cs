/*
 * Runs Logo11 and Logo21 through Scene.Build and the PlayerLoop clock with Play, then checks the
 * end state: light intensities, BlackFon's alpha, the logo's alpha, Logotype's z and
 * Application.loadedLevel. Some tests pass a callback that PlayerLoop calls after every 0.02 s
 * step, either to record when a stage first changes or to check an ordering at every step.
 * PlayerLoop.Run resets time, its waiting routines and loadedLevel when it starts, so each test
 * sees only its own run.
 */
using System;
using UnityEngine;
using Xunit;

// One class: the stand-in's clock is shared, so the runs must not overlap.
public class LogoTests {
	/// <summary>Builds the script's scene as the start does, ticks the fields named and runs it for at most 20 s.</summary>
	static dynamic Play(string script, Action<dynamic> afterStep, params string[] ticks) {
		MonoBehaviour logo = Scene.Build(script);
		foreach (string tick in ticks) {
			// Asserting here makes a misspelled field name fail the test instead of quietly
			// running the script unstyled.
			Assert.True(Scene.Tick(logo, tick));
		}
		PlayerLoop.Run(logo, 20, () => afterStep?.Invoke(logo));
		return logo;
	}
	
	[Fact]
	public void Logo11Style1LightsEveryLightAndLoadsFromBlack() {
		Logo11 logo = Play("Logo11", null, "This_Style_1");
		foreach (Light light in new[] { logo.Light_Red, logo.Light_Orange, logo.Light_Green, logo.Light_Blue, logo.Light_Blue2, logo.RalraRel }) {
			Assert.True(light.intensity >= 1);
		}
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(logo.BlackFon.color.a >= 1);
	}
	
	[Fact]
	public void Logo11Style2DimsEachLightAndEndsOnTheLogo() {
		Logo11 logo = Play("Logo11", null, "This_Style_2");
		foreach (Light light in new[] { logo.Light_Red, logo.Light_Orange, logo.Light_Green, logo.Light_Blue, logo.Light_Blue2 }) {
			Assert.True(light.intensity <= 0);
		}
		Assert.True(logo.RalraRel.intensity >= 1);
		Assert.Equal(1, Application.loadedLevel);
	}
	
	[Theory]
	[InlineData(1, false)]
	[InlineData(2, true)]
	[InlineData(3, true)]
	[InlineData(4, false)]
	[InlineData(5, false)]
	public void Logo21StylesShowTheLogoAndLeaveTheLights(int style, bool lit) {
		Logo21 logo = Play("Logo21", null, "This_Style_" + style);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(logo.RalraRel.color.a >= 1);
		// Without This_Right_Logo, Logotype is expected to stay at z 0; the right-logo test below
		// expects it past 0.
		Assert.Equal(0, logo.Logotype.transform.position.z);
		// Pairs each light with the least intensity a lit style must reach; unlit styles must
		// leave it at 0 or below.
		foreach ((Light light, float peak) in new[] { (logo.Light_Red, 1.6f), (logo.Light_Blue, 1.6f), (logo.Light_Green, 1.4f), (logo.Light_Orange, 1.6f) }) {
			Assert.True(lit ? light.intensity >= peak : light.intensity <= 0, $"style {style}: {light.intensity}");
		}
	}
	
	[Fact]
	public void Logo21RightLogoMovesDuringTheSceneChange() {
		Logo21 logo = Play("Logo21", null, "This_Style_2", "This_Right_Logo");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(logo.Logotype.transform.position.z > 0);
	}
	
	[Theory]
	[InlineData("Logo11")]
	[InlineData("Logo21")]
	public void WithNoStyleTheOverlayFadesOutAndNoLevelLoads(string script) {
		dynamic logo = Play(script, null);
		Assert.True(logo.BlackFon.color.a <= 0);
		// -1 is the value Run resets loadedLevel to, so this means nothing asked for a level
		// within the 20 s.
		Assert.Equal(-1, Application.loadedLevel);
	}
	
	[Fact]
	public void Logo11Style1RaisesOrangeOnlyAfterRedIsFull() {
		// Checked after every step, so a single step where Orange is up while Red is still under 1
		// fails the test.
		Play("Logo11", logo => Assert.True(logo.Light_Orange.intensity <= 0 || logo.Light_Red.intensity >= 1), "This_Style_1");
	}
	
	[Theory]
	[InlineData(4)]
	[InlineData(5)]
	public void Logo21Styles4And5RunThreeCyclesBeforeTheLogoStep(int style) {
		int cycles = 0, stage = 0, cyclesAtLogoStep = -1;
		Logo21 logo = Play("Logo21", s => {
			// Counts each step that enters Zapusk 2 from another stage; stages 1, 2, 2, 1, 2 count
			// 2 cycles.
			if (s.Zapusk == 2 && stage != 2) {
				cycles++;
			}
			if (s.FonStopped == -1 && cyclesAtLogoStep < 0) {
				cyclesAtLogoStep = cycles;
			}
			stage = s.Zapusk;
		}, "This_Style_" + style);
		Assert.Equal(3, cyclesAtLogoStep);
		Assert.Equal(0, logo.OnStyle4);
	}
	
	[Fact]
	public void Logo21Style5FadesTheLogoInFrom1sAndTheLightsFrom2s() {
		float logoFrom = -1, lightsFrom = -1;
		Play("Logo21", s => {
			if (logoFrom < 0 && s.RalraRel.color.a > 0) {
				logoFrom = PlayerLoop.time;
			}
			if (lightsFrom < 0 && s.Light_Red.intensity > 0) {
				lightsFrom = PlayerLoop.time;
			}
		}, "This_Style_5");
		// Times are read after a step, so the first change shows up at a step boundary; 0.05 s of
		// range allows for that.
		Assert.InRange(logoFrom, 1f, 1.05f);
		Assert.InRange(lightsFrom, 2f, 2.05f);
	}
	
	[Theory]
	[InlineData("Logo11", "This_Style_1")]
	[InlineData("Logo21", "This_Style_3")]
	public void SceneChangeFadesToBlackThenLoads2Point5sLater(string script, string style) {
		float started = -1;
		dynamic logo = Play(script, s => {
			if (started < 0 && s.FonStopped == -1) {
				started = PlayerLoop.time;
			}
		}, style);
		Assert.True(logo.BlackFon.color.a >= 1);
		Assert.Equal(1, Application.loadedLevel);
		// Run stops once a level is loaded, so time is that step's time; 0.01 s of slack is half a
		// step.
		Assert.InRange(PlayerLoop.time - started, 2.49f, 2.51f);
	}
}
