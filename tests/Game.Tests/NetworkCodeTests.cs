using UnityEngine;
using UnityEngine.Networking;
using Xunit;

/// <summary>
/// How an online match sends an army: Unity.GeneratedNetworkCode writes a Unit array through
/// NetworkWriter and reads it back through NetworkReader.
/// </summary>
public class NetworkCodeTests
{
    static Unit[] RoundTrip(Unit[] units)
    {
        NetworkWriter writer = new NetworkWriter();
        Unity.GeneratedNetworkCode._WriteArrayUnit_None(writer, units);
        NetworkReader reader = new NetworkReader(writer.ToArray());
        return Unity.GeneratedNetworkCode._ReadArrayUnit_None(reader);
    }

    [Fact]
    public void UnitArrayReadsBackFieldForField()
    {
        EngineHost.Reset();
        // Levels cover each length of the packed uint, a negative level the cast back to int;
        // names an empty and a non-ASCII string.
        int[] levels = { 0, 240, 241, 2287, 2288, 67823, 67824, 16777215, 16777216, -1 };
        Unit[] sent = new Unit[levels.Length];
        for (int i = 0; i < sent.Length; i++)
        {
            sent[i] = new Unit
            {
                name = i == 0 ? string.Empty : "Jörg Ünal 戦士 " + i,
                type = i % 2 == 0 ? "swordsman" : "archer",
                level = levels[i],
                health = 100.5f + i,
                speed = -0.25f * i,
                modifiedSpeed = 3.75e-3f * i,
                damage = float.MaxValue / (i + 1),
                range = 1e-20f * i
            };
        }

        Unit[] received = RoundTrip(sent);

        Assert.Equal(sent.Length, received.Length);
        for (int i = 0; i < sent.Length; i++)
        {
            Assert.Equal(sent[i].name, received[i].name);
            Assert.Equal(sent[i].type, received[i].type);
            Assert.Equal(sent[i].level, received[i].level);
            Assert.Equal(sent[i].health, received[i].health);
            Assert.Equal(sent[i].speed, received[i].speed);
            Assert.Equal(sent[i].modifiedSpeed, received[i].modifiedSpeed);
            Assert.Equal(sent[i].damage, received[i].damage);
            Assert.Equal(sent[i].range, received[i].range);
        }
    }

    [Fact]
    public void NullArrayReadsBackEmpty()
    {
        EngineHost.Reset();
        Unit[] received = RoundTrip(null);
        Assert.NotNull(received);
        Assert.Empty(received);
    }
}
