// A stand-in for the game, Unity, BepInEx and HookGen: just what Main calls.
namespace UnityEngine { public class MonoBehaviour { } }

namespace BepInEx
{
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
    /// <summary>
    /// Ignores its arguments; BepInEx keeps them as GUID, Name and Version.
    /// </summary>
    public class BepInPlugin : System.Attribute { public BepInPlugin(string guid, string name, string version) { } }
}

namespace MoreSlugcats { public class Expansion { } }

namespace On
{
    public static class Player
    {
        public delegate void orig_BiteEdibleObject(global::Player self, bool eu);
        public delegate void hook_BiteEdibleObject(orig_BiteEdibleObject orig, global::Player self, bool eu);
        public static hook_BiteEdibleObject BiteEdibleObject;
    }
}

public interface IPlayerEdible { int BitesLeft { get; } }
public class Fruit(int bites = 3) : IPlayerEdible { public int BitesLeft { get; set; } = bites; }
public record Grasp(object grabbed);
public record CreatureTemplate(CreatureTemplate.Type type) { public enum Type { Player, CyanLizard } }
public static class StaticWorld { public static CreatureTemplate GetCreatureTemplate(CreatureTemplate.Type type) => new(type); }

public record AbstractCreature(Room world, CreatureTemplate creatureTemplate, Player realizedCreature, (int, int) pos, int ID)
{
    public void RealizeInRoom() => world.creatures.Add(this);
}

// The world is one room.
public class Room
{
    public System.Collections.Generic.List<AbstractCreature> creatures = [];
    int lastID;
    public Room world => this;
    public Room game => this;
    public int GetNewID() => ++lastID;
}

public class Player
{
    public Room room;
    public Grasp[] grasps = new Grasp[2];
    public AbstractCreature abstractCreature;

    public Player(Room room, (int, int) pos) =>
        abstractCreature = new(this.room = room, StaticWorld.GetCreatureTemplate(CreatureTemplate.Type.Player), this, pos, room.GetNewID());

    /// <summary>
    /// With no hook, this null field throws here, unlike the game, where BiteEdibleObject then runs
    /// its own bite.
    /// </summary>
    public void BiteEdibleObject(bool eu) => On.Player.BiteEdibleObject(Bite, this, eu);

    // The game's own bite: the first food in hand loses a bite; its last leaves the hand.
    static void Bite(Player self, bool eu)
    {
        int i = System.Array.FindIndex(self.grasps, g => g?.grabbed is Fruit);
        if (i >= 0 && --((Fruit)self.grasps[i].grabbed).BitesLeft == 0) self.grasps[i] = null;
    }
}
