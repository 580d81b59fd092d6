// The example does the engine's part: it builds the scene and plays a 0.1 s frame per input line.
using System.Linq;
using UnityEngine;

public static class Program
{
    static void Main()
    {
        Build();
        for (string line; (line = System.Console.ReadLine()) != null;)
        {
            var words = line.Split(' ');
            // The first word sets the steering axis: "1" gives 1, "-1" gives -1, anything else 0.
            // The word "fire" anywhere in the line holds Fire1, so "1 fire" steers right and
            // fires, and an empty line plays an idle frame.
            Scene.Frame(0.1f, words[0] == "1" ? 1 : words[0] == "-1" ? -1 : 0, words.Contains("fire"));
            System.Console.WriteLine(Show());
        }
    }

    /// <summary>
    /// Lists objects in scene order, by name, leaving out the camera, the spawner and the dead
    /// zones. Positions show at most two decimals, e.g. Player (0.5, -4).
    /// </summary>
    public static string Show() => string.Join("  ", Scene.objects.Where(o => !new[] { "Camera", "UFOSpawner", "DeadZone" }.Contains(o.name))
        .Select(o => $"{o.name} ({o.transform.position.x:0.##}, {o.transform.position.y:0.##})"));

    /// <summary>
    /// Objects made with new GameObject are not in Scene.objects, so they never run and serve only
    /// as prefabs. Only the copies that Place makes join the scene.
    /// </summary>
    public static void Build()
    {
        Scene.Clear();
        var explosion = new GameObject("Explosion");
        Place(new GameObject("Camera").AddComponent<Camera>().gameObject, 0);

        var player = Body<Player>("Player", 1, 1);
        player.gun = Gun(player, 0.6f);
        player.Projectile = Body<Projectile>("Projectile1", 0.2f, 0.5f).gameObject;
        player.explosion = explosion;
        Place(player.gameObject, -4);

        var ufo = Body<UFO>("UFO", 1, 1);
        ufo.gun = Gun(ufo, -0.6f);
        var shot = Body<Projectile>("Projectile2", 0.2f, 0.5f);
        shot.direction = Projectile.Direction.DOWN;
        ufo.Projectile = shot.gameObject;
        ufo.explosion = explosion;
        var spawner = new GameObject("UFOSpawner");
        spawner.AddComponent<UFOSpawner>().UFO = ufo.gameObject;
        Place(spawner, 4);

        // One dead-zone prefab, 20 wide, is placed twice: as a strip above the play field and as a
        // strip below it.
        var deadZone = Body<DeadZone>("DeadZone", 20, 1).gameObject;
        Place(deadZone, 6);
        Place(deadZone, -6);
    }

    static T Body<T>(string tag, float width, float height) where T : Component, new()
    {
        var body = new GameObject(tag) { tag = tag };
        body.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return body.AddComponent<T>();
    }

    static Transform Gun(Component owner, float y) => new() { parent = owner.transform, localPosition = new Vector3(0, y, 0) };

    public static GameObject Place(GameObject prefab, float y) => Object.Instantiate(prefab, new Vector3(0, y, 0), new Quaternion());
}
