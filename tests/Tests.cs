/*
 * After Main's OnEnable runs once, each case takes one bite and expects one bite gone in total,
 * plus one CyanLizard at the player's position just when a fruit's last bite goes.
 */
#:project ../src/Plugin.csproj
#:package xunit.v3@3.2.2
using Xunit;

public class BiteTests
{
    static BiteTests() => new Dangerous_Cuisine.Main().OnEnable();

    [Theory]
    [InlineData(1, 1, 1)]
    [InlineData(2, 1, 0)]
    [InlineData(0, 1, 1)]
    [InlineData(0, 2, 0)]
    public void LastBiteSpawnsOneCyanLizard(int hand0, int hand1, int lizards)
    {
        var player = new Player(new(), (4, 2));
        Fruit[] food = [new(hand0), new(hand1)];
        // Zero leaves the first hand empty, so (0, 1) bites the second fruit to zero and expects
        // one lizard.
        player.grasps = [hand0 > 0 ? new(food[0]) : null, new(food[1])];

        player.BiteEdibleObject(false);

        Assert.Equal(Enumerable.Repeat((CreatureTemplate.Type.CyanLizard, (4, 2)), lizards), player.room.creatures.Select(c => (c.creatureTemplate.type, c.pos)));
        Assert.Equal(hand0 + hand1 - 1, food[0].BitesLeft + food[1].BitesLeft);
    }
}
