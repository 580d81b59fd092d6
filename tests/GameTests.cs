/*
 * Each test rebuilds the example scene and plays frames through Scene.Frame with chosen time
 * steps, steering and fire. It then compares Program.Show's text, or a UFO's position, with what
 * is expected. The constructor sets the spawner's Frequency to (1000, 1000); the last test lowers
 * it again. Other tests put UFOs or enemy shots into the scene themselves through the local Place.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    static UFOSpawner spawner => Object.FindObjectOfType<UFOSpawner>();

    /// <summary>
    /// xUnit makes a new instance for each test, so the scene is rebuilt before every one.
    /// </summary>
    public GameTests()
    {
        Program.Build();
        spawner.Frequency = new Vector2(1000, 1000);
    }

    /// <summary>
    /// Any name but "UFO" places the UFO prefab's shot, Projectile2.
    /// </summary>
    static GameObject Place(string name, float y) => Program.Place(name == "UFO" ? spawner.UFO : spawner.UFO.GetComponent<UFO>().Projectile, y);

    [Theory]
    [InlineData(0.5f, 1, "Player (0.5, -4)")]
    [InlineData(100, 1, "Player (7.8, -4)")]
    [InlineData(100, -1, "Player (-7.8, -4)")]
    public void SteeringMovesTheShipAtHorSpeedUpToTheEdges(float time, float axis, string shown)
    {
        Scene.Frame(time, axis);
        Assert.Equal(shown, Program.Show());
    }

    [Fact]
    public void EachPressFiresOneShotFromTheGunThatRises()
    {
        Scene.Frame(0.5f, 1, true);
        Scene.Frame(0.5f, 0, true);
        Scene.Frame(0.1f);
        // Frame 2 holds fire without a new press, and frame 3 releases it, so this press fires
        // again. That gives two shots, the newest at the gun height, -4 + 0.6 = -3.4.
        Scene.Frame(0.1f, 0, true);
        Assert.Equal("Player (0.5, -4)  Projectile1 (0.5, -2.7)  Projectile1 (0.5, -3.4)", Program.Show());
    }

    /// <summary>
    /// A UFO at -3.2 overlaps the player at once: they are 0.8 apart, less than half their heights,
    /// (1 + 1) / 2. A shot fired in the first frame meets whatever was placed at -2.5.
    /// </summary>
    [Theory]
    [InlineData("Projectile2", -3.2f, false, "Explosion (0, -4)")]
    [InlineData("UFO", -3.2f, false, "Explosion (0, -4)  Explosion (0, -3.2)")]
    [InlineData("UFO", -2.5f, true, "Player (0, -4)  Explosion (0, -2.5)")]
    [InlineData("Projectile2", -2.5f, true, "Player (0, -4)")]
    [InlineData("Projectile2", -5.1f, false, "Player (0, -4)")]
    public void HitsLeaveExplosionsShotsCancelAndDeadZonesClear(string what, float y, bool fire, string left)
    {
        Place(what, y);
        Scene.Frame(0.1f, 0, fire);
        Scene.Frame(0.5f);
        Assert.Equal(left, Program.Show());
    }

    [Fact]
    public void AUfoStepsEachUpdateFrequencyAndStaysOnScreen()
    {
        var ufo = Place("UFO", 3);
        ufo.GetComponent<UFO>().HorStep = 100;
        for (int i = 0; i < 20; i++)
        {
            var before = ufo.transform.position;
            Scene.Frame(0.6f);
            // With 0.6 s frames, the UFO must stay put on every even-numbered frame; only odd ones
            // may move it.
            Assert.True(i % 2 == 1 || before == ufo.transform.position);
            Assert.Matches(@"UFO \((0|-?7\.8), -?\d(\.5)?\)", Program.Show());
        }
    }

    [Fact]
    public void AUfoFiresFromItsGunWithinShootingFrequency()
    {
        Place("UFO", 2).GetComponent<UFO>().ShootingFrequency = new Vector2(0.5f, 0.6f);
        Scene.Frame(0.4f);
        Scene.Frame(0.25f);
        Scene.Frame(0.3f);
        // The UFO's gun sits 0.6 below it, so a shot leaves from 2 - 0.6 = 1.4 and is shown at 1.1
        // after the last frame.
        Assert.Equal("Player (0, -4)  UFO (0, 2)  Projectile2 (0, 1.1)", Program.Show());
    }

    [Fact]
    public void UfosAppearAtTheSpawnerOneWithinEachFrequency()
    {
        spawner.Frequency = new Vector2(0.5f, 0.6f);
        for (int i = 0; i < 2; i++)
        {
            Scene.Frame(0.4f);
            Scene.Frame(0.25f);
        }
        Assert.Equal("Player (0, -4)  UFO (0, 4)  UFO (0, 4)", Program.Show());
    }
}
