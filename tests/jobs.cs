/*
 * Each test drives a new Host with a list of input lines, one Frame per line, and checks the
 * status strings it returns for movement, jumping, pickups, enemies, scene loads, the camera and
 * chests.
 */
using System;
using Xunit;

// One class, so the engine's static state is never shared by tests running at once.
public class jobs
{
	/// <summary>
	/// A new Host is built on every call, so each test starts from a freshly loaded Level1. Its
	/// Frame is applied to the lines in order, giving one status string per line.
	/// </summary>
	static string[] Play(params string[] lines)
	{
		return Array.ConvertAll(lines, new Host().Frame);
	}

	[Fact]
	public void run_faces_the_way_it_goes_and_idles_when_nothing_is_held()
	{
		// The expected 0.5 is the hero's speed of 5 times the stub's deltaTime of 0.1. The "left"
		// frame brings the hero back to 0.
		string[] s = Play("right", "left", "");
		Assert.Contains("hero 0.5,0 run right", s[0]);
		Assert.Contains("hero 0,0 run left", s[1]);
		Assert.Contains("hero 0,0 idle", s[2]);
	}

	[Fact]
	public void jump_gives_an_upward_impulse()
	{
		Assert.Contains("vy 7 ", Play("jump")[0]);
	}

	[Fact]
	public void pickups_are_counted_and_destroyed_and_an_unknown_tag_is_ignored()
	{
		// A new level holds 7 objects: the hero, three labels, the panel, the camera and the
		// platform. Each pickup adds one object, and the count returns to 7, so it was destroyed
		// and dropped. Only "bogus" stays, giving 8.
		string[] s = Play("riba", "hearth", "key", "bogus");
		Assert.EndsWith("lives 6 fish 1 keys 1 objects 7", s[2]);
		Assert.EndsWith("lives 6 fish 1 keys 1 objects 8", s[3]);
	}

	[Fact]
	public void each_enemy_takes_a_life_and_the_last_stops_the_game()
	{
		// Five enemy contacts bring the lives from 5 to 0. The "right" frame after GAME OVER
		// leaves the hero at 0,0.
		string[] s = Play("sprut", "ship", "sprut2", "sprut", "ship", "right");
		Assert.Contains("lives 2 fish", s[2]);
		Assert.DoesNotContain("GAME OVER", s[3]);
		Assert.Contains("lives 0 fish 0 keys 0 GAME OVER", s[4]);
		Assert.Contains("hero 0,0 run", s[5]);
	}

	[Fact]
	public void restart_reloads_the_level_with_time_running()
	{
		string[] s = Play("sprut", "sprut", "sprut", "sprut", "sprut", "restart", "right");
		// The whole status line is checked, so every field must match that of a new level.
		Assert.Equal("Level1 hero 0,0 idle right vy 0 camera 0,0,-10 lives 5 fish 0 keys 0 objects 7", s[5]);
		Assert.Contains("hero 0.5,0", s[6]);
	}

	[Fact]
	public void nextlevel_loads_level2_with_time_running()
	{
		string[] s = Play("sprut", "sprut", "sprut", "sprut", "sprut", "nextlevel", "right");
		Assert.StartsWith("Level2 hero 0,0 idle", s[5]);
		Assert.Contains("hero 0.5,0", s[6]);
	}

	[Fact]
	public void camera_follows_the_hero_and_keeps_its_depth()
	{
		Assert.Contains("camera 0.5,0,-10", Play("right")[0]);
	}

	[Fact]
	public void a_chest_gives_20_fish_only_with_a_key()
	{
		// The first chest, with no key held, gives no fish.
		string[] s = Play("sunduk", "key", "sunduk");
		Assert.Contains("fish 0 keys 0", s[0]);
		Assert.Contains("fish 20 keys 1", s[2]);
	}
}
