#:project ../src/Plugin.csproj
// The host's part: loads the plug-in and lets the player eat.
new Dangerous_Cuisine.Main().OnEnable();
var room = new Room();
var player = new Player(room, (4, 2)) { grasps = [new(new Fruit()), new(new Fruit())] };
for (int i = 0; i < 7; i++)
{
    player.BiteEdibleObject(false);
    Console.WriteLine(room.creatures.Count);
}
