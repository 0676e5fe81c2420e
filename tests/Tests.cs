/*
 * Checks Fade and Player under xUnit, which makes a new instance, and so fresh objects, for each
 * test. The fade tests set Time.time directly and send Update to sample alpha, and the player
 * tests reach the private life field by reflection.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// The Fade tests share the static clock: one class runs them one at a time.
public class FadeTests {
    private readonly GameObject screen = new GameObject();
    private readonly Fade fade;

    public FadeTests() {
        screen.AddComponent<SpriteRenderer>();
        fade = screen.AddComponent<Fade>();
        screen.SendMessage("Start");
    }

    /// <summary>
    /// Setting the clock before Update makes the returned alpha belong to that instant.
    /// </summary>
    private float AlphaAt(float time) {
        Time.time = time;
        screen.SendMessage("Update");
        return screen.GetComponent<SpriteRenderer>().color.a;
    }

    [Fact]
    public void FadeOutRaisesAlphaToOneAndHoldsIt() {
        // Setting the clock before FadeOut makes the fade start at 10; the expected values imply a
        // 5-unit span: 0 at 10, 0.5 at 12.5, and 1 from 15 on.
        Time.time = 10f;
        fade.FadeOut();
        Assert.Equal(0f, AlphaAt(10f));
        Assert.Equal(0.5f, AlphaAt(12.5f));
        Assert.Equal(1f, AlphaAt(15f));
        Assert.Equal(1f, AlphaAt(40f));
    }

    [Fact]
    public void FadeInLowersAlphaToZero() {
        Time.time = 3f;
        fade.FadeIn();
        Assert.Equal(1f, AlphaAt(3f));
        Assert.Equal(0f, AlphaAt(8f));
    }
}

public class PlayerTests {
    private readonly Player player;

    public PlayerTests() {
        GameObject playerObject = new GameObject();
        player = playerObject.AddComponent<Player>();
        Animator animator = playerObject.AddChild().AddComponent<Animator>();
        playerObject.SendMessage("Start");
        // This is asserted in the constructor, so every player test fails at once if Start does
        // not link the child Animator.
        Assert.Same(animator, player.anim);
    }

    private void AddTurn(string anim) { player.AddTurn(new Action { anim = anim }); }

    [Fact]
    public void TurnsAndEmptyTurnsEachTakeASlot() {
        AddTurn("Punch");
        player.AddEmptyTurn();
        Assert.True(player.AreTurnsFree());
        AddTurn("Kick");
        Assert.Equal(player.ActionCount, player.turns.Count);
        Assert.False(player.AreTurnsFree());
    }

    [Fact]
    public void PlaybackGivesTurnsInOrderThenNone() {
        AddTurn("Punch");
        AddTurn("Kick");
        Assert.Equal("Punch", player.GetNextAction().anim);
        Assert.Equal("Kick", player.GetNextAction().anim);
        Assert.False(player.PlayerHasRemainingTurns());
        // Reading past the end is expected to keep yielding an action with an empty anim that is
        // bound to this player, not null.
        player.GetNextAction();
        Action none = player.GetNextAction();
        Assert.Equal(string.Empty, none.anim);
        Assert.Same(player, none.player);
    }

    [Fact]
    public void TakeDamageLowersLifeAndResetStartsANewRound() {
        FieldInfo life = typeof(Player).GetField("life", BindingFlags.Instance | BindingFlags.NonPublic);
        AddTurn("Punch");
        player.GetNextAction();
        player.TakeDamage();
        Assert.Equal(2, life.GetValue(player));
        player.Reset();
        Assert.Empty(player.turns);
        Assert.Equal(3, life.GetValue(player));
        // Kick comes out first, so Reset also restarts playback from the first slot.
        AddTurn("Kick");
        Assert.Equal("Kick", player.GetNextAction().anim);
    }
}
