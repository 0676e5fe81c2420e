/*
 * Drives the scripts without an engine: a screen fades out then in, logging alpha per frame;
 * command-line words then become a player's turns, spare slots get empty turns, and all play back.
 */
using UnityEngine;

// Plays the engine's part: game objects, Start, then Update once a second.
GameObject screen = new GameObject();
screen.AddComponent<SpriteRenderer>();
Fade fade = screen.AddComponent<Fade>();
screen.SendMessage("Start");
fade.FadeOut();
PlayFrames();
fade.FadeIn();
PlayFrames();

GameObject playerObject = new GameObject();
Player player = playerObject.AddComponent<Player>();
player.Name = "Player 1";
playerObject.AddChild().AddComponent<Animator>();
playerObject.SendMessage("Start");
foreach (string word in args) {
    if (player.AreTurnsFree()) player.AddTurn(new Action { anim = word, player = player });
    else Debug.Log("Refused, no free turn: " + word);
}
while (player.AreTurnsFree()) player.AddEmptyTurn();
while (player.PlayerHasRemainingTurns()) Debug.Log("Play: " + player.GetNextAction().anim);
player.Reset();

void PlayFrames() {
    // The inclusive bound gives duration+1 updates, which log both ends; the clock keeps counting,
    // so the fade in starts one unit after the last frame here.
    for (int frame = 0; frame <= fade.duration; frame++, Time.time++) {
        screen.SendMessage("Update");
        Debug.Log("time " + Time.time + " alpha " + screen.GetComponent<SpriteRenderer>().color.a);
    }
}
