using System.Linq;
using UnityEngine;
using Xunit;

// Each test loads a scene of the start and plays frames through its input lines.
public class GameTests
{
	public GameTests() { Program.Scenes(); Application.quitting = false; }

	// Loads the scene and plays its first frame with no key, so that keys held before are let go.
	static void Load(string scene) { Engine.Load(scene); Program.Play("1"); }
	static void Press(string key) { Program.Play("1 " + key); Program.Play("1"); }
	static Transform Find(string name) => GameObject.Find(name).transform;

	[Fact]
	public void TitleOpensTheMenuAfterThreeSeconds()
	{
		Load("Portada");
		Program.Play("148");
		Assert.Equal("Portada", Engine.scene);
		Program.Play("1");
		Assert.Equal("Menu", Engine.scene);
	}

	[Fact]
	public void MenuMovesTheArrowWrapsAndOpensEachOption()
	{
		Load("Menu");
		var flecha = Find("Flecha");
		Assert.Equal(1, flecha.position.y);
		Press("up");
		Assert.Equal(-1, flecha.position.y);
		Press("down");
		Assert.Equal(1, flecha.position.y);
		Press("down");
		Assert.Equal(0, flecha.position.y);
		Press("return");
		Assert.Equal("Creditos", Engine.scene);
		Load("Menu");
		Press("return");
		Assert.Equal("Escena1", Engine.scene);
		Load("Menu");
		Press("up");
		Press("return");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void KeysRestartGoBackToTheMenuAndQuit()
	{
		Load("Perder");
		Press("r");
		Assert.Equal("Escena1", Engine.scene);
		Press("m");
		Assert.Equal("Menu", Engine.scene);
		Load("Ganado");
		Press("q");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void PlayerWalksNoFasterThanMaxSpeedAndFacesTheWay()
	{
		Load("Escena1");
		var player = Find("Player");
		Program.Play("30 right");
		Assert.True(player.position.x > 1);
		Assert.Equal(2, player.gameObject.GetComponent<Rigidbody2D>().velocity.x);
		Assert.Equal(1, player.localScale.x);
		Program.Play("1 left");
		Assert.Equal(-1, player.localScale.x);
	}

	[Fact]
	public void PaintingStandingOnTheBuildingFillsTheBarAndWins()
	{
		Load("Escena1");
		var barra = Find("PinturaBarra");
		Program.Play("50 right");
		Program.Play("2 left");
		Assert.Equal("rayo_vacio", Find("Rayo").gameObject.GetComponent<SpriteRenderer>().sprite.name);
		Program.Play("10 space");
		Assert.Equal(0.04f, barra.localScale.x, 4);
		Assert.Equal("rayo_1", Find("Rayo").gameObject.GetComponent<SpriteRenderer>().sprite.name);
		Program.Play("40 space");
		Program.Play("2 right space");
		Assert.Equal(0.198f, barra.localScale.x, 4);
		Program.Play("70 right");
		Program.Play("2 left");
		var antes = barra.localScale.x;
		Program.Play("1 space");
		Assert.Equal(antes - 0.001f, barra.localScale.x, 4);

		Load("Escena1");
		Program.Play("50 right");
		Program.Play("2 left");
		Program.Play("249 space");
		Assert.Equal("Escena1", Engine.scene);
		Program.Play("1 space");
		Assert.Equal("Ganado", Engine.scene);
	}

	[Fact]
	public void PoliceSeeingThePlayerLosesOneSecondLater()
	{
		Load("Escena1");
		// The first police's vision reaches the player standing at the start; seen for 1 s (50 frames), the player loses on frame 514.
		Program.Play("512");
		Assert.Equal("Escena1", Engine.scene);
		Program.Play("1");
		Assert.Equal("Perder", Engine.scene);

		// Walking right through the police takes under a second in view, so the player is not caught.
		Load("Escena1");
		Program.Play("440");
		Program.Play("60 right");
		Program.Play("100");
		Assert.Equal("Escena1", Engine.scene);

		// Seen, then hidden behind the tree within the second, neither.
		Load("Escena1");
		Program.Play("14 left");
		Program.Play("2 right");
		Program.Play("470");
		Program.Play("30 left");
		Program.Play("2 right");
		Program.Play("150");
		Assert.Equal("Escena1", Engine.scene);
	}

	[Fact]
	public void PoliceComeEveryGeneratorTimerWalkLeftAndGoAtFinPastThePlayerBehindTheTree()
	{
		Load("Escena1");
		var primera = GameObject.Find("Policia");
		Program.Play("45 left");
		Program.Play("2 right");
		Program.Play("351");
		Assert.Single(Engine.objects, o => o.name == "Policia");
		Program.Play("1");
		Assert.Equal(2, Engine.objects.Count(o => o.name == "Policia"));
		Assert.True(primera.transform.position.x < 5);
		Program.Play("300");
		Assert.Equal("Escena1", Engine.scene);
		Assert.DoesNotContain(primera, Engine.objects);
	}
}
