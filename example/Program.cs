// The engine's part for this game, in place of the scene files: it builds each scene with only the objects,
// tags and Inspector values that the scripts look up, loads "Portada", then plays frames from typed lines.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Returns the built object so a caller can hand it to another component's field, as the Menu,
	/// Pintura and generator builders do.
	/// </summary>
	static GameObject Obj(string name, float x, float y, string tag, params Component[] components) =>
		new GameObject(name, components) { tag = tag, transform = { position = new Vector3(x, y, 0) } };

	public static void Scenes()
	{
		Engine.scenes["Portada"] = () => Obj("Portada", 0, 0, null, new Portada());
		Engine.scenes["Menu"] = () =>
		{
			var lista = Obj("Lista", 0, 0, null);
			// Options are stacked one unit apart from y = 1 down to y = -1, and are added to the
			// list's children in that top-to-bottom order.
			foreach (var (option, y) in new[] { ("Jugar", 1f), ("Creditos", 0f), ("Exit", -1f) })
				lista.transform.children.Add(Obj(option, 0, y, null).transform);
			Obj("Menu", 0, 0, null, new Menu { flecha = Obj("Flecha", -2, 0, null), lista = lista });
		};
		Engine.scenes["Escena1"] = () =>
		{
			Obj("Player", 0, 0, null, new Rigidbody2D(), new Animator(), new Collider2D(), new Player_Controller { speed = 50, maxSpeed = 2 });
			var barra = new Image();
			// The same Image instance is both a component of the bar and Pintura's pintura field,
			// so Pintura works on its own object's image.
			Obj("PinturaBarra", -4, 4, null, barra, new Pintura { pintura = barra });
			Obj("Rayo", -5, 4, null, new SpriteRenderer());
			Obj("Edificio", 3, 0, "Edificio", new Collider2D { size = new Vector2(2, 2) });
			Obj("Arbol", -3, 0, "Arbol", new Collider2D { size = new Vector2(2, 2) });
			Obj("Fin", -6, 0, "Fin", new Collider2D());
			var policia = Obj("Policia", 0, 0, "Vision", new Rigidbody2D(), new Collider2D { size = new Vector2(2, 1) }, new PoliciaController());
			// After this removal the police object stays reachable only through the generator's
			// policePrefab field.
			Engine.objects.Remove(policia); // a prefab, not in the scene
			Obj("Generador", 20, 0, null, new EnemyGeneratorController { policePrefab = policia, generatorTimer = 8 });
			Obj("Teclas", 0, 0, null, new Eventos(), new volverMenu());
		};
		// The chained assignment gives both end scenes the same builder.
		Engine.scenes["Ganado"] = Engine.scenes["Perder"] = () => Obj("Teclas", 0, 0, null, new Eventos(), new volverMenu());
		Engine.scenes["Creditos"] = () => Obj("Teclas", 0, 0, null, new volverMenu());
	}

	// "N keys...": holds those keys for N frames.
	public static void Play(string line)
	{
		// RemoveEmptyEntries drops empty words left by repeated spaces; for "3 right space",
		// words[0] is the frame count 3 and the remaining words are the keys held.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// The count is parsed again on each pass, and the loop stops early once the game has quit.
		for (int i = 0; i < int.Parse(words[0]) && !Application.quitting; i++) Engine.Frame(words.Skip(1).ToArray());
	}

	static void Main()
	{
		Scenes();
		Engine.Load("Portada");
		string line;
		// Reading stops at the end of input or as soon as the game has quit.
		while (!Application.quitting && (line = Console.ReadLine()) != null)
		{
			Play(line);
			Console.WriteLine(Engine.scene);
			foreach (var o in Engine.objects)
			{
				Vector3 p = o.transform.position, s = o.transform.localScale;
				Console.WriteLine($"  {o.name} ({p.x:0.##}, {p.y:0.##}) scale ({s.x:0.###}, {s.y:0.###}) {o.GetComponent<SpriteRenderer>()?.sprite?.name}");
			}
		}
		// The message is printed only when the game quit, not when input simply ran out.
		if (Application.quitting) Console.WriteLine("The game quit.");
	}
}
