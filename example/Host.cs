// The host: plays the engine's part for src/ (builds a level, runs frames, delivers input and contacts, loads scenes).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
	List<GameObject> objects;
	player hero;
	maincamera cam;

	/// <summary>
	/// LoadScene reads both SceneManager.scenes and SceneManager.build, so both are set before it.
	/// Loading index 0 runs Build, which creates the hero and camera that Frame needs.
	/// </summary>
	public Host()
	{
		// Time.timeScale is static and outlives earlier Host instances. Resetting it to 1 keeps
		// deltaTime at 0.1 per frame.
		Time.timeScale = 1;
		SceneManager.scenes = new[] { "Level1", "Level2" };
		SceneManager.build = Build;
		SceneManager.LoadScene(0);
	}

	/// <summary>
	/// Every object goes into objects, so Frame sends it Update and counts it in the status.
	/// </summary>
	GameObject Add(string tag)
	{
		GameObject o = new GameObject(tag);
		objects.Add(o);
		return o;
	}

	Text Label(string text)
	{
		Text t = Add("").AddComponent<Text>();
		t.text = text;
		return t;
	}

	/// <summary>
	/// A new list replaces the old scene's objects, so they are no longer updated or counted.
	/// </summary>
	void Build(Scene scene)
	{
		objects = new List<GameObject>();
		hero = Add("Player").AddComponent<player>();
		hero.gameObject.AddComponent<Rigidbody2D>();
		hero.gameObject.AddComponent<SpriteRenderer>();
		hero.gameObject.AddComponent<Animator>();
		hero.speed = 5;
		hero.jumpForce = 7;
		hero.livesText = Label("5");
		hero.ribatext = Label("0");
		hero.keytext = Label("0");
		hero.gameOverPanel = Add("").AddComponent<RectTransform>();
		hero.gameOverPanel.gameObject.SetActive(false);
		cam = Add("MainCamera").AddComponent<maincamera>();
		cam.player = hero;
		cam.transform.position = new Vector3(0, 0, -10);
		Add("").AddComponent<platform>();
		// Start is sent only after every object of the scene exists, in the order they were added.
		foreach (GameObject o in objects)
			o.SendMessage("Start", null);
	}

	// One frame: the line's input, Update on each object, then the destroyed are dropped.
	public string Frame(string line)
	{
		// Input lasts one frame. Without clearing, a button would stay held on the following
		// lines.
		Input.held.Clear();
		if (line == "left" || line == "right")
			Input.held["Horizontal"] = line == "left" ? -1 : 1;
		else if (line == "jump")
			Input.held["Jump"] = 1;
		else if (line == "restart")
			hero.Restart();
		else if (line == "nextlevel")
			hero.nextlevel();
		else if (line == "sprut" || line == "ship" || line == "sprut2")
			hero.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Add(line) });
		else if (line != "")
			hero.gameObject.SendMessage("OnTriggerEnter2D", Add(line).AddComponent<Collider2D>());
		// Input is set before Update runs, so this frame's Update already sees it.
		foreach (GameObject o in objects)
			o.SendMessage("Update", null);
		// Objects destroyed during Update are removed after the loop, not inside it.
		objects.RemoveAll(o => o.destroyed);
		Vector3 p = hero.transform.position, c = cam.transform.position;
		// The tests match their expectations against this line's layout.
		return $"{SceneManager.GetActiveScene().name} hero {p.x:0.##},{p.y:0.##} {hero.GetComponent<Animator>().state} {(hero.GetComponent<SpriteRenderer>().flipX ? "left" : "right")} vy {hero.GetComponent<Rigidbody2D>().velocity.y:0.##} camera {c.x:0.##},{c.y:0.##},{c.z:0.##} lives {hero.livesText.text} fish {hero.ribatext.text} keys {hero.keytext.text}{(hero.gameOverPanel.gameObject.activeSelf ? " GAME OVER" : "")} objects {objects.Count}";
	}

	public static void Main()
	{
		Host host = new Host();
		string line;
		// Each line of standard input is trimmed and becomes one frame, until the input ends.
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(host.Frame(line.Trim()));
	}
}
