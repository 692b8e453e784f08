/*
 * Makes eating dangerous: when a player takes the last bite of a held edible, a cyan lizard is
 * spawned at the player's position before the normal bite runs. The hook is registered when the
 * plugin is enabled and checks the first hand, then the second.
 */
using UnityEngine;
using System.Security.Permissions;
using BepInEx;
using MoreSlugcats;

namespace Dangerous_Cuisine
{
    [BepInPlugin("valderia.dangerouscuisine", "Dangerous Cuisine", "1.0.0")]
    public class Main : BaseUnityPlugin
    {
        public void OnEnable()
        {
            // Once added, every call to Player.BiteEdibleObject goes through the hook below.
            On.Player.BiteEdibleObject += PlayerBiteEdibleObjectHook;
        }

        private void PlayerBiteEdibleObjectHook(On.Player.orig_BiteEdibleObject orig, Player self, bool eu)
        {
            var player = self.abstractCreature.realizedCreature;

            // Hand 0 takes priority. Hand 1 is checked only when hand 0 is not holding an
            // edible, so one bite spawns at most one lizard.
            if (player.grasps[0] is not null && player.grasps[0].grabbed is IPlayerEdible firstFood && firstFood.BitesLeft == 1)
            {
                // BitesLeft is read before orig runs, so a value of 1 means this bite finishes the
                // food.
                var lizard = new AbstractCreature(self.room.world, StaticWorld.GetCreatureTemplate(CreatureTemplate.Type.CyanLizard), null, self.abstractCreature.pos, self.room.game.GetNewID());
                // The abstract creature only appears in play once realized in the room.
                lizard.RealizeInRoom();
            }
            else if (player.grasps[1] is not null)
            {
                if (player.grasps[1].grabbed is IPlayerEdible food)
                {
                    if (food.BitesLeft == 1 &&
                        player.grasps[0]?.grabbed is not IPlayerEdible)
                    {
                        var lizard = new AbstractCreature(self.room.world, StaticWorld.GetCreatureTemplate(CreatureTemplate.Type.CyanLizard), null, self.abstractCreature.pos, self.room.game.GetNewID());
                        lizard.RealizeInRoom();
                    }
                }
            }

            // The original bite runs after any spawn, so the bite counts seen above are not yet
            // reduced.
            orig.Invoke(self, eu);
        }
    }
}
